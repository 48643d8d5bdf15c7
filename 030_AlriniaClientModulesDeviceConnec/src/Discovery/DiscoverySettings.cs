/*
 * Read-only discovery options fixed by initializers: authenticated and unknown devices on,
 * remembered and discoverable-only off, at most 255 devices.
 */
namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery
{
    public class DiscoverySettings
    {
        #region Properties

        public bool Authenticated { get; } = true;

        public bool Remembered { get; }

        public bool Unknown { get; } = true;

        public bool DiscoverableOnly { get; }

        public int MaxDevices { get; } = 255;

        #endregion Properties
    }
}
