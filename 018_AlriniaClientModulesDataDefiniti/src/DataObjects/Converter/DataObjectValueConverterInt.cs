/*
 * Converts nullable ints to and from bytes and invariant strings through one lazily created shared
 * instance.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterInt : IDataObjectValueConverter<int?>
    {
        #region Instance sealing

        private static DataObjectValueConverterInt _instance;

        public static DataObjectValueConverterInt Instance => _instance ?? (_instance = new DataObjectValueConverterInt());
        private DataObjectValueConverterInt() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(int? value)
        {
            return value == null ? null : BitConverter.GetBytes((int)value);
        }

        public int? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0)
                return null;

            // An array of exactly four bytes is read by BitConverter in machine order; any other
            // length goes through the loop below.
            if (bytes.Length == 4)
                return BitConverter.ToInt32(bytes, 0);

            // Builds the value little-endian with bytes[0] lowest, so {0x34, 0x12} gives 0x1234 =
            // 4660. Short input is not sign-extended, so {0xFF} gives 255, and past four bytes the
            // highest bytes are shifted out.
            var retVal = 0;
            for (var i = bytes.Length - 1; i >= 0; i--)
                retVal = (retVal << 8) | bytes[i];

            return retVal;
        }

        public string ToString(int? value)
        {
            return value?.ToString(CultureInfo.InvariantCulture);
        }

        public int? ToValue(string valueString)
        {
            // Parses with the current culture, whereas ToString writes invariant text; null,
            // malformed or overflowing input gives null.
            return int.TryParse(valueString, out var parsed) ? parsed : null;
        }

        #endregion
    }
}
