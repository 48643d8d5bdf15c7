using System;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Base class that handles commonly used methods for the fixed-length string types S10 to S40.
    ///     The text is stored as single-byte characters, padded with zero bytes up to the type's size.
    /// </summary>
    public abstract class StringValueConverterBase : DataTypeExtension
    {
        /// <summary>
        ///     The maximum number of characters of the type (10 for S10).
        /// </summary>
        protected abstract int MaxLength { get; }

        /// <summary>
        ///     Converts a byte-array to its string representation: the characters up to the first zero byte.
        /// </summary>
        public override string ConvertToString(byte[] rawValue)
        {
            if (rawValue == null || rawValue.Length < 1)
            {
                return string.Empty;
            }

            var end = Array.IndexOf(rawValue, (byte)0);
            if (end < 0)
            {
                end = rawValue.Length;
            }

            return Encoding.Latin1.GetString(rawValue, 0, end);
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix: always BinFileSize bytes,
        ///     zero padded. Text longer than MaxLength characters or characters outside one byte throw.
        /// </summary>
        public override byte[] ConvertToByteArray(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            if (value.Length > MaxLength)
            {
                throw new ArgumentException(string.Format("'{0}' is longer than {1} characters.", value, MaxLength));
            }

            var result = new byte[Math.Max(BinFileSize, (uint)MaxLength)];
            for (var i = 0; i < value.Length; i++)
            {
                if (value[i] > 0xFF || value[i] == '\0')
                {
                    throw new ArgumentException(string.Format("'{0}' contains a character that can not be stored in {1}.", value, Description));
                }
                result[i] = (byte)value[i];
            }

            return result;
        }

        /// <summary>
        ///     Size of DataObject property on protocol when communicating with actuator
        /// </summary>
        public override uint ProtocolSize
        {
            get { return BinFileSize; }
        }

        /// <summary>
        ///     Size of DataObject property in bin file
        /// </summary>
        public override uint BinFileSize
        {
            get { return DataTypeRenlanixExtension.GetDataTypeSize(DataTypeRenlanix); }
        }
    }
}
