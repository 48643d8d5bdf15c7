/*
 * Computes a one-byte checksum as the XOR of a range of bytes; an empty range gives 0.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC
{
    public static class Crc8
    {
        public static byte Xor(byte[] data, int? length = null)
        {
            var dataLength = length ?? data.Length;
            return Crc8.Xor(data, 0, dataLength);
        }

        public static byte Xor(byte[] data, int offset, int length)
        {
            byte crc = 0;

            // For example, bytes {0x52, 0x01, 0x02} give 0x52^0x01^0x02 = 0x51.
            for (uint i = 0; i < length; i++)
                crc ^= data[offset + i];

            return crc;
        }

    }
}
