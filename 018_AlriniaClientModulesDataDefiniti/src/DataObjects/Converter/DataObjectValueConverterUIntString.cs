/*
 * Converts uint values to and from their decimal digits held as ASCII bytes, so 123 becomes the
 * bytes of "123". Byte and string conversion goes through AsciiStringHelper. Formatting and
 * parsing of the digits are delegated to the DataObjectValueConverterUInt singleton, so both
 * converters share one number format.
 */
using System;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Treats the byte[] content as ASCII-Encoded string and converts them to uint.
    /// </summary>
    public class DataObjectValueConverterUIntString : IDataObjectValueConverter<uint?>
    {
        private static DataObjectValueConverterUIntString _instance;
        public static DataObjectValueConverterUIntString Instance => _instance ?? (_instance = new DataObjectValueConverterUIntString());
        private DataObjectValueConverterUIntString()
        {
        }

        public byte[] ToByteArray(uint? value)
        {
            if (value == null) return null;
            return AsciiStringHelper.GetBytes(ToString(value.Value));
        }

        public uint? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Bytes that do not parse as a uint, such as letters or a number above 4294967295,
            // give null instead of throwing.
            return DataObjectValueConverterUInt.Instance.ToValue(AsciiStringHelper.GetString(bytes));
        }

        public string ToString(uint? value)
        {
            return DataObjectValueConverterUInt.Instance.ToString(value);
        }

        public uint? ToValue(string valueString)
        {
            return DataObjectValueConverterUInt.Instance.ToValue(valueString);
        }
    }
}
