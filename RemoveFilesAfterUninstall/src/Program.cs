using System;
using System.IO;
using System.Reflection;

namespace RemoveFilesAfterUninstall
{
    class Program
    {
        static void Main(string[] args)
        {
            // Get the currently executing assembly
            Assembly executingAssembly = Assembly.GetExecutingAssembly();

            // Get the path of the executing assembly
            string assemblyPath = executingAssembly.Location;

            // Get the directory containing the executable
            string executableDirectory = Directory.GetParent(assemblyPath).FullName;

            if(Directory.GetParent(assemblyPath).Name.ToLower() == "RenveLin".ToLower())
            {
                // Cleanup only runs when the executable's own folder has the expected name
                // (compared case-insensitively), so launching it from any other folder deletes
                // nothing.
                RemoveFiles(executableDirectory);
            }
        }

        /// <summary>
        /// Removes files by dirs. Pass only the Root 
        /// </summary>
        /// <param name="installationDirectory">The root installation directory to clean up.</param>
        public static void RemoveFiles(string installationDirectory)
        {
            // Get the subdirectories in the installation directory
            string[] subdirectories = Directory.GetDirectories(installationDirectory);

            // An empty folder skips the loop, but file cleanup below still runs.
            if (subdirectories != null && subdirectories.Length > 0)
            {
                // Delete each subdirectory
                foreach (string subdirectory in subdirectories)
                {
                    // A subfolder can vanish between listing and deletion, so it is checked again
                    // before deleting.
                    if (Directory.Exists(subdirectory))
                    {
                        try
                        {
                            // Each folder is deleted inside its own try, so one locked folder is
                            // reported and the rest are still attempted.
                            Directory.Delete(subdirectory, recursive: true);
                            Console.WriteLine($"Folder '{subdirectory}' deleted successfully.");
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine($"Error deleting folder '{subdirectory}': {ex.Message}");
                        }
                    }
                    else
                    {
                        Console.WriteLine($"Folder '{subdirectory}' does not exist.");
                    }
                }
            }

            // Get the files in the installation directory
            string[] allFiles = Directory.GetFiles(installationDirectory);

            // With one file or none there is nothing besides the running executable to remove.
            if (allFiles != null && allFiles.Length > 1)
            {
                // Delete each file except for the currently executing one
                foreach (string filePath in allFiles)
                {
                    // The running executable is matched by assembly name plus ".exe",
                    // case-insensitively, so it is kept while it is still running.
                    if (Path.GetFileName(filePath).ToLower() != $"{Assembly.GetExecutingAssembly().GetName().Name}.exe".ToLower())
                    {
                        // Each file is deleted inside its own try, as each folder is, so one locked
                        // file is reported and the rest are still removed.
                        try
                        {
                            File.Delete(filePath);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine($"Error deleting file '{filePath}': {ex.Message}");
                        }
                    }
                }
            }

            Console.WriteLine("Folder cleanup completed.");
            // Keeps the console open so the report can be read.
            Console.ReadLine();
        }
    }
}
