namespace Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection
{
    /// <summary>
    /// Groups the connection types by the kind of link they use.
    /// </summary>
    public static class ConnectionTypeKindExtensions
    {
        /// <summary>
        /// The fieldbus links (both Modbus variants, Profibus, Profinet and EtherNet/IP), the same
        /// set the IO service counts as a fieldbus connection.
        /// </summary>
        public static bool IsFieldbus(this ConnectionType connectionType)
        {
            return connectionType == ConnectionType.ModbusTcp ||
                   connectionType == ConnectionType.ModbusCom ||
                   connectionType == ConnectionType.Profibus ||
                   connectionType == ConnectionType.Profinet ||
                   connectionType == ConnectionType.EthernetIp;
        }

        /// <summary>
        /// The two Modbus variants (Modbus RTU over a serial line and Modbus TCP).
        /// </summary>
        public static bool IsModbus(this ConnectionType connectionType)
        {
            return connectionType == ConnectionType.ModbusCom ||
                   connectionType == ConnectionType.ModbusTcp;
        }

        /// <summary>
        /// The links that reach the device over an IP network (Modbus TCP, Profinet and
        /// EtherNet/IP).
        /// </summary>
        public static bool IsNetwork(this ConnectionType connectionType)
        {
            return connectionType == ConnectionType.ModbusTcp ||
                   connectionType == ConnectionType.Profinet ||
                   connectionType == ConnectionType.EthernetIp;
        }
    }
}
