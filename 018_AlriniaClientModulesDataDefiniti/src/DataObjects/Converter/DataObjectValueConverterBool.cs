using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Convert nullable bool? to byte[] and reverse: one byte, 0 is false, anything else true.
    /// Text is "1"/"0"; "true"/"false" (any case) are read as well.
    /// </summary>
    public class DataObjectValueConverterBool : IDataObjectValueConverter<bool?>
    {
        private static DataObjectValueConverterBool _instance;
        public static DataObjectValueConverterBool Instance => _instance ?? (_instance = new DataObjectValueConverterBool());
        private DataObjectValueConverterBool()
        {
        }

        public byte[] ToByteArray(bool? value)
        {
            if (value == null) return null;
            return new[] { value.Value ? (byte)1 : (byte)0 };
        }

        public bool? ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            foreach (var b in bytes)
            {
                if (b != 0) return true;
            }
            return false;
        }

        public string ToString(bool? value)
        {
            if (value == null) return null;
            return value.Value ? "1" : "0";
        }

        /// <returns>The parsed value or null if it cannot be parsed</returns>
        public bool? ToValue(string valueString)
        {
            if (string.IsNullOrWhiteSpace(valueString)) return null;
            var text = valueString.Trim();
            if (text == "1" || text.Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase)) return true;
            if (text == "0" || text.Equals(bool.FalseString, StringComparison.OrdinalIgnoreCase)) return false;
            return null;
        }
    }
}
