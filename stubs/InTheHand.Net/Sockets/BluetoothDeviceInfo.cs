// Stand-in for 32feet.NET (InTheHand.Net.Sockets): what the local radio knows about a remote device.
using System;
using System.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace InTheHand.Net.Sockets
{
    public class BluetoothDeviceInfo
    {
        public BluetoothDeviceInfo(BluetoothAddress address)
        {
            DeviceAddress = address ?? throw new ArgumentNullException(nameof(address));
            // A device the radio has no name for is shown by its address.
            DeviceName = address.ToString("C");
        }

        public BluetoothAddress DeviceAddress { get; }

        public string DeviceName { get; set; }

        public bool Authenticated { get; set; }

        public bool Remembered { get; set; }

        public bool Connected { get; set; }

        public DateTime LastSeen { get; set; }

        public DateTime LastUsed { get; set; }

        /// <summary>Secure simple pairing support; null when the radio could not tell.</summary>
        public bool? SspSupported { get; set; }

        /// <summary>
        /// Queries the device's SDP records of the service class. Without a local radio the query
        /// cannot be sent and fails with a socket error.
        /// </summary>
        public ServiceRecord[] GetServiceRecords(Guid service)
        {
            throw new SocketException((int)SocketError.NetworkDown);
        }
    }
}
