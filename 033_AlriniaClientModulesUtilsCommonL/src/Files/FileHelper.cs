/*
 * Static helpers for copying and pruning directory trees, formatting byte counts, cleaning paths,
 * comparing files and filtering duplicate files. CopyAll and CopyIfNewer walk subfolders by
 * calling themselves, and all directory reads go through GetFiles and GetDirectories, which throw
 * InvalidOperationException for a missing directory. FilterDuplicatesAsync runs up to ten checks
 * at once, and each calls ck against one shared dictionary of file info to hash, guarded by a
 * lock. The size helpers use the binary unit constants, where each step is 1024 times the last.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Dasync.Collections;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Files
{
    public static class FileHelper
    {

        #region Constants

        /// <summary>
        /// Binary units, each 1024 times the previous one; TByte is Int64 because it exceeds
        /// Int32.MaxValue.
        /// </summary>
        private const Int32 KByte = 1024;
        const Int32 MByte = 1048576;
        const Int32 GByte = 1073741824;
        const Int64 TByte = 1099511627776;

        #endregion

        #region Public methods

        /// <summary>
        /// Recursively copies every file and subfolder; the target is created when missing, while a
        /// missing source throws from GetFiles.
        /// </summary>
        public static void CopyAll(String sourceDirectory, String targetDirectory, Boolean overwriteFile = false)
        {
            if (sourceDirectory == null)
            {
                throw new ArgumentNullException(nameof(sourceDirectory));
            }
            
            if (targetDirectory == null)
            {
                throw new ArgumentNullException(nameof(targetDirectory));
            }

            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }

            foreach (FileInfo file in GetFiles(sourceDirectory))
            {
                string newFilePath = Path.Combine(targetDirectory, file.Name);

                // Both operands of the non-short-circuit | are evaluated; an existing target file
                // is skipped unless overwriteFile is set, in which case File.Copy replaces it.
                if (!File.Exists(newFilePath) | overwriteFile)
                {
                    File.Copy(file.FullName, newFilePath, overwriteFile);
                }
            }

            foreach (DirectoryInfo directory in GetDirectories(sourceDirectory))
            {
                String newDirectoryName = Path.Combine(targetDirectory, directory.Name);

                CopyAll(directory.FullName, newDirectoryName, overwriteFile);
            }
        }

        /// <summary>
        /// Copies files absent from the target and overwrites only those whose target copy has an
        /// earlier LastWriteTime, recursing into every subfolder.
        /// </summary>
        public static void CopyIfNewer(String sourceDirectory, String targetDirectory)
        {
            if (sourceDirectory == null)
            {
                throw new ArgumentNullException(nameof(sourceDirectory));
            }

            if (targetDirectory == null)
            {
                throw new ArgumentNullException(nameof(targetDirectory));
            }

            if (!Directory.Exists(targetDirectory))
            {
                Directory.CreateDirectory(targetDirectory);
            }

            IEnumerable<FileInfo> files = GetFiles(sourceDirectory);
            // The target listing is read once per folder level, before any copy in this call.
            List<FileInfo> destFiles = GetFiles(targetDirectory).ToList();

            foreach (FileInfo file in files)
            {
                String newFileName = Path.Combine(targetDirectory, file.Name);
                // Files are matched by exact Name using ordinal string equality, so names
                // differing only in case are treated as different files.
                FileInfo destFile = destFiles.SingleOrDefault(x => x.Name == file.Name);

                if (destFile == null)
                {
                    File.Copy(file.FullName, newFileName);
                }
                else if (IsDestOlder(file, destFile))
                {
                    File.Copy(file.FullName, newFileName, true);
                }
            }

            IEnumerable<DirectoryInfo> dirs = GetDirectories(sourceDirectory);

            foreach (DirectoryInfo directory in dirs)
            {
                String newDirectoryName = Path.Combine(targetDirectory, directory.Name);

                CopyIfNewer(directory.FullName, newDirectoryName);
            }
        }

        /// <summary>
        /// Equal timestamps return false, so a file with the same LastWriteTime is not copied
        /// again.
        /// </summary>
        private static Boolean IsDestOlder(FileInfo srcFileInfo, FileInfo destFileInfo)
        {
            if (srcFileInfo == null)
            {
                throw new ArgumentNullException(nameof(srcFileInfo));
            }

            if (destFileInfo == null)
            {
                throw new ArgumentNullException(nameof(destFileInfo));
            }

            return destFileInfo.LastWriteTime < srcFileInfo.LastWriteTime;
        }

        /// <summary>
        /// Deletes all files from directory
        /// </summary>
        /// <param name="directory">The directory.</param>
        public static void DeleteAll(String directory)
        {
            // Only files directly in the folder are deleted; subfolders and their contents stay,
            // and a missing folder throws.
            IEnumerable<FileInfo> files = GetFiles(directory);

            foreach (FileInfo file in files)
            {
                file.Delete();
            }
        }

        /// <summary>
        /// Deletes the if not in source folder.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="destination">The destination.</param>
        public static void DeleteIfNotInSourceFolder(String source, String destination)
        {
            // A missing destination returns quietly, but a missing source still throws from
            // GetFiles below.
            if (!Directory.Exists(destination))
            {
                return;
            }

            List<FileInfo> files = GetFiles(source).ToList();

            // Only the top level of the destination is compared and pruned; subfolders are not
            // visited.
            foreach (FileInfo destFile in GetFiles(destination))
            {
                FileInfo srcFile = files.SingleOrDefault(x => x.Name == destFile.Name);

                if (srcFile == null)
                {
                    destFile.Delete();
                }
            }
        }

        private static IEnumerable<DirectoryInfo> GetDirectories(String directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new InvalidOperationException("directory " + directory + " not exists");
            }

            DirectoryInfo dir = new DirectoryInfo(directory);

            return dir.GetDirectories();
        }

        private static IEnumerable<FileInfo> GetFiles(String directory)
        {
            if (!Directory.Exists(directory))
            {
                throw new InvalidOperationException("directory " + directory + " not exists");
            }

            DirectoryInfo dir = new DirectoryInfo(directory);

            return dir.GetFiles();
        }

        /// <summary>
        /// Example: 1536 gives floor(log base 1024 of 1536) = 1, and 1536 / 1024 = 1.5, so the
        /// result is "1.50 KB"; -2048 gives "-2.00 KB" because the sign is reapplied after scaling.
        /// </summary>
        public static String GetFileSizeString(Int64 byteCount)
        {
            String[] suf = {"B", "KB", "MB", "GB", "TB", "PB", "EB"}; //Longs run out around EB
            // Zero is handled first because Math.Log(0) is negative infinity and would not give a
            // usable index.
            if (byteCount == 0)
            {
                return "0" + suf[0];
            }

            // Math.Abs throws OverflowException for Int64.MinValue.
            Int64 bytes = Math.Abs(byteCount);
            Int32 place = Convert.ToInt32(Math.Floor(Math.Log(bytes, KByte)));
            Double num = Math.Round(bytes / Math.Pow(KByte, place), 2);

            return (Math.Sign(byteCount) * num).ToString("0.00 ") + suf[place];
        }

        /// <summary>
        /// Returns a number in the chosen unit, not a string; since &amp;&amp; binds tighter than
        /// ||, an explicit unit always selects its branch, and Auto picks the first unit whose next
        /// threshold the value is below. Example: 5,000,000 bytes in Auto is not below MByte but is
        /// below GByte, so it becomes 5,000,000 / 1,048,576 = 4.768…, rounded to 4.77 MB.
        /// </summary>
        public static Double GetDetailedFileSizeString(Int64 bytes, FileSizeUnit fileSizeUnit = FileSizeUnit.Auto)
        {
            if (bytes < KByte && fileSizeUnit == FileSizeUnit.Auto || fileSizeUnit == FileSizeUnit.Byte)
            {
                return bytes;
            }

            if (bytes < MByte && fileSizeUnit == FileSizeUnit.Auto || fileSizeUnit == FileSizeUnit.Kilobyte)
            {
                return CalcRoundedFileSize(bytes, KByte);
            }

            if (bytes < GByte && fileSizeUnit == FileSizeUnit.Auto || fileSizeUnit == FileSizeUnit.Megabyte)
            {
                return CalcRoundedFileSize(bytes, MByte);
            }

            if (bytes < TByte && fileSizeUnit == FileSizeUnit.Auto || fileSizeUnit == FileSizeUnit.Gigabyte)
            {
                return CalcRoundedFileSize(bytes, GByte);
            }

            // Auto values of at least TByte, and any unit value not tested above, end here in
            // terabytes.
            return CalcRoundedFileSize(bytes, TByte);
        }

        /// <summary>
        /// Precision drops as the value grows: above 100 whole numbers, above 10 one decimal,
        /// otherwise two. Example: 150.4 becomes 150, 12.34 becomes 12.3, and exactly 100 keeps one
        /// decimal.
        /// </summary>
        private static Double CalcRoundedFileSize(Int64 bytes, Int64 divisor)
        {
            Double dblResult = bytes / (Double) divisor;

            if (dblResult > 100)
            {
                dblResult = Math.Round(dblResult, 0);
            }
            else if (dblResult > 10)
            {
                dblResult = Math.Round(dblResult, 1);
            }
            else
            {
                dblResult = Math.Round(dblResult, 2);
            }

            return dblResult;
        }

        public static Boolean ContainsPathSeparator(string fileNameOrFilePath)
        {
            return fileNameOrFilePath.Contains(Path.DirectorySeparatorChar) ||
                   fileNameOrFilePath.Contains(Path.AltDirectorySeparatorChar);
        }

        public static FileAttributes GetFileAttributes(String fullFilePath)
        {
            return File.GetAttributes(fullFilePath);
        }

        /// <summary>
        /// A missing file reports false; otherwise only the ReadOnly attribute decides.
        /// </summary>
        public static Boolean IsFileWriteProtected(String fullFilePath)
        {
            if (!File.Exists(fullFilePath))
            {
                return false;
            }

            FileAttributes fileAttributes = GetFileAttributes(fullFilePath);
            return fileAttributes.HasFlag(FileAttributes.ReadOnly);
        }

        /// <summary>
        /// Any exception from an exclusive read-write open counts as in use, so a denied permission
        /// or a read-only file also returns true.
        /// </summary>
        public static Boolean IsFileInUse(FileInfo file)
        {
            if (!File.Exists(file.FullName))
            {
                return false;
            }

            FileStream stream = null;

            try
            {
                stream = file.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None);
                
                return false;
            }
            catch (Exception)
            {
                return true;
            }
            finally
            {
                // Runs on both paths, so a successful open releases the file before the result is
                // used.
                stream?.Close();
            }
        }

        /// <summary>
        /// Returns the path unchanged unless it holds invalid path characters. In that case
        /// those invalid path characters are stripped.
        /// </summary>
        public static String CheckAndCorrectPath(String path)
        {
            // Each invalid path character is removed in turn; null or empty input is returned
            // unchanged because the check returns false for it.
            return FilePathHasInvalidChars(path) ? Path.GetInvalidPathChars().Aggregate(path, (current, c) => current.Replace(c.ToString(), String.Empty)) : path;
        }

        public static Boolean FilePathHasInvalidChars(String path)
        {
            return (!String.IsNullOrEmpty(path) &&
                    path.IndexOfAny(Path.GetInvalidPathChars()) >= 0);
        }

        public static String CleanFilePath(String path)
        {
            // Invalid file-name characters include '/', so slashes in a full path are stripped
            // too.
            return Path.GetInvalidFileNameChars().Aggregate(path, (current, c) => current.Replace(c.ToString(), String.Empty));
        }

        /// <summary>
        /// Files must exist and have equal lengths; then either both contents are read fully into
        /// memory and compared, or only the UTC last write times are compared.
        /// </summary>
        public static Boolean AreFilesEqual(String path1, String path2, Boolean contentCompare = true)
        {
            if (String.IsNullOrWhiteSpace(path1) || String.IsNullOrWhiteSpace(path2))
            {
                return false;
            }

            if (!File.Exists(path1) || !File.Exists(path2))
            {
                return false;
            }
                
            FileInfo fi1 = new FileInfo(path1);
            FileInfo fi2 = new FileInfo(path2);

            if (fi1.Length != fi2.Length)
            {
                return false;
            }

            if (contentCompare)
            {
                // Two empty files are equal without being read.
                return fi1.Length == 0 ||
                       File.ReadAllBytes(fi1.FullName).SequenceEqual(File.ReadAllBytes(fi2.FullName));
            }

            return fi1.LastWriteTimeUtc == fi2.LastWriteTimeUtc;
        }
        
        /// <summary>
        /// Results come from a ConcurrentBag, so the returned order need not match the input; the
        /// callback receives every processed path with its duplicate flag and may run on several
        /// threads at once.
        /// </summary>
        public static async Task<List<string>> FilterDuplicatesAsync(this List<string> allFiles, Action<string, bool> isDuplicateLampda, CancellationToken ct = default)
        {
            var filteredDict = new ConcurrentDictionary<FileInfo, string>();
            ConcurrentBag<string> retList = new ConcurrentBag<string>();

            await allFiles.ParallelForEachAsync(async x =>
            {
                // Paths reached after cancellation are skipped, so they appear neither in the
                // result nor in the callback.
                if (ct.IsCancellationRequested)
                {
                    return;
                }

                var isDuplicate = ck(x, filteredDict);
                if (!isDuplicate)
                {
                    retList.Add(x);
                }

                isDuplicateLampda(x, isDuplicate);
                await Task.CompletedTask;
            }, maxDegreeOfParallelism: 10, ct);

            return retList.ToList();
        }

        /// <summary>
        /// Lists the folder's own files first, then each subfolder's list depth-first.
        /// </summary>
        public static IList<String> CreateFileList(string dir)
        {
            List<String> files = new List<string>();
            
            foreach (var item in Directory.GetFiles(dir))
            {
                files.Add(item);
            }

            var sDirs = Directory.GetDirectories(dir);

            if((files.Count == 0) && (sDirs.Length == 0))
            {
                // An empty folder with no subfolders is represented by its path plus a trailing
                // backslash, so it still appears in the list.
                files.Add($"{dir}{"\\"}");
            }

            foreach (var item in sDirs)
            {
                foreach (var item2 in CreateFileList(item))
                {
                    files.Add(item2);
                }
            }

            return files;
        }

        /// <summary>
        /// Gets the or create file stream.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public static Stream GetOrCreateFileWithDirectories(String filePath)
        {
            // An existing file is opened as is; otherwise its parent folders are created first.
            // The caller owns and must dispose the returned stream.
            if (File.Exists(filePath))
            {
                return File.Open(filePath, FileMode.Open);
            }

            String directoryName = Path.GetDirectoryName(filePath);

            // A bare file name has an empty directory part, so no folder creation is attempted.
            if (!String.IsNullOrEmpty(directoryName) && !Directory.Exists(directoryName))
            {
                Directory.CreateDirectory(directoryName);
            }

            return File.Open(filePath, FileMode.OpenOrCreate);
        }

        #endregion

        #region Internal methods

        /// <summary>
        /// The hash is computed before taking the lock so hashing runs in parallel; under the lock,
        /// a file is a duplicate when any stored entry has both the same length and the same hash,
        /// otherwise it is recorded. Keys are new FileInfo instances, so checking the same path
        /// twice reports the second as a duplicate.
        /// </summary>
        internal static Boolean ck(String filetoCheck, IDictionary<FileInfo, String> fileHashDict)
        {
            FileInfo fileInfo = new FileInfo(filetoCheck);
            
                String hash = HashHelper.CalculateHash(filetoCheck);
                
                lock (fileHashDict)
                {
                if (fileHashDict.Where(keyValuePair => fileInfo.Length == keyValuePair.Key.Length).Any(keyValuePair => hash == keyValuePair.Value))
                {
                    return true; // Duplicate-file found!
                }

                fileHashDict.Add(fileInfo, hash);
                }
           

            return false;
        }

        #endregion
    }
}
