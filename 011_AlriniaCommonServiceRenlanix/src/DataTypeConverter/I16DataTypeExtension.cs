using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia I16 values.
    /// </summary>
    public class I16DataTypeExtension : DataTypeExtension
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public I16DataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.I16;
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
                // Zero-padding a single byte fills the high byte, so {0xFF} reads as 255, not -1.
                Array.Resize(ref rawValue, 2);
            }

            // Signed reading: {0xFF,0xFF} gives "-1" on a little-endian host. The minus sign comes
            // from the current culture.
            return BitConverter.ToInt16(rawValue, 0).ToString();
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

            short tempValue;
            // Accepts -32768 to 32767. "-1" gives {0xFF,0xFF}, and "40000" throws.
            if (!short.TryParse(value, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as I16.");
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
            get { return "I16"; }
        }
        #endregion
    }
}
