using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Octet strings: the bytes are kept as they are; text is hex, two digits per byte in stored
    /// order ("0A0B" is {0x0A, 0x0B}). Reading text accepts a "0x" prefix and ':', '-' or blank
    /// separators between the bytes.
    /// </summary>
    public class DataObjectValueConverterByteArray : IDataObjectValueConverter<byte[]>
    {
        private static DataObjectValueConverterByteArray _instance;
        public static DataObjectValueConverterByteArray Instance => _instance ?? (_instance = new DataObjectValueConverterByteArray());
        private DataObjectValueConverterByteArray()
        {
        }

        public byte[] ToByteArray(byte[] value)
        {
            return value == null ? null : (byte[])value.Clone();
        }

        public byte[] ToValue(byte[] bytes)
        {
            return bytes == null ? null : (byte[])bytes.Clone();
        }

        public string ToString(byte[] value)
        {
            return value == null ? null : Convert.ToHexString(value);
        }

        /// <returns>The parsed bytes (empty for blank text), or null for null or text that is no
        /// whole hex byte string</returns>
        public byte[] ToValue(string valueString)
        {
            if (valueString == null) return null;
            var hex = valueString.Trim();
            if (hex.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                hex = hex.Substring(2);
            }
            hex = hex.Replace(":", string.Empty).Replace("-", string.Empty).Replace(" ", string.Empty);
            if (hex.Length % 2 != 0) return null;
            try
            {
                return Convert.FromHexString(hex);
            }
            catch (FormatException)
            {
                return null;
            }
        }
    }
}
