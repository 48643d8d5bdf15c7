using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    /// Unsigned 16-bit bit set shown as its decimal value, e.g. bytes {0x05,0x00} give "5" on a
    /// little-endian host.
    /// </summary>
    public class Bs16DataTypeExtension : BsValueConverterBase
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public Bs16DataTypeExtension()
        {
            DataTypeRenlanix = DataTypeRenlanix.Bs16;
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

            if (rawValue.Length < 2)
            {
                // Shorter arrays are zero-padded at the end, so a single byte {0x05} still reads
                // as 5 on a little-endian host. Bytes beyond the second are ignored.
                Array.Resize(ref rawValue, 2);
            }

            return Convert.ToString(BitConverter.ToUInt16(rawValue, 0), CultureInfo.InvariantCulture);
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>the byte-array containing the value</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            // ushort.Parse throws on null, non-numeric or out-of-range text such as "65536"; no
            // own check is made.
            return BitConverter.GetBytes(ushort.Parse(value));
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
            get { return "BS16"; }
        }
    }
}
