/*
 * Handles IPv4 addresses stored as raw bytes with the last octet first. Byte arrays pass through
 * unchanged, and only the text conversions reorder them. ToString reverses the bytes into dotted
 * decimal, and ToValue(string) accepts either dotted decimal or an eight-digit hex number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public class DataObjectValueConverterIpv4 : IDataObjectValueConverter<byte[]>
    {
        #region Instance sealing

        private static DataObjectValueConverterIpv4 _instance;

        public static DataObjectValueConverterIpv4 Instance => _instance ?? (_instance = new DataObjectValueConverterIpv4());
        private DataObjectValueConverterIpv4() { }

        #endregion


        #region interface implementations

        public byte[] ToByteArray(byte[] value)
        {
            return value;
        }

        public byte[] ToValue(byte[] bytes)
        {
            return bytes;
        }

        public string ToString(byte[] value)
        {


            if (value == null)
                return null;

            if (value.Length < 4)
                Array.Resize(ref value, 4);

            var reversed = value.ToArray();
            Array.Reverse(reversed);

            return string.Join(".", reversed);
        }

        public byte[] ToValue(string valueString)
        {
            if (valueString == null)
                return null;

            if (IsHexNumber(valueString))
                return BitConverter.GetBytes(uint.Parse(valueString, System.Globalization.NumberStyles.AllowHexSpecifier));

            return GetAddressBytes(valueString).ToArray();
        }

        /// <summary>
        /// Stores the parts in reverse so the last dotted part lands at index 0. Text without
        /// exactly four parts yields four zero bytes, while a part that is not a number from 0 to
        /// 255 makes byte.Parse throw.
        /// </summary>
        private static IEnumerable<byte> GetAddressBytes(string value)
        {
            var retVal = new byte[4];
            var ipBytes = value.Split('.');


            if (ipBytes.Length != 4)
                return retVal;

            for (var i = 0; i < ipBytes.Length; i++)
                retVal[i] = byte.Parse(ipBytes[ipBytes.Length - (i + 1)]);

            return retVal;
        }

        private static bool IsHexNumber(string value)
        {
            var regEx = new Regex("^[0-9a-fA-F]{8}$");

            return regEx.Match(value).Success;
        }

        #endregion
    }
}
