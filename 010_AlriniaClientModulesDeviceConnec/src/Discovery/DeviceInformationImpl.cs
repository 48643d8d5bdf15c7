/*
 * Builds and parses Bluetooth LE device id strings, and reads device state from a property
 * dictionary keyed by names from DeviceBluetoothUwpProperties. An id is the prefix, the adapter
 * address, a dash and the device address. GetAddress and GetAdapterAddress pull those two
 * addresses back out by regex. Every property reader goes through GetProperty, which turns a
 * missing or null value into an empty string, so each reader treats empty as absent.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    internal static class DeviceInformationImpl
    {
        private const string BT_ADDR_GROUP_NAME  = "btaddr";
        private const string BT_ADAPTER_ADDR_GROUP_NAME = "btAdapterAddr";
        /// <summary>
        /// The trailing dash ties this match to the adapter address that precedes the separator,
        /// e.g. "aa:bb:cc:dd:ee:ff" in
        /// "BluetoothLE#BluetoothLEaa:bb:cc:dd:ee:ff-11:22:33:44:55:66".
        /// </summary>
        private const string ADAPTER_BT_ADDRESS_FILTER = @"(?<btAdapterAddr>[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2})-";
        /// <summary>
        /// The leading dash and the end anchor restrict this to the last address,
        /// "11:22:33:44:55:66" in that example.
        /// </summary>
        private const string BT_ADDRESS_FILTER = @"-(?<btaddr>[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}:[a-fA-F0-9]{2}$)";
        private const string BLE_PREFIX = "BluetoothLE#BluetoothLE";

        public static string CreateLeDeviceId(string adapterAddress, string devAddress)
        {
            return BLE_PREFIX + adapterAddress + "-" +  devAddress;
        }

        public static bool IsBleDevice(string id)
        {
            // Ids produced by CreateLeDeviceId always pass this check.
            return id.StartsWith(BLE_PREFIX); 
        }

        public static string GetAddress(string id)
        {
            var regEx = new Regex(BT_ADDRESS_FILTER);
            var match = regEx.Match(id);
            // If the id has no matching address, the result is an empty string, not null.
            var address = "";
            if (match.Success)
            {
                address = match.Groups[BT_ADDR_GROUP_NAME].Value;
            }
            return address;
        }

        public static string GetAdapterAddress(string id)
        {
            var regEx = new Regex(ADAPTER_BT_ADDRESS_FILTER);
            var match = regEx.Match(id);
            var address = "";
            if (match.Success)
            {
                address = match.Groups[BT_ADAPTER_ADDR_GROUP_NAME].Value;
            }
            return address;
        }

        public static short? GetRssi(IReadOnlyDictionary<string, object> properties)
        {
            var str = GetProperty(DeviceBluetoothUwpProperties.SignalStrengthProperty, properties);
            if (!String.IsNullOrEmpty(str))
            {
                // A present value that fails to parse yields 0; null means the property was
                // missing or empty.
                return (Int16.TryParse(str, out var result) ? result : (short)0);
            }
            return null;
        }

        public static bool IsPresent(IReadOnlyDictionary<string, object> properties)
        {
            var stringIsPresent = GetProperty(DeviceBluetoothUwpProperties.IsPresentProperty, properties);
            // The value must equal "True" exactly, case-sensitively, so "true" reads as false.
            return !string.IsNullOrEmpty(stringIsPresent) && stringIsPresent == "True";
        }

        public static bool IsPaired(IReadOnlyDictionary<string, object> properties)
        {
            var stringIsPaired = GetProperty(DeviceBluetoothUwpProperties.IsPairedProperty, properties);
            return !string.IsNullOrEmpty(stringIsPaired) && stringIsPaired == "True";
        }

        public static bool? IsConnected(IReadOnlyDictionary<string, object> properties)
        {
            var stringIsConnected = GetProperty(DeviceBluetoothUwpProperties.IsConnectedProperty, properties);
            // Unlike IsPaired, this returns null rather than false when the property is missing.
            return !string.IsNullOrEmpty(stringIsConnected) ? stringIsConnected == "True" : null;
        }
        public static string GetDisplayName(IReadOnlyDictionary<string, object> properties)
        {
            return GetProperty(DeviceBluetoothUwpProperties.DisplayNameProperty, properties);
        }

        private static string GetProperty(string propertyName, IReadOnlyDictionary<string, object> properties)
        {
            if (properties.TryGetValue(propertyName, out var oProperty))
            {
                // A key that exists with a null value also yields an empty string.
                return oProperty?.ToString() ?? string.Empty;
            }
            return String.Empty;
        }
    }
}
