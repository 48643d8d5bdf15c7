/*
 * Converts an array of device records from the InTheHand library into a new list of
 * DeviceBluetooth objects, one per entry and in input order. Every object gets the same discovery
 * status, which the caller supplies.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using InTheHand.Net.Sockets;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery
{
    internal static class BluetoothDeviceInfoMapper
    {
        /// <summary>
        /// Throws ArgumentNullException for a null array, and an empty array yields an empty list.
        /// The address is formatted with the library's "C" address format, the same form used
        /// wherever devices are matched by address.
        /// </summary>
        public static List<DeviceBluetooth> MapDeviceInfo(BluetoothDeviceInfo[] devices,
            EDiscoveringStatus discoveringStatus)
        {
            if (devices == null)
                throw new ArgumentNullException("devices");

            var btDevices = new List<DeviceBluetooth>();
            foreach (var deviceInfo in devices)
            {
                var newDevice = new DeviceBluetooth(deviceInfo.DeviceName,
                                                    deviceInfo.DeviceAddress.ToString("C"),
                                                    EBluetoothType.ITH)
                                    {
                                        DiscoveringStatus = discoveringStatus,
                                        IsAuthenticated = deviceInfo.Authenticated,
                                        LastSeen = deviceInfo.LastSeen,
                                        LastUsed = deviceInfo.LastUsed
                                    };
                btDevices.Add(newDevice);
            }

            return btDevices;
        }
    }
}
