using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Extensions
{
    public static class IntegerExtensions
    {
        /// <summary>
        /// Convert a ulong/usigned long int (64b) to a bool array (little endianness)
        /// </summary>
        public static bool[] ToBooleanArray(this ulong i, int length = 64)
        {
            // The string is written most significant bit first, so reversing it puts bit 0 at
            // index 0, e.g. 6 gives false, true, true, then padding.
            var tarray = Convert.ToString((long)i, 2)
              .Select(s => s.Equals('1'))
              .Reverse()
              .ToList();

            if (tarray.Count > length) throw new InvalidOperationException("Size exceeds expected length");

            while (tarray.Count < length) tarray.Add(false);


            return tarray.ToArray();
        }

        /// <summary>
        /// Convert an ulong/unsigned long int (64b) to a bool list (little endianness)
        /// </summary>
        public static List<bool> ToBooleanList(this ulong i, int length = 64)
        {
            return i.ToBooleanArray(length).ToList();
        }

        /// <summary>
        /// Convert an int/signed int (32b) to a bool array (little endianness)
        /// </summary>
        public static bool[] ToBooleanArray(this int i, int length = 16)
        {
            // A negative int gives its full 32-bit two's complement form, which is longer than the
            // default length of 16 and throws.
            var tarray = Convert.ToString(i, 2)
              .Select(s => s.Equals('1'))
              .Reverse()
              .ToList();

            if (tarray.Count > length) throw new InvalidOperationException("Size exceeds expected length");

            while (tarray.Count < length) tarray.Add(false);


            return tarray.ToArray();
        }

        /// <summary>
        /// Convert an uint/unsigned int (32b) to a bool array (little endianness)
        /// </summary>
        public static bool[] ToBooleanArray(this uint i, int length = 32)
        {
            var tarray = Convert.ToString(i, 2)
              .Select(s => s.Equals('1'))
              .Reverse()
              .ToList();
            if (tarray.Count > length) throw new InvalidOperationException("Size exceeds expected length");
            while (tarray.Count < length) tarray.Add(false);
            return tarray.ToArray();
        }

        /// <summary>
        /// Convert an uint/unsigned int (32b) to a bool list (little endianness)
        /// </summary>
        public static List<bool> ToBooleanList(this uint i, int length = 32)
        {
            return i.ToBooleanArray(length).ToList();
        }

        /// <summary>
        /// Convert an ushort/unsigned short (16b) to a bool array (little endianness)
        /// </summary>
        public static bool[] ToBooleanArray(this ushort i, int length = 16)
        {
            var tarray = Convert.ToString(i, 2)
              .Select(s => s.Equals('1'))
              .Reverse()
              .ToList();

            if (tarray.Count > length) throw new InvalidOperationException("Size exceeds expected length");

            while (tarray.Count < length) tarray.Add(false);


            return tarray.ToArray();
        }

        /// <summary>
        /// Convert an ushort/unsigned short (16b) to a bool list (little endianness)
        /// </summary>
        public static List<bool> ToBooleanList(this ushort i, int length = 16)
        {
            return i.ToBooleanArray(length).ToList();
        }

        /// <summary>
        /// Convert a byte/unsigned char (8b) to a bool/byte array (little endianness)
        /// </summary>
        public static bool[] ToBooleanArray(this byte i, int length = 8)
        {
            var tarray = Convert.ToString(i, 2)
              .Select(s => s.Equals('1'))
              .Reverse()
              .ToList();

            if (tarray.Count > length) throw new InvalidOperationException("Size exceeds expected length");

            while (tarray.Count < length) tarray.Add(false);


            return tarray.ToArray();
        }

        /// <summary>
        /// Convert a byte/unsigned char (8b) to a bool/byte list (little endianness)
        /// </summary>
        public static List<bool> ToBooleanList(this byte i, int length = 8)
        {
            return i.ToBooleanArray(length).ToList();
        }
    }
}
