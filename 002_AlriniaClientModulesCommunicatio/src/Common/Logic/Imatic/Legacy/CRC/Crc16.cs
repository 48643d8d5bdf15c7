/*
 * Computes a 16-bit checksum by shifting each 16-bit data word through a feedback register, one
 * bit per step.
 */
using System;
using static System.Nullable;

namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.CRC
{
    public static class Crc16
    {
        public static uint Xor(ref byte[] data, int? len = null)
        {
            uint i, j, k, crc, tmp;
            var index = 0;
            crc = 0x0;
            var length = len ?? data.Length;
            // Reads little-endian words. With an odd length the last byte is left out, and a
            // length of 0 gives 0.
            for (i = 0; i < length / 2; i++)
            {
                tmp = (uint) (data[index++]
                              | data[index++] << 8);

                for (j = 0; j < 16; j++)
                {
                    // Only bit 0 of k is used: it is crc bits 1, 14 and 15 XORed with data bit 0,
                    // then inverted by the +1.
                    k = (crc >> 1) + (crc >> 14) + (crc >> 15) + tmp + 1;
                    crc = (crc << 1) | (k & 1);
                    crc = crc << 16 >> 16;  // set only last 16 bits
                    tmp >>= 1;
                }
            }

            return crc;
        }
    }
}
