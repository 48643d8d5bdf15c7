using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Converts nullable value to byte[] and reverse
    /// If value is null, then it returns null and vice versa.
    /// </summary>
    public class DataObjectValueConverterUShort : IDataObjectValueConverter<ushort?>
    {
        private static DataObjectValueConverterUShort _instance;
        public static DataObjectValueConverterUShort Instance => _instance ?? (_instance = new DataObjectValueConverterUShort());
        private DataObjectValueConverterUShort()
        {
        }

        public byte[] ToByteArray(ushort? value)
        {
            if (value == null) return null;
            return BitConverter.GetBytes(value.Value);
        }

        /// <summary>
        /// Converts a bytearray into a ushort
        /// <param name="bytes"> Usually of length 2</param>
        /// </summary>
        public ushort? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Two bytes go through BitConverter, in machine byte order.
            if (bytes.Length == 2)
            {
                return BitConverter.ToUInt16(bytes, 0);
            }
            // Any other length is read with bytes[0] as the lowest byte. The cast keeps only the
            // first two bytes, e.g. {0x01,0x02,0x03} gives 0x0201.
            ushort value = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
            {
                value = (ushort)((value << 8) | bytes[i]);
            }
            return value;
        }

        public string ToString(ushort? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public ushort? ToValue(string valueString)
        {
            // Text outside 0..65535 or not numeric yields null.
            if (ushort.TryParse(valueString, out var value))
            {
                return value;
            }
            return null;
        }
    }
}
