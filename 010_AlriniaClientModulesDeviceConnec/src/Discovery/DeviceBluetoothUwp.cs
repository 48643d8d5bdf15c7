/*
 * Wraps a Windows DeviceInformation record as a Bluetooth device for discovery. The base
 * constructor gets the name, the address and a type of LE or Classic, which is taken from the id
 * prefix. The constructor then reads connection, signal strength, presence and pairing from the
 * record's properties through the extension methods.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Windows.Devices.Enumeration;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery
{
    public class DeviceBluetoothUwp : DeviceBluetooth
    {
        public string Id { get; }
        public DeviceInformation DeviceInformation { get; }

        /// <summary>
        /// SetDeviceState runs last because it reads only the DeviceInformation property, so that
        /// property must already be assigned.
        /// </summary>
        public DeviceBluetoothUwp(string id, string name, string address, DeviceInformation deviceInformation)
            : base(name, address, GetBluetoothDeviceType(deviceInformation))
        {
            DeviceInformation = deviceInformation ?? throw new ArgumentNullException(nameof(deviceInformation));
            Id = id;

            SetDeviceState();
        }

        /// <summary>
        /// An id that starts with the LE prefix gives LE, and every other id gives Classic.
        /// </summary>
        private static EBluetoothType GetBluetoothDeviceType(DeviceInformation isBleDevice)
        {
            return isBleDevice.IsBleDevice() ? EBluetoothType.LE : EBluetoothType.Classic;
        }
        private void SetDeviceState()
        {
            bool? isConnected = DeviceInformation.IsConnected();
            // A missing or empty IsConnected property leaves DiscoveringStatus at whatever value
            // the base already holds.
            if (isConnected != null)
            {
                DiscoveringStatus = isConnected.Value ? EDiscoveringStatus.Connected : EDiscoveringStatus.Discovered;
            }

            // Rssi stays null when the signal strength property is missing.
            Rssi = DeviceInformation.GetRssi();

            if (this.DiscoveringStatus != EDiscoveringStatus.Connected)
            {
                if (!DeviceInformation.IsPresent())
                {
                    DiscoveringStatus = EDiscoveringStatus.Discovered;
                }
            }
            // Pairing sets both flags together, and a missing property counts as not paired.
            IsAuthenticated = IsRemembered = DeviceInformation.IsPaired();
        }
    }

}
