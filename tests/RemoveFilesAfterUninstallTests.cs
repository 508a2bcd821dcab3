using System;
using System.IO;
using Xunit;

namespace Tests
{
    public class RemoveFilesAfterUninstallTests
    {
        // Lays out a copy of the program in a folder of the given name, beside nested subfolders
        // and other files, and returns the folder.
        static string LayOutInstallFolder(string folderName)
        {
            string folder = Path.Combine(Directory.CreateTempSubdirectory().FullName, folderName);
            Directory.CreateDirectory(Path.Combine(folder, "lib", "nested"));
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            File.WriteAllText(Path.Combine(folder, "lib", "nested", "module.py"), "");
            File.WriteAllText(Path.Combine(folder, "readme.txt"), "");
            File.WriteAllText(Path.Combine(folder, "settings.ini"), "");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "RemoveFilesAfterUninstall.exe"),
                Path.Combine(folder, "RemoveFilesAfterUninstall.exe"));
            return folder;
        }

        [Fact]
        public void InstallFolderInAnyCaseKeepsOnlyTheExe()
        {
            string folder = LayOutInstallFolder("rENVElIN");
            string exe = Path.Combine(folder, "RemoveFilesAfterUninstall.exe");

            string output = ProgramRunner.Run("mono", exe);

            Assert.Equal(new[] { exe }, Directory.GetFileSystemEntries(folder));
            Assert.Contains($"Folder '{Path.Combine(folder, "lib")}' deleted successfully.", output);
            Assert.Contains($"Folder '{Path.Combine(folder, "data")}' deleted successfully.", output);
            Assert.EndsWith("Folder cleanup completed.", output.TrimEnd());
        }

        [Fact]
        public void OtherFolderIsLeftAlone()
        {
            string folder = LayOutInstallFolder("OtherFolder");
            string[] before = Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories);

            string output = ProgramRunner.Run("mono", Path.Combine(folder, "RemoveFilesAfterUninstall.exe"));

            Assert.Equal(before, Directory.GetFileSystemEntries(folder, "*", SearchOption.AllDirectories));
            Assert.Empty(output);
        }
    }
}
