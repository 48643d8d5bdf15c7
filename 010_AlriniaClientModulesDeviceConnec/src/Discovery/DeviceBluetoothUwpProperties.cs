/*
 * Holds the property keys under which Windows device enumeration reports address, connection,
 * signal strength, pairing, presence and display name, and DeviceInformationImpl looks values up
 * by these keys.
 */
namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    internal class DeviceBluetoothUwpProperties
    {
        public static string DeviceAddressProperty = "System.Devices.Aep.DeviceAddress";
        public static string IsConnectedProperty = "System.Devices.Aep.IsConnected";
        public static string SignalStrengthProperty = "System.Devices.Aep.SignalStrength";
        public static string IsPairedProperty = "System.Devices.Aep.IsPaired";
        public static string IsPresentProperty = "System.Devices.Aep.IsPresent";
        public static string DisplayNameProperty = "System.ItemNameDisplay";
    }
}
