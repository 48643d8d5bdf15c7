// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth): service class identifiers.
using System;

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        /// <summary>
        /// Serial Port Profile, the 16-bit service class 0x1101 on the Bluetooth base UUID.
        /// </summary>
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }
}
