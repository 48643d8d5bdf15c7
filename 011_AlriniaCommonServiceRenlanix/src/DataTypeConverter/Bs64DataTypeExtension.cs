using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    /// Unsigned 64-bit bit set shown as its decimal value, e.g. {0x05} padded to eight bytes gives
    /// "5" on a little-endian host.
    /// </summary>
    public class Bs64DataTypeExtension : BsValueConverterBase
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public Bs64DataTypeExtension()
        {
            DataTypeRenlanix = DataTypeRenlanix.Bs64;
        }

        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="rawValue">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] rawValue)
        {
            if (rawValue == null)
            {
                // A null array throws here rather than giving an empty string.
                throw new ArgumentException("invalid number of bytes", nameof(rawValue));
            }

            if (rawValue.Length < 8)
            {
                // Shorter arrays are zero-padded at the end up to eight bytes. Bytes beyond the
                // eighth are ignored.
                Array.Resize(ref rawValue, 8);
            }

            return Convert.ToString(BitConverter.ToUInt64(rawValue, 0), CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>the byte-array containing the value</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            // ulong.Parse throws on null, non-numeric or out-of-range text such as
            // "18446744073709551616"; no own check is made.
            return BitConverter.GetBytes(ulong.Parse(value));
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

        /// <summary>
        ///     The Renlanix data type for this converter.
        /// </summary>
        public sealed override DataTypeRenlanix DataTypeRenlanix { get; }

        /// <summary>
        ///     A description of this converter.
        /// </summary>
        public override string Description
        {
            get { return "BS64"; }
        }
    }
}
