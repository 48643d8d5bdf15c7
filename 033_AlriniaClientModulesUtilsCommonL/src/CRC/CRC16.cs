namespace Alrinia.Client.Modules.Utils.Common.Logic.CRC
{
    /// <summary>
    /// CRC-16 (polynomial 0x8005, bit-reflected 0xA001, initial value 0) appended to the generated
    /// binary definition files.
    /// </summary>
    public static class CRC16
    {
        private const ushort Polynomial = 0xA001;

        private static readonly ushort[] Table = CreateTable();

        public static ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0;
            foreach (var b in bytes)
            {
                crc = (ushort)((crc >> 8) ^ Table[(byte)(crc ^ b)]);
            }

            return crc;
        }

        private static ushort[] CreateTable()
        {
            var table = new ushort[256];
            for (ushort i = 0; i < table.Length; i++)
            {
                ushort value = 0;
                var temp = i;
                for (byte j = 0; j < 8; j++)
                {
                    if (((value ^ temp) & 0x0001) != 0)
                    {
                        value = (ushort)((value >> 1) ^ Polynomial);
                    }
                    else
                    {
                        value >>= 1;
                    }

                    temp >>= 1;
                }

                table[i] = value;
            }

            return table;
        }
    }
}
