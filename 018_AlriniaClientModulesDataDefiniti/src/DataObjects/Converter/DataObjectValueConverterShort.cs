using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Converts nullable value to byte[] and reverse
    /// If value is null, then it returns null and vice versa.
    /// </summary>
    public class DataObjectValueConverterShort : IDataObjectValueConverter<short?>
    {
        private static DataObjectValueConverterShort _instance;
        public static DataObjectValueConverterShort Instance => _instance ?? (_instance = new DataObjectValueConverterShort());
        private DataObjectValueConverterShort()
        {
        }

        public byte[] ToByteArray(short? value)
        {
            if (value == null) return null;
            return BitConverter.GetBytes(value.Value);
        }

        /// <summary>
        /// Converts a bytearray into a short
        /// <param name="bytes"> Usually of length 2</param>
        /// </summary>
        public short? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Two bytes go through BitConverter, which uses the machine byte order.
            if (bytes.Length == 2)
            {
                return BitConverter.ToInt16(bytes, 0);
            }
            // Any other length is read with bytes[0] as the lowest byte. The cast keeps only the
            // first two bytes, and a single byte is not sign-extended, e.g. {0xFF} gives 255.
            short value = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
            {
                value = (short)((value << 8) | bytes[i]);
            }
            return value;
        }

        public string ToString(short? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public short? ToValue(string valueString)
        {
            // Parses with the current culture. Text that is not a number, or lies outside
            // -32768..32767, yields null.
            if (short.TryParse(valueString, out var value))
            {
                return value;
            }
            return null;
        }
    }
}
