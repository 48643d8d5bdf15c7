/*
 * Converts nullable sbytes to and from bytes and invariant strings through one lazily created
 * shared instance.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterSByte :  IDataObjectValueConverter<sbyte?>
    {
        #region Instance sealing

        private static DataObjectValueConverterSByte _instance;

        public static DataObjectValueConverterSByte Instance => _instance ?? (_instance = new DataObjectValueConverterSByte());
        private DataObjectValueConverterSByte() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(sbyte? value)
        {
            // The value is widened to short, so the array has two bytes. On a little-endian
            // machine the low byte comes first, so -1 gives {0xFF, 0xFF}.
            return value == null ? null : BitConverter.GetBytes((short)(sbyte)value);
        }

        public sbyte? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // Only the first byte is read, and it is reinterpreted as signed, so 0xFF gives -1 and
            // 0x80 gives -128.
            return (sbyte)bytes[0];
        }

        public string ToString(sbyte? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public sbyte? ToValue(string valueString)
        {
            return sbyte.TryParse(valueString, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
