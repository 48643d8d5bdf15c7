using System;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery
{
    /// <summary>
    /// A Bluetooth device found by a search; the address is in the colon form "AA:BB:CC:DD:EE:FF".
    /// </summary>
    public class DeviceBluetooth : Device
    {
        public DeviceBluetooth(string name, string address, EBluetoothType bluetoothType)
            : base(name, address)
        {
            BluetoothType = bluetoothType;
        }

        public EBluetoothType BluetoothType { get; }

        public bool IsAuthenticated { get; set; }

        public bool IsRemembered { get; set; }

        public DateTime? LastSeen { get; set; }

        public DateTime? LastUsed { get; set; }

        /// <summary>
        /// Signal strength in dBm; null when the search did not report one.
        /// </summary>
        public short? Rssi { get; set; }

        /// <summary>
        /// Secure simple pairing support; null while unknown.
        /// </summary>
        public bool? IsSspSupported { get; set; }
    }
}
