using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Converts nullable value to byte[] and reverse
    /// If value is null, then it returns null and vice versa.
    /// </summary>
    public class DataObjectValueConverterULong : IDataObjectValueConverter<ulong?>
    {
        private static DataObjectValueConverterULong _instance;
        public static DataObjectValueConverterULong Instance => _instance ?? (_instance = new DataObjectValueConverterULong());
        private DataObjectValueConverterULong()
        {
        }

        public byte[] ToByteArray(ulong? value)
        {
            if (value == null) return null;
            return BitConverter.GetBytes(value.Value);
        }

        /// <summary>
        /// Converts a bytearray into a ulong
        /// <param name="bytes"> Usually of length 8</param>
        /// </summary>
        public ulong? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Eight bytes go through BitConverter, in machine byte order.
            if (bytes.Length == 8)
            {
                return BitConverter.ToUInt64(bytes, 0);
            }
            // Any other length is read with bytes[0] as the lowest byte, e.g. {0x01,0x02} gives
            // 0x0201. Bytes beyond the eighth shift out.
            ulong value = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
            {
                value = (value << 8) | bytes[i];
            }
            return value;
        }

        public string ToString(ulong? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public ulong? ToValue(string valueString)
        {
            // Negative, overflowing or non-numeric text yields null.
            if (ulong.TryParse(valueString, out var value))
            {
                return value;
            }
            return null;
        }
    }
}
