using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia U16 values.
    /// </summary>
    public class U16DataTypeExtension : DataTypeExtension
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public U16DataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.U16;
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
                // Zero-padding a short array fills the high bytes.
                Array.Resize(ref rawValue, 2);
            }

            // Unsigned little-endian reading.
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
            // Accepts only the unsigned range of the type; "-1" throws.
            if (!ushort.TryParse(value, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as U16.");
            }

            // Always 2 bytes, matching what ConvertToString reads.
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
            get { return "U16"; }
        }
        #endregion
    }
}
