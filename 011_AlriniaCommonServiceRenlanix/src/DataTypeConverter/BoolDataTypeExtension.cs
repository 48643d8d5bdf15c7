using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia bool values.
    /// </summary>
    public class BoolDataTypeExtension : DataTypeExtension
    {
        /// <summary>
        ///     Constructor.
        /// </summary>
        public BoolDataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value,
            // so both sizes follow the Bool type.
            DataTypeRenlanix = DataTypeRenlanix.Bool;
        }
        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="rawValue">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] rawValue)
        {
            // A missing value shows as an empty string rather than throwing.
            if (rawValue == null)
            {
                return string.Empty;
            }

            // Only 2- and 4-byte values are accepted. Any other length, including zero, throws.
            if (rawValue.Length != 2 && rawValue.Length != 4)
            {
                throw new InvalidOperationException(string.Format("Bool datatype: Invalid byte array length of {0}.", rawValue.Length));
            }

            //Comes from device as 4-Byte array.
            if (rawValue.Length == 4)
            {
                // Array.Resize copies into a new array, so the caller's buffer keeps its four
                // bytes. Only the first two are read: {0x01,0x00,0x00,0x00} gives "1" on a
                // little-endian host.
                Array.Resize(ref rawValue, 2);
            }

            return BitConverter.ToUInt16(rawValue, 0).ToString(CultureInfo.InvariantCulture);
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
            // Any value from 0 to 65535 is accepted, not just 0 and 1. Parsing uses the current
            // culture.
            if (!ushort.TryParse(value, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as Bool/UInt16.");
            }

            // Always two bytes in the host's byte order, even when the value was read from four.
            return BitConverter.GetBytes(tempValue);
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
            get { return "Bool"; }
        }
    }
}
