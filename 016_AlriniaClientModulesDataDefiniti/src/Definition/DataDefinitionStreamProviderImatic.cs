/*
 * Turns the data definition for a version into an in-memory stream positioned at its start. With
 * no path it hands off to ZippedFileReader; otherwise it looks in the given directory for
 * "<version>.zip", then "<version>.xml", and throws if the directory or both files are missing.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    public class DataDefinitionStreamProviderImatic : IDataDefinitionStreamProvider
    {
        public async Task<Stream> GetStreamAsync(string version, string dataDefinitionPath = null)
        {
            if (string.IsNullOrWhiteSpace(dataDefinitionPath))
            {
                return await ZippedFileReader.GetZippedFileStreamAsync(version);
            }

            if (!Directory.Exists(dataDefinitionPath))
            {
                throw new DirectoryNotFoundException("Datadefinition repository not found: " + dataDefinitionPath);
            }

            var fileName = Path.Combine(dataDefinitionPath, version + ".zip");

            if (File.Exists(fileName))
            {
                using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                using (var zipFile = new ZipArchive(file))
                {
                    // Entries match by substring of their name, so version "1.2" also matches
                    // "1.2.1"; Single then throws if more than one entry matches.
                    if (!zipFile.Entries.Any(x => x.Name.Contains(version)))
                    {
                        throw new ArgumentException(version + " not in archive");
                    }

                    var zipEntry = zipFile.Entries.Single(x => x.Name.Contains(version)).Open();

                    // The entry is copied out because the archive and file are disposed when the
                    // using blocks exit.
                    var msZip = new MemoryStream();
                    await zipEntry.CopyToAsync(msZip);
                    await msZip.FlushAsync();
                    zipEntry.Dispose();

                    // The copy leaves the position at the end, so it is rewound for the caller.
                    msZip.Position = 0;

                    return msZip;
                }
            }

            // Reached only when no zip exists; a zip without a matching entry throws rather than
            // falling back here.
            fileName = Path.Combine(dataDefinitionPath, version + ".xml");
            if (!File.Exists(fileName))
            {
                throw new FileNotFoundException("Definition for " + version + " not found in " + dataDefinitionPath);
            }

            var ms = new MemoryStream();
            using (var file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                await file.CopyToAsync(ms);
            }
            ms.Position = 0;

            return ms;
        }
    }
}
