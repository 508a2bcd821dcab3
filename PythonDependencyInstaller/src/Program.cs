using System;
using System.Diagnostics;
using System.IO;

namespace PythonDependencyInstaller
{
    class Program
    {
        static void Main(string[] args)
        {
            //get folder path
            string fullPathToExe = Process.GetCurrentProcess().MainModule.FileName;
            string folderPath = Directory.GetParent(fullPathToExe).FullName;
            
            //replace folder in batch script
            string batchFileName = "WINSetupEnvironment.bat";
            string batchFilePath = Path.Combine(folderPath, batchFileName);
            string fileContent = File.ReadAllText(batchFilePath);
            fileContent = fileContent.Replace("##FOLDERPATH##", folderPath);
            File.WriteAllText(batchFilePath, fileContent);

            Process process = new Process
            {
                StartInfo =
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    FileName = batchFilePath,
                    CreateNoWindow = true
                },
            };
            process.Start();
            // Synchronously read the standard output of the spawned process.
            process.StandardOutput.ReadToEnd();
            // Wait for the completion of the script
            process.WaitForExit();
        }
    }
}
