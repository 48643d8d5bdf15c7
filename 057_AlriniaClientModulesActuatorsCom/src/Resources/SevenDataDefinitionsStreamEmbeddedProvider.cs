/*
 * Supplies Seven data definition streams from a zipped embedded resource. The project name is
 * chosen from the product type given at construction.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Seven;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Resources
{
    /// <summary>
    /// Provides embedded data definition for Seven actuators.
    /// </summary>
    public class SevenDataDefinitionsStreamEmbeddedProvider : IDataDefinitionStreamProvider
    {
        private readonly ProductType _productType;

        /// <summary>
        /// Initializes a new instance of the <see cref="SevenDataDefinitionsStreamEmbeddedProvider"/> class.
        /// </summary>
        public SevenDataDefinitionsStreamEmbeddedProvider(ProductType productType)
        {
            _productType = productType;
        }

        /// <summary>
        /// The dataDefinitionPath argument is ignored; only the version and the project name reach
        /// ZippedFileReaderSeven.
        /// </summary>
        public Task<Stream> GetStreamAsync(string version, string dataDefinitionPath = null)
        {
            var projectName = GetProjectName();
            return ZippedFileReaderSeven.GetDataDefinitionStream(version, projectName);
        }

        private string GetProjectName()
        {
            // SSA, SEVEN and ACTUATOR_SSA all map to the same project name. Any other type, such
            // as SEVEN + 1, throws NotSupportedException when a stream is requested, not in the
            // constructor.
            return _productType switch
            {
                ProductType.SSA => "SEVEN",
                ProductType.SEVEN => "SEVEN",
                ProductType.ACTUATOR_SSA => "SEVEN",
                _ => throw new NotSupportedException()
            };
        }
    }
}
