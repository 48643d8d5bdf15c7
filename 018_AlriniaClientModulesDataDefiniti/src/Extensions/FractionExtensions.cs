/*
 * Counts the digits after the decimal point of a float, double or decimal by formatting it as
 * invariant-culture text and measuring the part after '.'.
 */
using System;
using System.Globalization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Extensions
{
    public static class FractionExtensions
    {
        public static int GetDecimalCount(this float value)
        {
            // The '#' placeholders drop trailing zeros, so 2.50f gives "2.5" and a count of 1.
            return GetDecimalCount(value.ToString("0.########################################",
                CultureInfo.InvariantCulture).Split('.'));
        }

        public static int GetDecimalCount(this decimal value)
        {
            // Decimal text keeps its stored scale, so 2.50m gives "2.50" and a count of 2.
            return GetDecimalCount(value.ToString(CultureInfo.InvariantCulture).Split('.'));
        }

        public static int GetDecimalCount(this double value)
        {
            return GetDecimalCount(value.ToString("0.########################################",
                CultureInfo.InvariantCulture).Split('.'));
        }

        private static int GetDecimalCount(string[] valueSplit)
        {
            // Text without a '.', such as "3", yields 0.
            return valueSplit == null ? 1 : valueSplit.Length <= 1 ? 0 : valueSplit[1].Length;
        }
    }
}
