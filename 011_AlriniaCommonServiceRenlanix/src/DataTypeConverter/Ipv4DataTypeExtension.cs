using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Alrinia.Common.Service.Renlanix.DataTypeConverter
{
    using System.Text.RegularExpressions;

    /// <summary>
    ///     Provides the functions for convertation from and to Alrinia IPv4 values.
    /// </summary>
    public class Ipv4DataTypeExtension : DataTypeExtension
    {
        #region Constructor
        /// <summary>
        ///     Constructor.
        /// </summary>
        public Ipv4DataTypeExtension()
        {
            // Set only here; BinFileSize and ProtocolSize look up their size through this value.
            DataTypeRenlanix = DataTypeRenlanix.Ipv4;
        }
        /// <summary>
        ///     Converts a byte-array to its string representation.
        /// </summary>
        /// <param name="data">value to convert</param>
        /// <returns>the string containing the value</returns>
        public override string ConvertToString(byte[] data)
        {
            if (data == null)
            {
                // Unlike several other converters, null throws here instead of giving an empty
                // string.
                throw new ArgumentNullException(nameof(data));
            }

            if (data.Length < 4)
            {
                Array.Resize(ref data, 4);
            }

            var temp = data.Reverse().ToArray();
            return string.Format("{0}.{1}.{2}.{3}", temp[0], temp[1], temp[2], temp[3]);
        }

        /// <summary>
        ///     Converts a string to its byte-array representation used for Renlanix.
        /// </summary>
        /// <param name="value">value to convert</param>
        /// <returns>the byte-array containing the value</returns>
        public override byte[] ConvertToByteArray(string value)
        {
            return DataFromIpAddress(value);
        }

        /// <summary>
        ///     Get the data from an IP address that is either hexadecimal or in series format
        /// </summary>
        /// <param name="value">the IP address</param>
        /// <returns>the data as byte-array</returns>
        private static byte[] DataFromIpAddress(string value)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            return IsHexNumber(value) ? BitConverter.GetBytes(uint.Parse(value, NumberStyles.AllowHexSpecifier)) : GetAddressBytes(value).ToArray();
        }

        /// <summary>
        ///     Retrieve the address bytes for a decimal value
        /// </summary>
        /// <param name="value">a string in decimal format like '10.10.0.0'</param>
        /// <returns>the set of address bytes</returns>
        private static IEnumerable<byte> GetAddressBytes(string value)
        {
            var result = new byte[4];
            // A lone "0" gives four zero bytes without needing four parts.
            if (value != "0")
            {
                //Split in bytes and do spooky service-consistancy-reversion-logic.
                var valSet = value.Split('.');
                // Anything other than four dot-separated parts throws.
                if (valSet.Length != 4)
                {
                    throw new ArgumentException("invalid argument " + value + " in IpValueConverter:GetAddressBytes()");
                }

                for (var i = 0; i < valSet.Length; i++)
                {
                    result[i] = byte.Parse(valSet[valSet.Length - (i + 1)]);
                }
            }

            return result;
        }

        /// <summary>
        ///     Check whether a string value is intended to be a hex value by
        ///     a regular expression match
        /// </summary>
        /// <param name="value">the value</param>
        /// <returns>whether the string value is a hex value</returns>
        private static bool IsHexNumber(string value)
        {
            // An eight-character string without dots is taken as hex, even when it is all decimal
            // digits like "10000000".
            var expression = new Regex("^[0-9a-fA-F]{8}$");
            return expression.Match(value).Success;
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
            get { return "IPV4"; }
        }
        #endregion
    }
}
