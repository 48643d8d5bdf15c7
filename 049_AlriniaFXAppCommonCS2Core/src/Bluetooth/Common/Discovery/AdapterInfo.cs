namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery
{
    /// <summary>
    /// Name, address ("AA:BB:CC:DD:EE:FF") and description of the local Bluetooth adapter.
    /// </summary>
    public class AdapterInfo
    {
        public string Name { get; set; }

        public string Address { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// Link Manager Protocol version of the adapter's Bluetooth controller; null when it is not
        /// known.
        /// </summary>
        public int? LmpVersion { get; set; }
    }
}
