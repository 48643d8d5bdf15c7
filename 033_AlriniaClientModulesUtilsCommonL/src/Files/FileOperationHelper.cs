/*
 * Validates a file or directory path in stages and stops at the first stage that fails, so the
 * later flags of the FileOperationResult keep their false defaults. The stages are path syntax,
 * existence, emptiness and size, then read and write probes. The probes open the file, or for a
 * directory, list it and write a test file. Exceptions in these steps set HasUnknownError instead
 * of propagating.
 */
using System;
using System.IO;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public class FileOperationHelper
    {
        public static FileOperationResult ValidateFile(String? filePath)
        {
            FileOperationResult result = new();
            if (filePath == null)
            {
                result.IsValidPath = false;
                return result;
            }
            try
            {
                // A blank path, or one with invalid path characters, stops here with IsValidPath
                // and Exists both false.
                result.IsValidPath = !String.IsNullOrWhiteSpace(filePath) && filePath.IndexOfAny(Path.GetInvalidPathChars()) < 0;
                if (!result.IsValidPath)
                {
                    return result;
                }

                result.Exists = File.Exists(filePath);
                if (!result.Exists)
                {
                    return result;
                }

                var fileInfo = new FileInfo(filePath);
                // A zero-byte file is marked IsEmpty but still goes through the probes.
                result.IsEmpty = fileInfo.Length == 0;
                result.FileSizeBytes = fileInfo.Length;

                // Each probe opens the file with FileMode.Open, which does not truncate, and with
                // File.Open's default of no sharing, so a file held open elsewhere can show as
                // unreadable or unwritable.
                result.IsReadable = CanReadFile(filePath);
                result.IsWritable = CanWriteFile(filePath);
                result.HasSufficientPermissions = result.IsReadable && result.IsWritable;
            }
            catch (Exception)
            {
                result.HasUnknownError = true;
            }

            return result;
        }

        public static FileOperationResult ValidateDirectory(String? directoryPath)
        {
            FileOperationResult result = new();
            if (directoryPath == null)
            {
                result.IsValidPath = false;
                return result;
            }
            try
            {
                result.IsValidPath = !String.IsNullOrWhiteSpace(directoryPath) && directoryPath.IndexOfAny(Path.GetInvalidPathChars()) < 0;
                if (!result.IsValidPath)
                {
                    return result;
                }

                result.Exists = Directory.Exists(directoryPath);
                if (!result.Exists)
                {
                    return result;
                }
                                
                // If listing throws here, the outer catch sets HasUnknownError and the read and
                // write probes never run; FileSizeBytes stays 0 for directories.
                result.IsEmpty = !Directory.EnumerateFileSystemEntries(directoryPath).Any();

                result.IsReadable = CanReadDirectory(directoryPath);
                result.IsWritable = CanWriteDirectory(directoryPath);
                result.HasSufficientPermissions = result.IsReadable && result.IsWritable;
            }
            catch (Exception)
            {
                result.HasUnknownError = true;
            }

            return result;
        }

        private static Boolean CanReadFile(String filePath)
        {
            try
            {
                using (File.Open(filePath, FileMode.Open, FileAccess.Read)) { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static Boolean CanWriteFile(String filePath)
        {
            try
            {
                using (File.Open(filePath, FileMode.Open, FileAccess.Write)) { }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static Boolean CanReadDirectory(String directoryPath)
        {
            try
            {
                // FirstOrDefault starts the enumeration, so an access failure surfaces here as an
                // exception.
                Directory.EnumerateFileSystemEntries(directoryPath).FirstOrDefault();
                return true;
            }
            catch
            {
                return false;
            }
        }

        private static Boolean CanWriteDirectory(String directoryPath)
        {
            try
            {
                // Any existing file named .write_test in the directory is overwritten and then
                // removed.
                String tempFile = Path.Combine(directoryPath, ".write_test");
                File.WriteAllText(tempFile, String.Empty);
                File.Delete(tempFile);
                return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
