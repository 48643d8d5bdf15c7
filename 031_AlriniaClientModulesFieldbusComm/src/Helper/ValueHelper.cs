/*
 * Converts between text forms (comma lists, number ranges, dash-separated hex dumps, "0x" numbers)
 * and raw byte buffers. ToStringList and ToIntList parse lists, ToIntArray and ToByteArray build
 * on them, and ToInt does scalar parsing with hex detection and optional clamping. GetArray
 * encodes a value into a sized array in a chosen byte order, and GetString decodes it with the
 * same size and order. All members are static and keep no state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    public static class ValueHelper
    {
        #region - - - - - - Statics - - - - - -

        /// <summary>
        /// Matches every character outside the allowed set; GetString removes each match. Inside
        /// the class, '%-&lt;' is a range covering the characters from '%' to '&lt;'.
        /// </summary>
        private const string InvalidCharactersGroup = @"[^a-zA-Z0-9!?.:,;("")/+*&%-<>='_ ]";
        private const string ZeroCharacter = "\0";

        /// <summary>
        /// Items that start with a digit are read as a number or a 'start-end' range and expanded;
        /// other items are kept as text with one leading apostrophe removed. For example, "1-3,
        /// 'ab, x" gives ["1","2","3","ab","x"]. A bad number or a reversed range stops parsing and
        /// returns what was collected so far, so later items are lost.
        /// </summary>
        public static List<string> ToStringList(string mask, char limiter = ',')
        {
            var list = new List<string>();
            if (string.IsNullOrEmpty(mask))
            {
                return list;
            }
            var stringlist = mask.Split(limiter);
            foreach (var s in stringlist)
            {
                var isNumberList = false;
                var numberStart = 0;

                var value = s.Trim();
                if (!string.IsNullOrEmpty(value))
                {
                    if (char.IsNumber(value,0))
                    {
                        isNumberList = true;
                    }
                    else if (value.StartsWith("'"))
                    {
                        value = value.Substring(1);
                    }

                    if (isNumberList)
                    {
                        var indexes = value.Split('-');
                        if (!int.TryParse(indexes[0], out numberStart))
                        {
                            return list;
                        }
                        list.Add(numberStart.ToString());
                        if (indexes.Length >= 2)
                        {
                            if (!int.TryParse(indexes[1], out var numberEnd))
                            {
                                return list;
                            }
                            // For "5-3", 5 has already been added when this returns.
                            if (numberEnd < numberStart)
                            {
                                return list;
                            }
                            for (int i = numberStart + 1; i <= numberEnd; i++)
                            {
                                list.Add(i.ToString());
                            }
                        }
                    }
                    else
                    {
                        list.Add(value);
                    }
                }
            }
            return list;
        }

        /// <summary>
        /// Uses ToIntList's hex guess and keeps only the low 8 bits of each value: "0A-FF" gives
        /// {0x0A, 0xFF}, while "300,1" gives {44, 1}.
        /// </summary>
        public static byte[] ToByteArray(string values)
        {
            var list = ToIntList(values);
            var result = new byte[list.Count];
            var index = 0;
            foreach (var i in list)
            {
                result[index++] = (byte)(i & 0xff);
            }

            return result;
        }

        /// <summary>
        /// An item that fails to parse becomes 0, because int.TryParse sets its out value to 0 on
        /// failure; "1-3,x" yields {1, 2, 3, 0}.
        /// </summary>
        public static int[] ToIntArray(string values)
        {
            var list = ToStringList(values);
            var result = new int[list.Count];

            for (var i = 0; i < list.Count; i++)
            {
                int.TryParse(list[i], out var value);
                result[i] = value;
            }
            return result;
        }


        public static List<int> ToIntList(string values, bool forceHex = false)
        {
            List<int> list = new List<int>();

            if (string.IsNullOrEmpty(values))
            {
                return list;
            }

            // A dash with no comma and not at the start marks a hex dump, so "0A-1B-FF" gives 10,
            // 27, 255. Both separators split the text, so '-' never expands a range here and "-5"
            // yields 5.
            bool hex = forceHex || (values.Contains('-') && !values.StartsWith("-") && !values.Contains(','));
            var parts = values.Split('-', ',');
            for (var i = 0; i < parts.Length; i++)
            {
                if (string.IsNullOrEmpty(parts[i]))
                    continue;
                var value = ToInt(parts[i], 0, hex);
                list.Add(value);
            }
            return list;
        }

        /// <summary>
        /// Only UInt16 is read as a 2-byte integer at offset in the given order; every other type
        /// is decoded as text.
        /// </summary>
        public static string ToString(Type dataType, byte[] data, int offset = 0, int len = 0, bool isMsb = true)
        {
            if (Type.GetTypeCode(dataType) == TypeCode.UInt16)
            {
                return ToInt(data, offset, 2, isMsb).ToString();
            }

            return ToString(data, offset, len);
        }

        public static string ToString(byte[] data, int offset = 0, int len = 0)
        {
            if (data == null)
            {
                return string.Empty;
            }

            // A len of 0 means the whole array, so with a nonzero offset the bounds check fails
            // and an empty string is returned.
            if (len <= 0)
            {
                len = data.Length;
            }

            if (len > data.Length)
            {
                len = data.Length;
            }

            if (data.Length < (offset + len))
            {
                return string.Empty;
            }

            // Stops at the first zero byte, and overwrites every earlier byte below 32 with a
            // space in the caller's own array.
            for (int i = 0; i < len; i++)
            {
                if (data[offset + i] == 0)
                {
                    len = i;
                    break;
                }

                if (data[offset + i] < 32)
                {
                    data[offset + i] = 32;
                }
            }

            return Encoding.Default.GetString(data, offset, len);
        }

        /// <summary>
        /// Ints pass through. Strings are trimmed, with "0x" or forceHex selecting hex and decimal
        /// otherwise, and other types go through Convert.ToInt32. On any failure, defaultValue
        /// remains, and " 0x1F " gives 31.
        /// </summary>
        public static int ToInt(object value, int defaultValue = 0, bool forceHex = false, int min = 0, int max = 0)
        {
            int intValue = defaultValue;
            if (value is int)
            {
                intValue = (int) value;
            }
            else if (value is string)
            {
                var valueStr = ((string)value).Trim();
                bool result;
                int value2;
                if (valueStr.StartsWith("0x"))
                {
                    result = int.TryParse(valueStr.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value2);
                }
                else if (forceHex)
                {
                    result = int.TryParse(valueStr, NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value2);
                }
                else
                {
                    result = int.TryParse(valueStr, out value2);
                }

                if (result)
                {
                    intValue = value2;
                }
            }
            else
            {
                try
                {
                    intValue = Convert.ToInt32(value);
                }
                catch (Exception)
                {
                    //Ignore
                }
            }

            // Clamps only when min or max is nonzero; with min 1 and max 10, 15 becomes 10 and -3
            // becomes 1.
            if (min != 0 || max != 0)
            {
                if (intValue < min)
                {
                    intValue = min;
                }
                else if (intValue > max)
                {
                    intValue = max;
                }
            }

            return intValue;
        }


        /// <summary>
        /// Shifts each byte in from the left, so {0x12, 0x34} gives 4660 with isMsb and 13330
        /// without. A length of 0 means the whole array, and null data or a range past the end
        /// returns errorValue.
        /// </summary>
        public static int ToInt(byte[] data, int offset = 0, int length = 0, bool isMsb = true,
            int errorValue = 0)
        {
            var value = 0;

            if (data == null)
            {
                return errorValue;
            }

            if (length == 0)
            {
                length = data.Length;
            }

            if (length > data.Length)
            {
                length = data.Length;
            }

            if (data.Length < (offset + length))
            {
                return errorValue;
            }

            if (isMsb)
            {
                for (int i = 0; i < length; i++)
                {
                    value = (value << 8) + data[offset + i];
                }
            }
            else
            {
                for (int i = length - 1; i >= 0; i--)
                {
                    value = (value << 8) + data[offset + i];
                }
            }

            return value;
        }

        /// <summary>
        /// "ai_12_x" gives "AI" and 12; with fewer than two parts or an unparsable id, the outputs
        /// stay empty and 0.
        /// </summary>
        public static void SplitIdentifier(string identifier, out string doType, out short id)
        {
            doType = string.Empty;
            id = 0;

            if (string.IsNullOrEmpty(identifier))
            {
                return;
            }

            var parts = identifier.Split('_');
            if (parts.Length < 2)
            {
                return;
            }

            doType = parts[0].ToUpper();
            short.TryParse(parts[1], out id);
        }

        /// <summary>
        /// A null destination becomes a fresh copy and counts as a change. Otherwise only the
        /// overlapping length is compared and copied, and destination keeps its length. A null
        /// source returns false.
        /// </summary>
        public static bool UpdateArrayIfChanged(byte[] source, ref byte[] destination)
        {
            if (source == null)
            {
                return false;
            }

            if (destination == null)
            {
                destination = new byte[source.Length];
                Array.Copy(source, destination, source.Length);
                return true;
            }

            var changed = false;
            for (var i = 0; i < source.Length && i < destination.Length; i++)
            {
                if (source[i] != destination[i])
                {
                    changed = true;
                    destination[i] = source[i];
                }
            }

            return changed;
        }

        /// <summary>
        /// The value must be non-null because GetType is called on it. Strings give ASCII bytes
        /// with no byte swap, a byte is widened to a 2-byte short, and unlisted types give an empty
        /// array.
        /// </summary>
        public static byte[] GetArray(object value, bool bigEndian = true)
        {
            var retValue = Array.Empty<byte>();
            var type = value.GetType();

            if (type == typeof(string))
            {
                return Encoding.ASCII.GetBytes((string)value);
            }

            if (type == typeof(int))
            {
                retValue = BitConverter.GetBytes((int)value);
            }
            else if (type == typeof(uint))
            {
                retValue = BitConverter.GetBytes((uint)value);
            }
            else if (type == typeof(short))
            {
                retValue = BitConverter.GetBytes((short)value);
            }
            else if (type == typeof(ushort))
            {
                retValue = BitConverter.GetBytes((ushort)value);
            }
            else if (type == typeof(char))
            {
                retValue = BitConverter.GetBytes((char)value);
            }
            else if (type == typeof(byte))
            {
                retValue = BitConverter.GetBytes((short)((byte)value));
            }
            else if (type == typeof(long))
            {
                retValue = BitConverter.GetBytes((long)value);
            }
            else if (type == typeof(ulong))
            {
                retValue = BitConverter.GetBytes((ulong)value);
            }

            // BitConverter uses machine order, so the bytes are reversed only when it differs from
            // the requested order; int 1, big-endian, on a little-endian machine gives {0, 0, 0,
            // 1}.
            if ((bigEndian && BitConverter.IsLittleEndian) ||
                (!bigEndian && !BitConverter.IsLittleEndian))
            {
                retValue = retValue.Reverse().ToArray();
            }

            return retValue;
        }

        /// <summary>
        /// Converts from a value to an array.
        /// Size might be negative to force signed mode.
        /// </summary>
        /// <param name="value"></param>
        /// <param name="size"></param>
        /// <param name="isString"></param>
        /// <param name="bigEndian"></param>
        /// <returns></returns>
        public static byte[] GetArray(string value, int size, bool isString = false, bool bigEndian = true)
        {
            var isSigned = size < 0;
            size = Math.Abs(size);

            if (size == 0)
            {
                return Array.Empty<byte>();
            }

            var data = new byte[size];

            // Copies the ASCII bytes into a zero-filled buffer of exactly size bytes, truncating
            // longer text: "AB" with size 4 gives {0x41, 0x42, 0, 0}.
            if (isString)
            {
                var sourceData = GetArray(value, bigEndian);

                var len = size > sourceData.Length ? sourceData.Length : size;
                Array.Copy(sourceData, data, len);

                return data;
            }

            // Rewrites hex as decimal text, which must still fit the chosen type: "0x10" with size
            // 2 becomes 16, which is {0x00, 0x10} big-endian.
            if (value.StartsWith("0x"))
            {
                if (!ulong.TryParse(value.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out var hexvalue))
                {
                    return Array.Empty<byte>();
                }
                value = hexvalue.ToString();
            }

            if (isSigned)
            {
                // Only sizes 2, 4 and 8 are encoded; any other size, or a value that does not
                // parse, ends in an empty array.
                switch (size)
                {
                    case 2:
                        if (short.TryParse(value, out var value16S))
                        {
                            return GetArray(value16S, bigEndian);
                        }

                        break;
                    case 4:
                        if (int.TryParse(value, out var value32S))
                        {
                            return GetArray(value32S, bigEndian);
                        }
                        break;
                    case 8:
                        if (long.TryParse(value, out var value64S))
                        {
                            return GetArray(value64S, bigEndian);
                        }
                        break;
                }
            }
            else
            {
                switch (size)
                {
                    case 2:
                        if (ushort.TryParse(value, out var value16))
                        {
                            return GetArray(value16, bigEndian);
                        }

                        break;
                    case 4:
                        if (uint.TryParse(value, out var value32))
                        {
                            return GetArray(value32, bigEndian);
                        }

                        break;
                    case 8:
                        if (ulong.TryParse(value, out var value64))
                        {
                            return GetArray(value64, bigEndian);
                        }
                        break;
                }
            }

            // Problem:
            return Array.Empty<byte>();
        }

        public static string GetString(byte[] rawData, int size, bool isString = false, bool bigEndian = true)
        {
            if (rawData == null || rawData.Length == 0 || size == 0)
            {
                return "";
            }

            var isSigned = size < 0;
            size = Math.Abs(size);

            // Numeric sizes are capped at 8, and shorter input is zero-padded at the end before
            // any byte swap.
            if (size > 8 && !isString)
            {
                size = 8;
            }

            var len = size > rawData.Length ? rawData.Length : size;
            var data = new byte[size];

            Array.Copy(rawData, data, len);

            if (isString)
            {
                var value = Encoding.UTF8.GetString(data, 0, len);
                value = value.Replace(ZeroCharacter, string.Empty);

                Regex rgx = new Regex(InvalidCharactersGroup);
                value = rgx.Replace(value, string.Empty);
                return value;
            }
            // Big-endian {0x01, 0x02} with size 2 is reversed to {0x02, 0x01} on a little-endian
            // machine and reads as 258.
            if ((bigEndian && BitConverter.IsLittleEndian) ||
                (!bigEndian && !BitConverter.IsLittleEndian))
            {
                data = data.Reverse().ToArray();
            }

            // Sizes 3, 5, 6 and 7 fall through to an empty string.
            if (isSigned)
            {
                switch (size)
                {
                    case 1:
                        return data[0].ToString();
                    case 2:
                        return BitConverter.ToInt16(data, 0).ToString();
                    case 4:
                        return BitConverter.ToInt32(data, 0).ToString();
                    case 8:
                        return BitConverter.ToInt64(data, 0).ToString();
                }
            }
            else
            {
                switch (size)
                {
                    case 1:
                        return data[0].ToString();
                    case 2:
                        return BitConverter.ToUInt16(data, 0).ToString();
                    case 4:
                        return BitConverter.ToUInt32(data, 0).ToString();
                    case 8:
                        return BitConverter.ToUInt64(data, 0).ToString();
                }
            }

            //Problem:
            return "";
        }
        #endregion
    }
}
