/*
 * Opens a file, creating it and its parent directories when needed, and makes sure a directory
 * exists.
 */
using System.IO;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public static class FileUtils
    {
        public static Stream GetOrCreateFileWithDirectories(string filePath)
        {
            if (File.Exists(filePath))
            {
                return File.Open(filePath, FileMode.Open);
            }

            string? directoryName = Path.GetDirectoryName(filePath);
            if (!string.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            // The caller owns the returned read-write stream and must dispose it.
            return File.Open(filePath, FileMode.OpenOrCreate);
        }

        public static void MkDirs(string? path)
        {
            // Directory.CreateDirectory makes any missing parents; a null path fails
            // Directory.Exists and then makes CreateDirectory throw ArgumentNullException.
            if (Directory.Exists(path))
            {
                return;
            }

            Directory.CreateDirectory(path);
        }
    }
}
