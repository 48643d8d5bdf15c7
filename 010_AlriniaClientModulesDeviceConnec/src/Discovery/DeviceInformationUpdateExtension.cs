/*
 * Gives DeviceInformationUpdate the same property readers as DeviceInformation, each delegating to
 * DeviceInformationImpl, so a watcher update can supply name, signal strength, presence and
 * connection state.
 */
using Windows.Devices.Enumeration;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    internal static class DeviceInformationUpdateExtension
    {
        /// <summary>
        /// Returns an empty string when the update carries no display name property or its value is
        /// null.
        /// </summary>
        public static string GetDisplayName(this DeviceInformationUpdate displayInformationUpdate) 
        {
            return DeviceInformationImpl.GetDisplayName(displayInformationUpdate.Properties);
        }
        public static short? GetRssi(this DeviceInformationUpdate deviceInformation)
        {
            return DeviceInformationImpl.GetRssi(deviceInformation.Properties);
        }

        public static bool IsPresent(this DeviceInformationUpdate deviceInformation)
        {
            return DeviceInformationImpl.IsPresent(deviceInformation.Properties);
        }
       
        public static bool? IsConnected(this DeviceInformationUpdate deviceInformation)
        {
            return DeviceInformationImpl.IsConnected(deviceInformation.Properties);
        }
    }
}
