/*
 * Text helpers for display. ByteToBitsText turns the set bits of a status byte into lines of
 * labels, and StrFromBytes renders bytes as spaced hexadecimal. DeviceStatusToBitsText applies
 * ByteToBitsText with the DeviceStatusBitsText table.
 */
using System.Text;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart
{
    public static class Converter
    {
        public static string DeviceStatusToBitsText(byte value)
        {
            return ByteToBitsText(DeviceStatusBitsText, value);
        }

        public static string ByteToBitsText(string[] textList, byte value)
        {
            var sb = new StringBuilder();
            // Walks from the most significant bit down, so textList[0] labels bit 7. For example,
            // 0x81 gives "Device Malfunction" and "Primary Variable Out Of Limits" on two lines.
            var msk = 0x80;
            for (var i = 0; i < 8; i++)
            {
                if ((value & msk) > 0)
                {
                    if (sb.Length > 0)
                    {
                        sb.AppendLine();
                    }

                    if (i < textList.Length)
                    {
                        sb.Append(textList[i]);
                    }
                    else
                    {
                        // Bits that fall beyond a shorter label table print as "?".
                        sb.Append("?");
                    }
                }

                msk = msk >> 1;
            }

            return sb.ToString();
        }

        public static string StrFromBytes(byte[] bytes, int count = -1, int offset=0)
        {
            if (bytes == null)
            {
                return string.Empty;
            }

            if (count < 0)
            {
                count = bytes.Length;
            }

            // Count is clipped to the bytes after offset. With 4 bytes, offset 3 and count 5, one
            // byte is printed; an offset past the end makes count negative and returns an empty
            // string.
            if (offset + count > bytes.Length)
            {
                count = bytes.Length - offset;
            }

            if (count < 1)
            {
                return string.Empty;
            }

            var sb = new StringBuilder();
            for (var i = 0; i < count; i++)
            {
                if (i > 0)
                {
                    sb.Append(" ");
                }

                // Each byte becomes two uppercase hex digits, so {0x0A, 0xFF} gives "0A FF".
                sb.Append($"{bytes[offset + i]:X2}");
            }

            return sb.ToString();
        }


        /// <summary>
        /// Index 0 labels bit 7 (0x80) and index 7 labels bit 0 (0x01).
        /// </summary>
        public static string[] DeviceStatusBitsText =
        {
            "Device Malfunction",
            "Configuration Changed",
            "Cold Start",
            "More Status Available",
            "Loop Current Fixed",
            "Loop Current Saturated",
            "Non Primary Variable Out Of Limits",
            "Primary Variable Out Of Limits"
        };
    }
}
