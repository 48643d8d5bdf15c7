/*
 * Converts nullable longs to and from bytes and invariant strings through one lazily created
 * shared instance.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterLong : IDataObjectValueConverter<long?>
    {
        #region Instance sealing

        private static DataObjectValueConverterLong _instance;

        public static DataObjectValueConverterLong Instance => _instance ?? (_instance = new DataObjectValueConverterLong());
        private DataObjectValueConverterLong() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(long? value)
        {
            return value == null ? null : BitConverter.GetBytes((long)value);
        }

        public long? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // An array of exactly eight bytes goes straight to BitConverter in machine order;
            // other lengths are assembled below.
            if (bytes.Length == 8)
                return BitConverter.ToInt64(bytes, 0);

            // Assembles little-endian with bytes[0] lowest, so {0x00, 0x01, 0x02} gives 0x020100 =
            // 131328. Fewer than eight bytes are not sign-extended, and bytes beyond eight are
            // shifted out.
            long retVal = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
                retVal = (retVal << 8) | bytes[i]; 

            return retVal;
        }

        public string ToString(long? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public long? ToValue(string valueString)
        {
            // Parses with the current culture, unlike ToString's invariant output; null, malformed
            // or overflowing text gives null.
            return long.TryParse(valueString, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
