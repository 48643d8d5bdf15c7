using System;
using System.Linq;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Common.Discovery
{
    public static class BluetoothAddressExtensions
    {
        /// <summary>
        /// True for a six-byte Bluetooth address: twelve hex digits, plain or split by ':' or '-'
        /// ("AA:BB:CC:DD:EE:FF", "AABBCCDDEEFF").
        /// </summary>
        public static bool IsBluetoothAddressSupported(this string address)
        {
            if (string.IsNullOrWhiteSpace(address))
            {
                return false;
            }

            var digits = address.Trim().Replace(":", string.Empty).Replace("-", string.Empty);
            return digits.Length == 12 && digits.All(Uri.IsHexDigit);
        }
    }
}
