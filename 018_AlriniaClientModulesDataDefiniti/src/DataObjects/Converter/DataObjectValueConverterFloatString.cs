/*
 * Stores floats as ASCII text rather than as binary. Writing formats through
 * DataObjectValueConverterFloat and encodes with AsciiStringHelper; reading decodes the bytes and
 * parses them back through the same float converter. Because both directions use invariant-culture
 * text, 1.5 travels as the characters "1.5" and reads back as 1.5.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterFloatString : IDataObjectValueConverter<float?>
    {
        #region Instance sealing

        private static DataObjectValueConverterFloatString _instance;

       
        public static DataObjectValueConverterFloatString Instance => _instance ?? (_instance = new DataObjectValueConverterFloatString());
        private DataObjectValueConverterFloatString() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(float? value)
        {
            if (!value.HasValue)
                return null;

            // Unwrapping first keeps a null value from reaching the ASCII encoder, since the
            // method has already returned null for it.
            var d = (float)value;

            return AsciiStringHelper.GetBytes(ToString(d));
        }

        public float? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            var s = AsciiStringHelper.GetString(bytes);

            return DataObjectValueConverterFloat.Instance.ToValue(s);
        }

        public string ToString(float? value)
        {
            return DataObjectValueConverterFloat.Instance.ToString(value);
        }

        public float? ToValue(string valueString)
        {
            return DataObjectValueConverterFloat.Instance.ToValue(valueString);
        }

        #endregion
    }
}
