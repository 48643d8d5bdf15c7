using System;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery
{
    /// <summary>
    /// Reads the local (default) Bluetooth adapter of the system.
    /// </summary>
    public static class AdapterInfoService
    {
        /// <summary>
        /// Returns null when the system has no Bluetooth adapter.
        /// </summary>
        public static async Task<AdapterInfo> GetAdapterInfoAsync()
        {
            var adapter = await BluetoothAdapter.GetDefaultAsync();
            if (adapter == null)
            {
                return null;
            }

            var radio = await adapter.GetRadioAsync();
            var hex = adapter.BluetoothAddress.ToString("X12");

            return new AdapterInfo
            {
                Name = radio?.Name ?? adapter.DeviceId,
                Address = string.Join(":", Enumerable.Range(0, 6).Select(i => hex.Substring(i * 2, 2))),
                Description = adapter.DeviceId
            };
        }
    }
}
