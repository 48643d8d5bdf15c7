/*
 * Converts nullable floats to and from four-byte BitConverter arrays and invariant-culture
 * strings, returning null for a missing value; Instance lazily creates the one shared converter.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterFloat : IDataObjectValueConverter<float?>
    {
        #region Instance sealing

        private static DataObjectValueConverterFloat _instance;

        public static DataObjectValueConverterFloat Instance => _instance ?? (_instance = new DataObjectValueConverterFloat());
        private DataObjectValueConverterFloat() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(float? value)
        {
            return value == null ? null : BitConverter.GetBytes((float)value);
        }

        public float? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // Uses the first four bytes in machine order; extra bytes are ignored, and fewer than
            // four make BitConverter throw.
            return BitConverter.ToSingle(bytes, 0);
        }

        public string ToString(float? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public float? ToValue(string valueString)
        {
            // NumberStyles.Any also allows grouping, exponents, trailing signs and parentheses, so
            // "(1.5)" parses as -1.5; unparsable text gives null.
            return float.TryParse(valueString, NumberStyles.Any, CultureInfo.InvariantCulture, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
