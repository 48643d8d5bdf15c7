// Stand-in for 32feet.NET (InTheHand.Net): address, service class and RFCOMM channel of a remote service.
using System;

namespace InTheHand.Net
{
    public class BluetoothEndPoint
    {
        public BluetoothEndPoint(BluetoothAddress address, Guid service)
        {
            Address = address ?? throw new ArgumentNullException(nameof(address));
            Service = service;
        }

        public BluetoothAddress Address { get; }

        public Guid Service { get; }

        /// <summary>
        /// RFCOMM channel (1 to 30); 0 or less lets the stack look the channel up.
        /// </summary>
        public int Port { get; set; }
    }
}
