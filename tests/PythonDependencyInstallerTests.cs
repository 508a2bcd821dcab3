using System;
using System.IO;
using System.Runtime.Versioning;
using Xunit;

namespace Tests
{
    public class PythonDependencyInstallerTests
    {
        // The command processor's stand-in is a shell script, so this runs where those do.
        [Fact, SupportedOSPlatform("linux")]
        public void RunsItsScriptWithItsOwnFolderWrittenIn()
        {
            string folder = Directory.CreateTempSubdirectory().FullName;
            foreach (string file in Directory.GetFiles(AppContext.BaseDirectory, "PythonDependencyInstaller*"))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            // The script records the path written in place of the marker, so the file shows
            // that it was rewritten, started and waited for.
            string script = Path.Combine(folder, "WINSetupEnvironment.bat");
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s' '##FOLDERPATH##' > '##FOLDERPATH##/ran'\n");
            File.SetUnixFileMode(script, UnixFileMode.UserRead | UnixFileMode.UserWrite | UnixFileMode.UserExecute);

            ProgramRunner.Run(Path.Combine(folder, "PythonDependencyInstaller"));

            Assert.Equal(folder, File.ReadAllText(Path.Combine(folder, "ran")));
        }
    }
}
