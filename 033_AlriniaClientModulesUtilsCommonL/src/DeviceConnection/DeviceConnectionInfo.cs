namespace Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection
{
    /// <summary>
    /// Information about a connection: its interface type, the device address and an optional
    /// display name (and port where the interface has one).
    /// </summary>
    public class DeviceConnectionInfo
    {
        public DeviceConnectionInfo(ConnectionType connectionType, string address, string name = null, int? port = null)
        {
            ConnectionType = connectionType;
            Address        = address;
            Name           = name;
            Port           = port;
        }

        public ConnectionType ConnectionType { get; }

        public string Address { get; }

        public string Name { get; set; }

        public int? Port { get; }
    }
}
