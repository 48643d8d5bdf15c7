using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterByte :  IDataObjectValueConverter<byte?>
    {
        #region Instance sealing

        private static DataObjectValueConverterByte _instance;

        public static DataObjectValueConverterByte Instance => _instance ?? (_instance = new DataObjectValueConverterByte());
        private DataObjectValueConverterByte() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(byte? value)
        {
            // Written with the 16-bit width in two bytes, as the decimal converter writes U8.
            return value == null ? null : BitConverter.GetBytes((ushort)(byte)value);
        }

        public byte? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // Only the first byte is read.
            return bytes[0];
        }

        public string ToString(byte? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public byte? ToValue(string valueString)
        {
            return byte.TryParse(valueString, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
