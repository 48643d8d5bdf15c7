/*
 * Declares the user-editable connection settings of a Modbus TCP adapter. Each setting is
 * registered in the connection group with a default value, and each gets German and English
 * display texts keyed by its TextId.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp
{
    /// <summary>
    /// ModbusTcpAdapterSettings
    /// </summary>
    public class ModbusTcpAdapterSettings : AdapterSettings
    {
        /// <summary>
        /// IP-Port 
        /// </summary>
        public Setting<uint> TcpIpPort { get; }
        /// <summary>
        /// IP address
        /// </summary>
        public Setting<string> TcpIpAddress { get; }
        /// <summary>
        /// Response timeout
        /// </summary>
        public Setting<int> TcpIpResponseTimeout { get; }
        /// <summary>
        /// Tunnel-Verzögzerung
        /// </summary>
        public Setting<int> TcpIpTunnelDelay { get; }
        /// <summary>
        /// MaxDiscoveredDevices = Maximale Geräteanzahl für die Suche unter selber IP-Adresse mit unterschiedliche Slave-Addresse 
        /// </summary>
        public Setting<int> MaxDiscoveredDevices { get; }

        /// <summary>
        /// The defaults are port 502, an empty address, a response timeout of 2000, a tunnel delay
        /// of 0 and one device per discovery.
        /// </summary>
        public ModbusTcpAdapterSettings()
        {
            // The u suffix makes the default a uint, matching the Setting<uint> property.
            TcpIpPort = AddUserValue("TcpIpPort", ConnectionGroup, 502u);
            TcpIpAddress = AddUserValue("TcpIpAddress", ConnectionGroup, "");
            TcpIpResponseTimeout = AddUserValue("TcpIpResponseTimeout", ConnectionGroup, 2000);
            TcpIpTunnelDelay = AddUserValue("TcpIpTunnelDelay", ConnectionGroup, 0);
            // ModbusTcpAdapter reads this value as the number of slave addresses searched under
            // one IP address.
            MaxDiscoveredDevices = AddUserValue("MaxDiscoveredDevices", ConnectionGroup, 1);

            // Each setting's TextId exists only once the setting has been added, so these entries
            // must follow the AddUserValue calls; the first text is German and the second English.
            Localization.Add(TcpIpPort.TextId, "IP-Portnummer", "IP-Portnumber");
            Localization.Add(TcpIpAddress.TextId, "IP-Adresse", "IP Address");
            Localization.Add(TcpIpResponseTimeout.TextId, "Maximale Antwortzeit", "Response Timeout");
            Localization.Add(TcpIpTunnelDelay.TextId, "Tunnel-Verzoegerung", "Tunnel delay");
            Localization.Add(MaxDiscoveredDevices.TextId, "Maximale Geraeteanzahl bei der Suche", "Maximum number of devices in discovery");
        }
    }
}
