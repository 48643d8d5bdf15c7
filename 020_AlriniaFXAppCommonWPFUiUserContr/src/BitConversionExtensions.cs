using System;
using System.Collections;
using System.Collections.Generic;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls
{
    /// <summary>
    /// Turns bit lists (index 0 = least significant bit, as ToBooleanArray gives them) back into
    /// numbers.
    /// </summary>
    public static class BitConversionExtensions
    {
        /// <summary>
        /// At most 32 bits; bit i set adds 2^i.
        /// </summary>
        public static uint ToUInt32Value(this IList<bool> bits)
        {
            if (bits.Count > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            uint result = 0;
            for (var i = 0; i < bits.Count; i++)
            {
                if (bits[i])
                    result |= 1u << i;
            }

            return result;
        }

        /// <summary>
        /// At most 16 bits; bit i set adds 2^i.
        /// </summary>
        public static ushort ToUInt16Value(this IList<bool> bits)
        {
            if (bits.Count > 16)
                throw new ArgumentException("Argument length shall be at most 16 bits.");

            return (ushort)bits.ToUInt32Value();
        }

        /// <summary>
        /// At most 32 bits; a set bit 31 gives a negative number.
        /// </summary>
        public static int ToInt32Value(this BitArray bitArray)
        {
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            var array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }
    }
}
