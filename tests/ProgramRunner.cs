using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    static class ProgramRunner
    {
        // Runs a program to its end from another working directory, with standard input closed
        // as an installer leaves it, and returns what it printed.
        public static string Run(string fileName, params string[] arguments)
        {
            ProcessStartInfo startInfo = new ProcessStartInfo(fileName, arguments)
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                WorkingDirectory = Path.GetTempPath()
            };
            using (Process process = Process.Start(startInfo))
            {
                process.StandardInput.Close();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
                return output;
            }
        }
    }
}
