using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

using System;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects
{
    /// <summary>
    /// The caller object is passed to both start and stop, so stop must use the same caller and ID
    /// as start; the delegate gets new value bytes and an optional status.
    /// </summary>
    public interface IDataObjectMonitoringService
    {
        /// <summary>
        /// Send request to module to start readout monitoring for the data object ID.
        /// </summary>
        /// <param name="id">Id requsted by the caller to start readout monitoring for specified data object.</param>
        /// <returns>Enums.CommunicationError</returns>
        Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueOrStatusChangedDelegate, object caller);

        /// <summary>
        /// Send request to module to stop readout monitoring for the data object ID.
        /// </summary>
        /// <param name="ID">Id previously requested by the caller to start readout monitoring for specified method.</param>
        /// <returns>Enums.CommunicationError</returns>
        Task<CommunicationError> StopMonitoringAsync(string ID, object caller);
    }
}
