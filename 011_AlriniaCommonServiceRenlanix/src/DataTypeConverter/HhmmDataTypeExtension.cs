using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia HHmm values.
    /// </summary>
    public class HhmmDataTypeExtension : DataTypeExtension
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public HhmmDataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.Hhmm;
        }
        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="rawValue">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] rawValue)
        {
            // The raw unsigned number is returned as digits, e.g. {0x1E,0x00,0x00,0x00} gives "30"
            // on a little-endian host. Input must be non-null and at least four bytes long.
            return BitConverter.ToUInt32(rawValue, 0).ToString();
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

            uint tempValue;
            // Only plain unsigned integers are accepted. Text with a colon such as "01:30" fails
            // this parse and throws.
            if (!uint.TryParse(value, out tempValue))
            {
                throw new ArgumentException(value + " can not be parsed as HHmm/UInt32.");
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
            get { return "HH:mm"; }
        }
        #endregion
    }
}
