using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider
{
    /// <summary>
    /// Delivers the firmware version information shipped inside this assembly: one zip archive per
    /// product folder (resource name ending in "Firmware.&lt;folder&gt;.zip"), holding one directory per
    /// firmware version ("&lt;version&gt;[_&lt;data definition version&gt;][_Gen2]/") with its VERSINFO.TXT.
    /// Kept beside the data definition provider, in the part every user of the providers references.
    /// </summary>
    public class ResourceStreamProviderFirmwareVersion
    {
        private const string VersInfoFileName = "VERSINFO.TXT";

        /// <summary>
        /// The version directory names of the product folder; empty when no archive is shipped.
        /// </summary>
        public IEnumerable<string> GetAllFirmwareVersions(string folderName)
        {
            using (var archive = OpenArchive(folderName))
            {
                if (archive == null)
                    return Enumerable.Empty<string>();

                return archive.Entries
                    .Select(x => x.FullName.Replace('\\', '/'))
                    .Where(x => x.EndsWith("/" + VersInfoFileName))
                    .Select(x => x.Substring(0, x.Length - VersInfoFileName.Length - 1))
                    .Distinct()
                    .ToList();
            }
        }

        /// <summary>
        /// The VERSINFO.TXT of one firmware version, copied out of the archive; null when it is not
        /// shipped.
        /// </summary>
        public Stream GetVersionInfoStream(string firmwareVersion, string folderName)
        {
            using (var archive = OpenArchive(folderName))
            {
                var entry = archive?.Entries.FirstOrDefault(x =>
                    x.FullName.Replace('\\', '/') == firmwareVersion + "/" + VersInfoFileName);
                if (entry == null)
                    return null;

                var memory = new MemoryStream();
                using (var entryStream = entry.Open())
                    entryStream.CopyTo(memory);
                memory.Position = 0;
                return memory;
            }
        }

        private static ZipArchive OpenArchive(string folderName)
        {
            var assembly = typeof(ResourceStreamProviderFirmwareVersion).GetTypeInfo().Assembly;
            var resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith("Firmware." + folderName + ".zip"));
            if (resourceName == null)
                return null;

            return new ZipArchive(assembly.GetManifestResourceStream(resourceName), ZipArchiveMode.Read);
        }
    }
}
