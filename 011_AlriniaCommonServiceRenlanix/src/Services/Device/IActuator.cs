/*
 * Declares a target-side actuator: it can be initialized, start an application, and update boot
 * loader or firmware per plate type from a file.
 */
#region using statement

using System.Collections.Generic;
using System.Threading.Tasks;

#endregion

namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    public interface IActuator
    {
        ITarget CurrentConnectedTarget { get; }
        bool IsInitialized { get; }
        Task<bool> InitializeAsync();
        Task<bool> StartApplicationAsync(TargetPlateType plate);
        /// <summary>
        /// Update progress goes to the given listener; the bool reports success.
        /// </summary>
        Task<bool> UpdateBootLoaderAsync(TargetPlateType plate, string file, ITargetUpdateListener listener);
        Task<bool> UpdateFirmwareAsync(TargetPlateType plate, string file, ITargetUpdateListener listener);
        /// <summary>
        /// Targets that can be chosen, beside CurrentConnectedTarget.
        /// </summary>
        IEnumerable<ITarget> AvailableTargets { get; }
    }
}
