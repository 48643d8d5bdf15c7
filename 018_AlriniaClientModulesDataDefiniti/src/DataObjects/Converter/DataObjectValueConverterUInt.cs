using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Convert nullable uint? to byte[] and reverse
    /// </summary>
    public class DataObjectValueConverterUInt : IDataObjectValueConverter<uint?>
    {
        private static DataObjectValueConverterUInt _instance;
        public static DataObjectValueConverterUInt Instance => _instance ?? (_instance = new DataObjectValueConverterUInt());
        private DataObjectValueConverterUInt()
        {
        }

        public byte[] ToByteArray(uint? value)
        {
            if (value == null) return null;
            return BitConverter.GetBytes(value.Value);
        }

        /// <summary>
        /// Converts a bytearray into a uint
        /// <param name="bytes"> Usually of length 4</param>
        /// </summary>
        public uint? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Four bytes go through BitConverter, in machine byte order.
            if (bytes.Length == 4)
            {
                return BitConverter.ToUInt32(bytes, 0);
            }
            // Any other length is read with bytes[0] as the lowest byte, e.g. {0x01,0x02,0x03}
            // gives 0x030201. Bytes beyond the fourth shift out.
            uint value = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
            {
                value = ((value << 8) | bytes[i]);
            }
            return value;
        }

        public string ToString(uint? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Parses a decimal number, e.g. 123456
        /// </summary>
        /// <param name="valueString"></param>
        /// <returns>The parsed value or null if it cannot be parsed</returns>
        public uint? ToValue(string valueString)
        {
            // Uses the current culture. Negative, overflowing or non-numeric text yields null.
            if (uint.TryParse(valueString, out var value))
            {
                return value;
            }
            return null;
        }
    }
}
