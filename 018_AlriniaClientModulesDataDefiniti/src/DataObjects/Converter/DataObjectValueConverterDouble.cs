/*
 * Converts nullable doubles to and from eight-byte BitConverter arrays and invariant-culture
 * strings, with null standing for a missing value in both directions; Instance lazily creates the
 * one shared converter.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterDouble : IDataObjectValueConverter<double?>
    {
        #region Instance sealing

        private static DataObjectValueConverterDouble _instance;

        public static DataObjectValueConverterDouble Instance => _instance ?? (_instance = new DataObjectValueConverterDouble());
        private DataObjectValueConverterDouble() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(double? value)
        {
            return value == null ? null : BitConverter.GetBytes((double)value);
        }

        public double? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // Reads the first eight bytes in machine byte order; extra bytes are ignored, and a
            // shorter array makes BitConverter throw.
            return BitConverter.ToDouble(bytes, 0);
        }

        public string ToString(double? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public double? ToValue(string valueString)
        {
            // Invariant parsing accepts a dot decimal point, an exponent and comma grouping, so
            // "1,234.5e1" gives 12345; text that fails to parse gives null.
            return double.TryParse(valueString, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
