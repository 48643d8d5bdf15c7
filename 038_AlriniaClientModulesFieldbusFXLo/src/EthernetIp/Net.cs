namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.EthernetIp
{
    /// <summary>
    /// Network address rules of EtherNet/IP.
    /// </summary>
    internal static class Net
    {
        /// <summary>
        /// CIP multicast base address 239.192.1.0.
        /// </summary>
        private const uint MulticastBaseAddress = 0xEFC00100;

        /// <summary>
        /// Multicast address of a device by the CIP allocation rule: base + ((host id - 1) &amp; 0x3FF) * 32,
        /// host id taken from a class C network. Address values hold the bytes in wire order.
        /// </summary>
        public static uint GetMulticastAddress(uint deviceAddress)
        {
            uint hostOrder = Swap(deviceAddress);
            uint hostId = hostOrder & 0xFF;
            uint index = (hostId - 1) & 0x3FF;
            return Swap(MulticastBaseAddress + index * 32);
        }

        private static uint Swap(uint v)
        {
            return (v >> 24) | ((v >> 8) & 0xFF00) | ((v << 8) & 0xFF0000) | (v << 24);
        }
    }
}
