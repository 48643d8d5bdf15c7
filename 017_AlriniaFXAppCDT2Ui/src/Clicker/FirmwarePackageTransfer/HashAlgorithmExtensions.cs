/*
 * Hashes a set of files by streaming them, in the given order, through a CryptoStream whose output
 * is discarded. When includePaths is set, each file's path relative to basePath is hashed before
 * its content, so renaming or moving a file also changes the result. The SHA-1 helper wraps this
 * and returns the hash as Base64. Changing the file order changes the hash.
 */
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    public static class HashAlgorithmExtensions
    {
        public static async Task<string> ComputeSha1HashForFilesAsync(string basePath, System.Collections.Generic.List<FileInfo> files, bool includePaths = true)
        {
            using (var alg = SHA1.Create())
            {
                return ByteHashToBase64String(await ComputeHashAsync(alg, basePath, files, includePaths));
            }
        }

        public static async Task<byte[]> ComputeHashAsync(this HashAlgorithm alg, string basePath, System.Collections.Generic.IEnumerable<FileInfo> files, bool includePaths = true)
        {
            // Stream.Null discards the written data, and only the hash state inside alg is
            // updated.
            using (var cs = new CryptoStream(Stream.Null, alg, CryptoStreamMode.Write))
            {
                foreach (var file in files)
                {
                    if (includePaths)
                    {
                        // Replace removes basePath wherever it occurs in the name, and TrimStart
                        // then drops any leading backslashes. For example, C:\pkg\a\b.bin with
                        // base C:\pkg becomes a\b.bin.
                        var fullName = file.FullName.Replace(basePath, "").TrimStart('\\');
                        var pathBytes = Encoding.UTF8.GetBytes(fullName);
                        cs.Write(pathBytes, 0, pathBytes.Length);
                    }

                    using (var fs = file.OpenRead())
                    {
                        await fs.CopyToAsync(cs);
                    }
                }

                // FlushFinalBlock finishes the hash, which makes alg.Hash available.
                cs.FlushFinalBlock();
            }

            return alg.Hash;
        }

        private static string ByteHashToBase64String(byte[] hash) => System.Convert.ToBase64String(hash);
    }
}
