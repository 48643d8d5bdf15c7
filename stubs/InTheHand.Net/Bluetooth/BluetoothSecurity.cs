// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth): pairing management of the local radio.
namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothSecurity
    {
        /// <summary>
        /// Removes the pairing with the device; without a local radio there is none to remove.
        /// </summary>
        public static bool RemoveDevice(BluetoothAddress device)
        {
            return false;
        }
    }
}
