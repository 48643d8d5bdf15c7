using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery
{
    /// <summary>
    /// Vendor prefixes (first three address bytes, "xx:xx:xx") of the devices the tool supports.
    /// </summary>
    public enum EBluetoothOUI
    {
        Alrinia,
        Alrinia_v2,
        Matricom,
        Unknown
    }

    public static class EBluetoothOUIExtension
    {
        // The vendor prefixes are not part of the delivered sources (like the Bluetooth PIN they
        // are given as placeholders); a placeholder matches no address.
        private static readonly IReadOnlyDictionary<EBluetoothOUI, string> OuiValues = new Dictionary<EBluetoothOUI, string>
        {
            { EBluetoothOUI.Alrinia, "<oui-alrinia>" },
            { EBluetoothOUI.Alrinia_v2, "<oui-alrinia-v2>" },
            { EBluetoothOUI.Matricom, "<oui-matricom>" },
            { EBluetoothOUI.Unknown, "<oui-unknown>" }
        };

        /// <summary>
        /// The prefix text of the vendor, as in the address form ("xx:xx:xx").
        /// </summary>
        public static string GetStringValue(this EBluetoothOUI oui)
        {
            return OuiValues[oui];
        }

        public static IEnumerable<EBluetoothOUI> GetAllSupportedBluetoothOUIs()
        {
            return Enum.GetValues(typeof(EBluetoothOUI)).Cast<EBluetoothOUI>().ToList();
        }

        /// <summary>
        /// True when the address (any case, colon form) starts with one of the supported vendor
        /// prefixes.
        /// </summary>
        public static bool IsAlriniaDeviceBluetoothAddress(this string address)
        {
            if (string.IsNullOrEmpty(address))
                return false;

            return GetAllSupportedBluetoothOUIs()
                .Any(x => address.StartsWith(x.GetStringValue(), StringComparison.OrdinalIgnoreCase));
        }
    }
}
