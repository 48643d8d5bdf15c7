using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider
{
    /// <summary>
    /// Delivers the data definitions shipped inside this assembly: one zip archive per product
    /// type (resource name ending in "DataDefinitions.&lt;ProductType&gt;.zip"), holding one entry per
    /// version, variant and generation ("&lt;version&gt;[_&lt;variant, two digits&gt;][_Gen2].pb").
    /// Kept in the data definition part, which every user of the provider references.
    /// </summary>
    public class ResourceStreamProviderDataDefinition : IDataDefinitionStreamProvider
    {
        private readonly ProductType _productType;
        private readonly int? _variant;
        private readonly EGeneration _generation;

        public ResourceStreamProviderDataDefinition(ProductType productType = ProductType.Unknown, int? variant = null,
            EGeneration generation = EGeneration.Gen1)
        {
            _productType = productType;
            _variant = variant;
            _generation = generation;
        }

        /// <summary>
        /// Null when no archive or no entry for the version is shipped. The path argument, when
        /// given, names a file on disk that is delivered instead.
        /// </summary>
        public async Task<Stream> GetStreamAsync(string version, string dataDefinitionPath = null)
        {
            if (!string.IsNullOrEmpty(dataDefinitionPath))
                return File.Exists(dataDefinitionPath) ? File.OpenRead(dataDefinitionPath) : null;

            var assembly = typeof(ResourceStreamProviderDataDefinition).GetTypeInfo().Assembly;
            var resourceName = assembly.GetManifestResourceNames()
                .FirstOrDefault(x => x.EndsWith("DataDefinitions." + _productType + ".zip"));
            if (resourceName == null)
                return null;

            using (var resource = assembly.GetManifestResourceStream(resourceName))
            using (var archive = new ZipArchive(resource))
            {
                var entry = archive.GetEntry(GetEntryName(version));
                if (entry == null)
                    return null;

                // Copied out, since the entry cannot be read once the archive is closed.
                var memory = new MemoryStream();
                using (var entryStream = entry.Open())
                    await entryStream.CopyToAsync(memory);
                memory.Position = 0;
                return memory;
            }
        }

        private string GetEntryName(string version)
        {
            var name = version;
            if (_variant.HasValue && _variant.Value > 1)
                name += "_" + _variant.Value.ToString().PadLeft(2, '0');
            if (_generation == EGeneration.Gen2)
                name += "_" + EGeneration.Gen2;
            return name + ".pb";
        }
    }
}
