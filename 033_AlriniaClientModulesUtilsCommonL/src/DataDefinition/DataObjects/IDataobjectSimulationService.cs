using Alrinia.Client.Modules.Utils.Common.Logic.Communication;

using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects
{
    /// <summary>
    /// Results are reported only as success or failure; the change event is raised only after a
    /// non-error response.
    /// </summary>
    public interface IDataObjectSimulationService
    {
        /// <summary>
        /// Send request to module to enable simulation for data object ID.
        /// Event OnSimulationStatesChanged is fired in case of a non-error response.
        /// </summary>
        /// <param name="ID">Data object which will be simulated</param>
        Task<bool> EnableSimulationAsync(string ID);

        /// <summary>
        /// Send request to module to disable a simulation for the data object ID.
        /// Event OnSimulationStatesChanged is fired in case of a non-error response.
        /// </summary>
        /// <param name="ID">Data object which will be simulated</param>
        Task<bool> DisableSimulationAsync(string ID);

        /// <summary>
        /// Send request to module to set a simulated value and status for the specified data object.
        /// </summary>
        /// <param name="ID">Data object which will be simulated</param>
        /// <param name="valueBytes">Simulation to set for that data object</param>
        /// <param name="status">Simulation status to set for that data object</param>
        Task<bool> SimulateValueAsync(string ID, byte[] valueBytes, byte? status = null);
    }
}
