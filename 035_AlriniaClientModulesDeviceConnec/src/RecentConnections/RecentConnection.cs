/*
 * Plain settable record of one previously used connection: address, display name, connection type,
 * low-energy flag and baud rate.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.RecentConnections
{
    public class RecentConnection
    {
        public string Address { get; set; }
        public string Name { get; set; }
        public ConnectionType ConnectionType { get; set; }
        public bool IsLowEnergy { get; set; }
        public int BaudRate { get; set; }
    }
}
