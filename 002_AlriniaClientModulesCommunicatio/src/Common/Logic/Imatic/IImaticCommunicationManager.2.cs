using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    /// <summary>
    /// Contract for one communication manager, covering login, parameter access and drive.
    /// </summary>
    public interface IImaticCommunicationManager : IDisposable, IResumableCommunicationManager
    {
        Task<LoginResponse> LoginAsync(byte level, string password);
        Task<bool> LogoutAsync();
        Task<byte?> GetCurrentUserLevelAsync();
        ImaticCommunicationManagerType Type { get; }
        /// <summary>
        /// Raw byte streams read and written on the link.
        /// </summary>
        IObservable<byte[]> ReadObs { get; set; }
        IObservable<byte[]> WriteObs { get; set; }
        /// <summary>
        /// Parameters use the same slot, index and struct index addressing as the data object
        /// requests.
        /// </summary>
        Task<string> ReadParameterAsync(byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default);
        Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default);
        Task<bool> TorqueNormDriveAsync(byte direction);
        Task<bool> RestartActuatorAsync();
    }
}
