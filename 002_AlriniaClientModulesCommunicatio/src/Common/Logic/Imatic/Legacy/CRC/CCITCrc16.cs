namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC
{
    /// <summary>
    /// CRC-16 after CCITT (polynomial 0x1021, most significant bit first) over a range of bytes,
    /// starting from the given value (0 gives the XMODEM form).
    /// </summary>
    public static class CCITCrc16
    {
        public static ushort CalculateCrc16(byte[] data, int offset, int length, ushort startValue)
        {
            var crc = startValue;
            for (var i = offset; i < offset + length; i++)
            {
                crc ^= (ushort)(data[i] << 8);
                for (var bit = 0; bit < 8; bit++)
                {
                    crc = (crc & 0x8000) != 0 ? (ushort)((crc << 1) ^ 0x1021) : (ushort)(crc << 1);
                }
            }

            return crc;
        }
    }
}
