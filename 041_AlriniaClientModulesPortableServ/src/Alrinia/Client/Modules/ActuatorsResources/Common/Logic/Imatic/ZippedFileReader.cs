/*
 * Extracts one file from a zip archive embedded as a manifest resource in this assembly and
 * returns its contents as a MemoryStream rewound to position 0. GetResourceName picks the first
 * resource whose name ends in "<name>.zip". Inside that archive, the entry used is the one whose
 * name contains the same name. The sync and async variants differ only in how the entry is copied,
 * and both throw ArgumentException when the resource or entry is absent.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic
{
    public static class ZippedFileReader
    {
        /// <summary>
        /// If several entries contain the name, Single throws InvalidOperationException.
        /// </summary>
        public static async Task<Stream> GetZippedFileStreamAsync(string fileNameWithoutExtension)
        {
            Assembly assembly;
            string resourceName = GetResourceName(fileNameWithoutExtension, out assembly);

            using (Stream resourceFileStream = assembly.GetManifestResourceStream(resourceName))
            {
                // A resource that cannot be opened is reported with only the parameter name as the
                // message.
                if (resourceFileStream == null)
                {
                    throw new ArgumentException(nameof(fileNameWithoutExtension));
                }

                using (ZipArchive zipFile = new ZipArchive(resourceFileStream))
                {
                    if (!zipFile.Entries.Any(x => x.Name.Contains(fileNameWithoutExtension)))
                    {
                        throw new ArgumentException(fileNameWithoutExtension + @" not in archive");
                    }

                    Stream zipEntry = zipFile.Entries.Single(x => x.Name.Contains(fileNameWithoutExtension)).Open();

                    // The copy must finish here, because the resource stream and the archive are
                    // disposed on return and the entry stream would become unreadable.
                    MemoryStream memoStream = new MemoryStream();
                    await zipEntry.CopyToAsync(memoStream);
                    await memoStream.FlushAsync();
                    zipEntry.Dispose();

                    memoStream.Position = 0;

                    return memoStream;
                }
            }
        }

        /// <summary>
        /// Blocking counterpart of GetZippedFileStreamAsync with identical lookup and errors.
        /// </summary>
        public static Stream GetZippedFileStream(string fileNameWithoutExtension)
        {
            Assembly assembly;
            string resourceName = GetResourceName(fileNameWithoutExtension, out assembly);

            using (Stream resourceFileStream = assembly.GetManifestResourceStream(resourceName))
            {
                if (resourceFileStream == null)
                {
                    throw new ArgumentException(nameof(fileNameWithoutExtension));
                }

                using (ZipArchive zipFile = new ZipArchive(resourceFileStream))
                {
                    if (!zipFile.Entries.Any(x => x.Name.Contains(fileNameWithoutExtension)))
                    {
                        throw new ArgumentException(fileNameWithoutExtension + @" not in archive");
                    }

                    Stream zipEntry = zipFile.Entries.Single(x => x.Name.Contains(fileNameWithoutExtension)).Open();

                    MemoryStream memoStream = new MemoryStream();
                    zipEntry.CopyTo(memoStream);
                    memoStream.Flush();
                    zipEntry.Dispose();

                    memoStream.Position = 0;

                    return memoStream;
                }
            }
        }

        /// <summary>
        /// Matches by suffix, so for "GuidList" a namespaced resource such as "A.B.GuidList.zip"
        /// qualifies; the first match in the assembly's listing wins, and null means none.
        /// </summary>
        private static string GetResourceName(string fileNameWithoutExtension, out Assembly assembly)
        {
            assembly = typeof(ZippedFileReader).GetTypeInfo().Assembly;
            return assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith(fileNameWithoutExtension + "." + "zip"));
        }
    }
}
