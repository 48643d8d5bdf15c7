/*
 * Formats uint values as 0x-prefixed lowercase hex text and parses hex text back, capped at the
 * eight digits a uint holds. ConvertToHexString can pad to a digit count derived from a bit width
 * by GetMaxHexDigits. ConvertToValue accepts text with or without the prefix.
 */
using System;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter
{
    public static class HexStringConverter
    {
        public const int MAX_HEX_DIGITS_OF_UINT = 8;

        public static string ConvertToHexString(uint? value, uint? maxHexDigits = null)
        {
            if (value == null) return "";

            return ConvertToHexStringInternal(value.Value, maxHexDigits);
        }

        /// <summary>
        /// Supported formats:<br/>
        /// string representations of uint? without prefix or<br/>
        /// with '0x' or '0X' prefix
        /// </summary>
        /// <param name="hexString"></param>
        /// <remarks>cannot be decimal (although [3-9] could be used, but then 0xC4 wouldn't be recognized)</remarks>
        public static uint? ConvertToValue(string hexString)
        {
            // Empty or blank input parses as 0, not null; only text that Convert.ToUInt32 rejects
            // yields null.
            if (string.IsNullOrWhiteSpace(hexString)) return 0;

            if (hexString.ToLower().StartsWith("0x"))
            {
                hexString = hexString.Substring(2, hexString.Length - 2);
            }

            // Only the last eight digits are kept, so "0000000001F" becomes "0000001F", which is
            // 31.
            if (hexString.Length > MAX_HEX_DIGITS_OF_UINT)
            {
                // remove leading '0' or '00' strings
                hexString = hexString.Substring(hexString.Length - MAX_HEX_DIGITS_OF_UINT, MAX_HEX_DIGITS_OF_UINT);
            }

            try
            {
                return Convert.ToUInt32(hexString, 16);
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static uint GetMaxHexDigits(uint maxBitCount)
        {
            // Rounds a bit count up to whole hex digits: (16-1)/4+1 gives 4 digits, and (17-1)/4+1
            // gives 5.
            return (maxBitCount - 1) / 4 + 1;
        }

        public static bool IsHexString(string input)
        {
			//see https://stackoverflow.com/questions/8430203/regex-for-hexadecimal-and-octal-and-decimal-numbers#10986643
            return Regex.IsMatch(input, @"\A\b[0-9a-fA-F]+\b\Z");
        }

        /// <summary>
        /// Format: 0x1234
        /// </summary>
        private static string ConvertToHexStringInternal(long value, uint? maxHexDigits = null)
        {
            // Digit counts above eight are cut to eight. With no count there is no padding, so 31
            // gives 0x1f, while a count of 4 gives 0x001f.
            if (maxHexDigits > MAX_HEX_DIGITS_OF_UINT) maxHexDigits = MAX_HEX_DIGITS_OF_UINT;

            if (maxHexDigits == null)
            {
                return $"0x{value:x}";
            }

            return "0x" + value.ToString($"x{maxHexDigits}");
        }
    }
}
