using System;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia MMSS.01 values.
    /// </summary>
    public class Mmss01DataTypeExtension : DataTypeExtension
    {
        #region Constructor

        /// <summary>
        ///     Constructor.
        /// </summary>
        public Mmss01DataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.Mmss01;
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
                // A missing value shows as an empty string rather than throwing.
                return string.Empty;
            }

            if (rawValue.Length < 2)
            {
                // Shorter arrays are zero-padded at the end, so {0x5A} reads as 90 on a
                // little-endian host. Bytes beyond the second are ignored.
                Array.Resize(ref rawValue, 2);
            }

            // The raw unsigned number is returned as digits; it is not formatted as minutes and
            // seconds.
            return BitConverter.ToUInt16(rawValue, 0).ToString();
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>the byte-array containing the value</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                throw new ArgumentException("Value is NULL or empty.");
            }

            ushort tempValue;
            // Only plain numbers from 0 to 65535 are accepted. Text with a colon such as "01:30"
            // throws.
            if (!ushort.TryParse(value, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as Mmss/UInt16.");
            }

            // Always two bytes, matching what ConvertToString reads.
            return BitConverter.GetBytes(tempValue);
        }
        #endregion

        #region Public Properties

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
            get { return "MMSS01"; }
        }
        #endregion
    }
}
