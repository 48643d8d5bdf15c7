namespace Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection
{
    /// <summary>
    /// Tells the two Bluetooth families apart: Low Energy, and classic (serial profile) Bluetooth.
    /// </summary>
    public static class ConnectionTypeBluetoothExtensions
    {
        public static bool IsBluetoothLE(this ConnectionType connectionType)
        {
            return connectionType == ConnectionType.BluetoothLE;
        }

        public static bool IsBluetoothClassic(this ConnectionType connectionType)
        {
            return connectionType == ConnectionType.Bluetooth ||
                   connectionType == ConnectionType.BluetoothWt11 ||
                   connectionType == ConnectionType.BluetoothClassic;
        }

        /// <summary>
        /// Either Bluetooth family.
        /// </summary>
        public static bool IsBluetooth(this ConnectionType connectionType)
        {
            return connectionType.IsBluetoothLE() || connectionType.IsBluetoothClassic();
        }
    }
}
