using System;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection
{
    /// <summary>
    /// Opens connections to devices of one interface type by address. Agents that cannot be
    /// cancelled only implement ConnectAsync(string); the other forms then fall back to it.
    /// </summary>
    public interface IConnectionAgent : IDisposable
    {
        Task<IDeviceConnection> ConnectAsync(string address);

        Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken) => ConnectAsync(address);

        /// <summary>
        /// Only the address of the connection info is used.
        /// </summary>
        Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo) => ConnectAsync(deviceConnectionInfo.Address);

        Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken cancellationToken) => ConnectAsync(deviceConnectionInfo.Address, cancellationToken);
    }
}
