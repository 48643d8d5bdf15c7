using System;
using System.Text;

namespace Alrinia.FX.App.Common.CS2.Core.Bluetooth
{
    public static class GattConvert
    {
        // Parse the FLOAT data type as defined in the IEEE 11073-20601 specification.
        // The FLOAT data type is a 4-byte value typically used in Characteristics defined in the Bluetooth GATT specification.
        // The FLOAT data type is packed, with an 8-bit base 10 exponent in the most significant byte of the 4-byte data, 
        // and a 24-bit mantissa in the other three bytes of the 4-byte data.
        public static double toDouble(byte[] data, int startIndex = 0)
        {
            // The array is cloned so that zeroing the exponent byte does not change the caller's
            // buffer. Needs at least startIndex+4 bytes.
            byte[] value = (byte[])data.Clone();

            byte mostSignificantByte = value[startIndex + 3];
            value[startIndex + 3] = 0; // set most-significant byte to zero

            // Parse the 24-bit signed twos complement mantissa, stored in the least significant 3 bytes of the 4-byte value.
            int mantissa = (BitConverter.ToInt32(value, startIndex) << 8) >> 8;

            // Parse the exponent, stored in the most significant  byte of the 4-byte value.
            // Sign-extend the exponent to a short because it is a signed 8-bit twos complement value.
            short exponent = (mostSignificantByte >= 128) ? (short)(mostSignificantByte | 0xFF00) : mostSignificantByte;
            double mul = Math.Pow(10, exponent);
            
            // Compute and report the actual float value.
            return mantissa * mul;
        }


        public static string toString(GattFormatType formatType, byte[] data, int startIndex = 0)
        {
            if (formatType == GattFormatType.Utf8)
            {
                return toString(data, startIndex);
            }

            return string.Empty;
        }

        public static string toString(byte[] data, int startIndex = 0)
        {
            // startIndex is not used; the whole array is decoded as ASCII, so bytes above 0x7F
            // become '?'.
            return new ASCIIEncoding().GetString(data);
        }
    }
}
