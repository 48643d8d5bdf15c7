using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;

namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    /// <summary>
    /// Maps a connection type to the connection medium that the usage statistics report.
    /// </summary>
    public static class ConnectionMediumConverter
    {
        /// <summary>
        /// Each link reports its own medium; the classic Bluetooth kinds report Bluetooth, serial
        /// adapters (also over USB) report Serial. Types without a medium of their own (for
        /// example a test connection) report Serial, the first wired medium.
        /// </summary>
        public static AlriniaConnectionMedium Convert(ConnectionType connectionType)
        {
            switch (connectionType)
            {
                case ConnectionType.Bluetooth:
                case ConnectionType.BluetoothWt11:
                case ConnectionType.BluetoothClassic:
                    return AlriniaConnectionMedium.Bluetooth;
                case ConnectionType.BluetoothLE:
                    return AlriniaConnectionMedium.BluetoothLE;
                case ConnectionType.ModbusCom:
                    return AlriniaConnectionMedium.ModbusRtu;
                case ConnectionType.ModbusTcp:
                    return AlriniaConnectionMedium.ModbusTcp;
                case ConnectionType.Profibus:
                case ConnectionType.ProfibusDPv1:
                    return AlriniaConnectionMedium.Profibus;
                case ConnectionType.Profinet:
                    return AlriniaConnectionMedium.Profinet;
                case ConnectionType.EthernetIp:
                    return AlriniaConnectionMedium.EthernetIp;
                case ConnectionType.SimaTunneling:
                    return AlriniaConnectionMedium.SimaTunneling;
                case ConnectionType.SerialInfrared:
                    return AlriniaConnectionMedium.SerialInfrared;
                default:
                    return AlriniaConnectionMedium.Serial;
            }
        }
    }
}
