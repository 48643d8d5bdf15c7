using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Helper;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    /// <summary>
    /// Octet strings exchanged as ASCII text: on the link the bytes travel as their hex string
    /// ("0A0B" for {0x0A, 0x0B}); text is read and written as by <see cref="DataObjectValueConverterByteArray"/>.
    /// </summary>
    public class DataObjectValueConverterByteArrayString : IDataObjectValueConverter<byte[]>
    {
        private static DataObjectValueConverterByteArrayString _instance;
        public static DataObjectValueConverterByteArrayString Instance => _instance ?? (_instance = new DataObjectValueConverterByteArrayString());
        private DataObjectValueConverterByteArrayString()
        {
        }

        public byte[] ToByteArray(byte[] value)
        {
            return value == null ? null : AsciiStringHelper.GetBytes(ToString(value));
        }

        public byte[] ToValue(byte[] bytes)
        {
            if (bytes == null || bytes.Length == 0) return null;
            // Text that is no whole hex byte string yields null.
            return ToValue(AsciiStringHelper.GetString(bytes));
        }

        public string ToString(byte[] value)
        {
            return DataObjectValueConverterByteArray.Instance.ToString(value);
        }

        public byte[] ToValue(string valueString)
        {
            return DataObjectValueConverterByteArray.Instance.ToValue(valueString);
        }
    }
}
