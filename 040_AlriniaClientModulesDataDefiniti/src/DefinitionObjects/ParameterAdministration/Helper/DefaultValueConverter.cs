/*
 * Converts parameter default values, given as strings, into the byte layout of a numeric data type
 * code. DefaultValueToByteArray matches the type against DataTypeHelper predicates and hands the
 * string to one private parser per family: integers and floats through BitConverter in machine
 * byte order, text and octet strings into zero-padded fixed buffers, and IPv4 addresses. GetValue
 * reuses that dispatch to fold a default into one uint. The class holds no state, so calls are
 * independent.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ParameterAdministration.Helper
{    
    public static class DefaultValueConverter
    {
        /// <summary>
        /// Checks run top to bottom and the first match wins; a type matching none throws
        /// UnknownDataTypeException. Parse errors such as FormatException or OverflowException from
        /// the parsers reach the caller unchanged.
        /// </summary>
        public static byte[] DefaultValueToByteArray(ushort type, string value)
        {     
            if (DataTypeHelper.IsU8(type))
            {
                return ToU8(value);
            }

            if (DataTypeHelper.IsI16(type))
            {
                return ToI16(value);
            }

            if (DataTypeHelper.IsU16(type) || DataTypeHelper.IsMmss01(type))
            {
                return ToU16(value);
            }

            if (DataTypeHelper.IsI32(type))
            {
                return ToI32(value);
            }

            if (DataTypeHelper.IsU32(type) || DataTypeHelper.IsDrvCmd4(type))
            {
                return ToU32(value);
            }

	    if (DataTypeHelper.IsFloat(type))
            {
                return ToFloat(value);    
            }

            if (DataTypeHelper.IsS10(type))
            {
                // The buffer length comes from the enum's declared size, and ToNByteArray keeps
                // the last two bytes of it zero.
                return ToNByteArray(value, (int)DataTypeRenlanix.S10.GetDataTypeSize());
            }

            if (DataTypeHelper.IsS20(type))
            {
                return ToNByteArray(value, (int)DataTypeRenlanix.S20.GetDataTypeSize());
            }

            if (DataTypeHelper.IsS30(type))
            {
                return ToNByteArray(value, (int)DataTypeRenlanix.S30.GetDataTypeSize());
            }

            if (DataTypeHelper.IsS40(type))
            {
                return ToNByteArray(value, (int)DataTypeRenlanix.S40.GetDataTypeSize());
            }

            // Booleans are stored as four-byte unsigned integers, so the string must be numeric,
            // such as "0" or "1", not "true".
            if (DataTypeHelper.IsBoolean(type))
            {
                return ToU32(value);
            }

            if (DataTypeHelper.IsOs4(type))
            {
                return OctetToByteArray(value, 4);
            }

            if (DataTypeHelper.IsOs8(type))
            {
                return OctetToByteArray(value, 8);
            }

            if (DataTypeHelper.IsOs16(type))
            {
                return OctetToByteArray(value, 16);
            }

            if (DataTypeHelper.IsOs24(type))
            {
                return OctetToByteArray(value, 24);
            }

            if (DataTypeHelper.IsOs32(type))
            {
                return OctetToByteArray(value, 32);
            }

            if (DataTypeHelper.IsOs48(type))
            {
                return OctetToByteArray(value, 48);
            }

            if (DataTypeHelper.IsOs64(type))
            {
                return OctetToByteArray(value, 64);
            }
            
            if (DataTypeHelper.IsOs128(type))
            {
                return OctetToByteArray(value, 128);
            }

            if (DataTypeHelper.IsBs16(type))
            {
                return ToU16(value);
            }

            if (DataTypeHelper.IsBs32(type))
            {
                return ToU32(value);
            }

            if (DataTypeHelper.IsBs64(type))
            {
                return ToU64(value);
            }

	    if (DataTypeHelper.IsIpv4(type))
            {
                return ToIpv4(value);
            }

            throw new UnknownDataTypeException("Unknown data type: " + type.ToString());
        }

		/// <summary>
		/// Folds a default into a 32-bit value, either by numeric parse or by reading the first
		/// four converted bytes.
		/// </summary>
		public static uint GetValue(ushort type, string value)
	    {
		    // Types flagged as long defaults return 0; their content is only available from
		    // DefaultValueToByteArray.
		    if (DataTypeHelper.IsLongDefaultValue(type))
		    {
			    return 0;
		    }

		    if (DataTypeHelper.IsFloat(type) || DataTypeHelper.IsIpv4(type) || DataTypeHelper.IsOs4(type))
		    {
			    // Float, IPv4 and four-byte octet strings take their raw byte pattern as the
			    // uint, not a numeric conversion.
			    return BitConverter.ToUInt32(DefaultValueToByteArray(type, value), 0);
		    }

		    // The long result is cast without a range check in the default unchecked context, so
		    // "-1" becomes 4294967295 instead of failing.
		    return (uint)long.Parse(value);
	    }

		private static byte[] ToIpv4(string value)
        {
            if (IsHexNumber(value))
            {
                return BitConverter.GetBytes(UInt32.Parse(value, NumberStyles.AllowHexSpecifier));
            }

            var address = IPAddress.Parse(value).GetAddressBytes();
            Array.Reverse(address);
            return address.ToArray();
        }

        private static bool IsHexNumber(string value)
        {
            Regex regex = new Regex("^[0-9a-fA-F]{8}$");
            return regex.Match(value).Success;
        }

        private static byte[] ToFloat(string defaultValue)
        {
            // German culture treats '.' as a group separator, so "1.5" would parse as 15 unless
            // turned into "1,5" first.
            if (defaultValue.Contains("."))
            {
                defaultValue = defaultValue.Replace(".", ",");
            }

            return BitConverter.GetBytes(Single.Parse(defaultValue, CultureInfo.GetCultureInfo("de-DE")));
        }

        private static byte[] ToI8(string defValue)
        {
            var valueByteArray = BitConverter.GetBytes((Int16) SByte.Parse(defValue));
            return new[] {valueByteArray[0]};
        }

        private static byte[] ToU8(string defValue)
        {
            var value = Byte.Parse(defValue);
            return new[] { value };
        }

        private static byte[] ToI16(string defValue)
        {
            return BitConverter.GetBytes(Int16.Parse(defValue));
        }

        private static byte[] ToU16(string defValue)
        {
            return BitConverter.GetBytes(UInt16.Parse(defValue));
        }

        private static byte[] ToI32(string defValue)
        {
            return BitConverter.GetBytes(Int32.Parse(defValue));
        }

        private static byte[] ToU32(string defValue)
        {
            return BitConverter.GetBytes(UInt32.Parse(defValue));
        }

        private static byte[] ToU64(string defValue)
        {
            return BitConverter.GetBytes(UInt64.Parse(defValue));
        }
        
        private static byte[] ToNByteArray(string defValue, int size)
        {
            var value = new byte[size];
            var tempVal = Encoding.ASCII.GetBytes(defValue.ToCharArray());

            var valLength = tempVal.Length;
            // At most size minus two bytes of text are copied; with size 10, "ABCDEFGHIJ" keeps
            // "ABCDEFGH" and the final two bytes remain zero.
            if (valLength > (size - 2))
            {
                valLength = (size - 2);
            }
            Array.Copy(tempVal, value, valLength);
            return value;
        }

        private static byte[] OctetToByteArray(string defValue, int size)
        {
            var value = new byte[size];
            var length = defValue.Length;
            var charArray = defValue.ToCharArray();

            // Each character is stored as its low byte, with no hex decoding; "AB" into size 4
            // gives 41 42 00 00, and characters past size are dropped.
            for (int i = 0; i < size; i++)
            {           
                if (i >= length) break;
                value[i] = (byte)charArray[i];
            }

            return value;            
        }
    }
}
