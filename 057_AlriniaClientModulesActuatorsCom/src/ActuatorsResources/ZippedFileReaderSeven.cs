using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Seven
{
    /// <summary>
    /// Reads a Seven data definition out of the zip archive embedded in this assembly for a project
    /// (resource name ending in "&lt;project&gt;.zip"); the entry is the one whose name starts with the
    /// version ("default" takes the last entry in name order).
    /// </summary>
    public static class ZippedFileReaderSeven
    {
        public static async Task<Stream> GetDataDefinitionStream(string version, string projectName)
        {
            var assembly = typeof(ZippedFileReaderSeven).GetTypeInfo().Assembly;
            var resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith(projectName + ".zip", StringComparison.OrdinalIgnoreCase));
            if (resourceName == null)
                throw new ArgumentException("no data definitions for " + projectName, nameof(projectName));

            using (var resource = assembly.GetManifestResourceStream(resourceName))
            using (var archive = new ZipArchive(resource))
            {
                var entry = string.IsNullOrEmpty(version) || version == "default"
                    ? archive.Entries.OrderBy(x => x.Name, StringComparer.Ordinal).LastOrDefault()
                    : archive.Entries.FirstOrDefault(x => x.Name.StartsWith(version, StringComparison.OrdinalIgnoreCase));
                if (entry == null)
                    throw new ArgumentException(version + " not in archive", nameof(version));

                // Copied to memory, since the entry cannot be read once the archive is closed; the
                // caller owns the returned stream.
                var memory = new MemoryStream();
                using (var entryStream = entry.Open())
                    await entryStream.CopyToAsync(memory);
                memory.Position = 0;
                return memory;
            }
        }
    }
}
