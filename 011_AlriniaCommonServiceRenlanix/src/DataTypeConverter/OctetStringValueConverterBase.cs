using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    /// <summary>
    ///     Base class that handles commonly used methods for all Os data types.
    /// </summary>
    public abstract class OctetStringValueConverterBase : DataTypeExtension
    {
        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="data">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] data)
        {
            // Null or empty input gives an empty string.
            if (data == null || data.Length < 1)
            {
                return string.Empty;
            }

            var returnValue = new StringBuilder();
            // Bytes are written last first, as two uppercase hex digits each: {0x34,0x12} gives
            // "1234". The output never has colons.
            foreach (var character in data.Reverse())
            {
                returnValue.Append(string.Format("{0:X2}", character));
            }
            return returnValue.ToString();
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>the byte-array containing the value</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            // The expected byte count is the type's BinFileSize, and the input is fitted to
            // exactly that length.
            return DataFromOctetString(value, (int)BinFileSize);
        }

        /// <summary>
        ///     Get the data from a user input value of octet string format
        /// </summary>
        /// <param name="octetString">the user input string value</param>
        /// <param name="length">the length in bytes</param>
        /// <returns>the byte-array that contains the value</returns>
        private static byte[] DataFromOctetString(string octetString, int length)
        {
            if (octetString == null)
            {
                throw new ArgumentNullException(nameof(octetString));
            }

            // Colons are only separators, so "12:34" and "1234" give the same bytes.
            octetString = octetString.Replace(":", "");
            // An odd digit count goes a separate way: uint.Parse reads the text as one hex
            // number, so "123" becomes 0x123. More than eight digits or a non-hex character throw.
            if (octetString.Length % 2 == 1)
            {
                // Convert the numeric hex string into an unsigned integer and stuff it into a temporary 
                // byte array. This is because BitConverter only works on well known byte lengths and the
                // given length may or may not be different 
                var data = BitConverter.GetBytes(uint.Parse(octetString, NumberStyles.HexNumber));

                // Fill up the final data list with the given data bytes but NOT more bytes than requested
                // by the length
                var temp = new List<byte>();
                for (var i = 0; i < length; i++)
                {
                    // Bytes past the uint's four are zero, and bytes past length are dropped: with
                    // length 2, "123" gives {0x23,0x01} on a little-endian host.
                    temp.Add(i < data.Length ? data[i] : (byte)0x00);
                }

                return temp.ToArray();
            }

            //Else do as if it was an ip.
            var result = new List<byte>();
            //Justify length
            if (octetString.Length < length * 2)
            {
                // Short even input is padded with '0' on the right, and after the reversal below
                // those zeros become the low-order bytes: with length 2, "12" gives {0x00,0x12}.
                // Empty input gives all zero bytes.
                octetString = octetString.PadRight(length * 2, '0');
            }

            // Only input longer than twice the length gets here, and it throws.
            if (octetString.Length != length * 2)
            {
                throw new FormatException(string.Format("Wrong length of octetString {0}: Expected: {1}", octetString.Length, (length * 2)));
            }

            for (var i = 0; i < length * 2; i += 2)
            {
                // Convert.ToByte with base 16 throws FormatException on a pair that is not hex.
                result.Add(Convert.ToByte(octetString.Substring(i, 2), 16));
            }

            //Reverse the byte order.
            result.Reverse();

            return result.ToArray();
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
        /// Gives twice arraySize '0' characters, e.g. 3 gives "000000". Zero gives an empty string.
        /// </summary>
        protected string GetUiDefaultValue(uint arraySize)
        {
            var emptyByteTable = new byte[arraySize];
            return ConvertToString(emptyByteTable);
        }
    }
}
