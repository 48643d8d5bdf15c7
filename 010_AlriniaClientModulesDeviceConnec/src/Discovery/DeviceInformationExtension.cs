/*
 * Adds extension methods to DeviceInformation that hand its Id string or its Properties dictionary
 * to DeviceInformationImpl, so callers read Bluetooth facts straight from an enumerated device.
 * The type and address methods parse the Id. Signal strength, presence, pairing and connection
 * come from the property values.
 */
using Windows.Devices.Enumeration;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    internal static class DeviceInformationExtension
    {
        public static bool IsBleDevice(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.IsBleDevice(deviceInformation.Id);
        }

        public static string GetAddress(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.GetAddress(deviceInformation.Id);
        }

        public static string GetAdapterAddress(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.GetAdapterAddress(deviceInformation.Id);
        }

        public static short? GetRssi(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.GetRssi(deviceInformation.Properties);
        }

        public static bool IsPresent(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.IsPresent(deviceInformation.Properties);
        }

        public static bool IsPaired(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.IsPaired(deviceInformation.Properties);
        }

        /// <summary>
        /// Unlike IsPresent and IsPaired, this keeps null apart from false, so a caller can tell a
        /// missing property from a disconnected device.
        /// </summary>
        public static bool? IsConnected(this DeviceInformation deviceInformation)
        {
            return DeviceInformationImpl.IsConnected(deviceInformation.Properties);
        }
    }
}
