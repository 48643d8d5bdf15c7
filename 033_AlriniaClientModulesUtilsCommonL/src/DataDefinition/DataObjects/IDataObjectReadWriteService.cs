using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects
{
    /// <summary>
    /// Reads return a result object, while writes return only an error code; either the string or
    /// the byte form of the value may be null.
    /// </summary>
    public interface IDataObjectReadWriteService
    {
        /// <summary>
        /// Asynchron read a value by using its unique id.
        /// </summary>
        /// <param name="ID">The planed data object id to read value</param>
        /// <param name="cancellationToken">The cancellation token to cancel the readwrite operation before is timed out.</param>
        /// <returns>The <see cref="ReadValueResult"/> of the read operation.</returns>
        Task<ReadValueResult> ReadValueAsync(string ID, CancellationToken cancellationToken = default);

        /// <summary>
        /// Asynchron write a value of a data object.
        /// </summary>
        /// <param name="ID">The corresponding data object ID</param>
        /// <param name="valueString">The desired value to write in a string representation</param>
        /// <param name="valueBytes">The desired value to write in a byte representation</param>
        /// <param name="cancellationToken">The cancellation token to cancel the readwrite operation before is timed out.</param>
        Task<CommunicationError> WriteValueAsync(string ID, string? valueString, byte[]? valueBytes, CancellationToken cancellationToken = default);
    }
}
