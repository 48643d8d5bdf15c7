/*
 * Declares the asynchronous operations for a device session: logging in at a byte level with a
 * password, logging out and reading the current level, reading and writing string-valued
 * parameters, a torque norm drive in a byte direction, and restart.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic
{
    public partial interface IImaticCommunicationManager
    {
        Task<LoginResponse> LoginAsync(byte level, string password);
        Task<bool> LogoutAsync();
        Task<byte?> GetCurrentUserLevelAsync();
        ImaticCommunicationManagerType Type { get; }
        /// <summary>
        /// A parameter is addressed by slot and index, with structIndex defaulting to 0; the write
        /// counterpart takes the same address and reports success as a bool.
        /// </summary>
        Task<string> ReadParameterAsync(byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
        Task<bool> WriteParameterAsync(string value, byte slot, byte index, byte structIndex = 0, CancellationToken cancellationToken = default(CancellationToken));
        Task<bool> TorqueNormDriveAsync(byte direction);
        Task<bool> RestartActuatorAsync();
    }
}
