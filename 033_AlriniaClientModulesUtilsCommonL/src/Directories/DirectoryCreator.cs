/*
 * Checks the path with DirectoryValidator and, if it passes, creates it with
 * Directory.CreateDirectory, which also makes any missing parent directories and succeeds when the
 * directory already exists. Invalid paths and creation errors are written to the console and give
 * false.
 */
using System;
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Directories
{
    public static class DirectoryCreator
    {
        /// <summary>
        /// Creates the specified directory path.
        /// </summary>
        public static Boolean CreateDirectory(String path)
        {
            Boolean returnValue;

            if (DirectoryValidator.IsValidDirectoryPath(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                    returnValue = true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine("Error creating directory: " + ex.Message);
                    returnValue = false;
                }
            }
            else
            {
                Console.WriteLine("Invalid directory path.");
                return false;
            }

            return returnValue;
        }
    }
}
