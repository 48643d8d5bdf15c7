using System.IO;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition
{
    /// <summary>
    /// Interface to load a specific data definition.
    /// </summary>
    public interface IDataDefinitionStreamProvider
    {
        /// <summary>
        /// Load a data definition stream.
        /// </summary>
        /// <param name="version">Version of the delivered data definition.</param>
        /// <param name="dataDefinitionPath">Path of the data definition or null for default.</param>
        /// <returns>Stream with dd content, null if an error occurred</returns>
        Task<Stream?> GetStreamAsync(string version, string? dataDefinitionPath = null);
    }
}
