using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System;
using System.Globalization;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia float values.
    /// </summary>
    public class FloatDataTypeExtension : DataTypeExtension
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public FloatDataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.Float;
        }
        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="rawValue">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] rawValue)
        {
            // Reads an IEEE 754 single from the first four bytes in host byte order. The array
            // must be non-null and at least four bytes long.
            var floatValue = BitConverter.ToSingle(rawValue, 0);
            // The invariant culture keeps '.' as the decimal separator, so the text parses back
            // through ConvertToByteArray on any machine.
            return floatValue.ToString(CultureInfo.InvariantCulture);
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

            float tempValue;
            // NumberStyles.Any accepts a sign, an exponent, surrounding spaces and ',' as
            // thousands separator: "1,000.5" parses as 1000.5, and "1,5" parses as 15.
            if (!float.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as float.");
            }

            // Always four bytes, matching what ConvertToString reads.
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
            get { return "Float"; }
        }
        #endregion
    }
}
