/*
 * Gives the multiplier for each ScaleFactorType and the number of decimal places it implies.
 * Unknown enum values throw.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums
{
    public static class ScaleFactorExtensions
    {
        /// <summary>
        /// Always equals ten to the minus GetDecimalCount. For example, Hundredth gives 0.01 and 2.
        /// Adding a member means updating both switches together.
        /// </summary>
        public static decimal GetScaleFactorValue(this ScaleFactorType scaleFactor)
        {
            return scaleFactor switch
            {
                ScaleFactorType.One => decimal.One,
                ScaleFactorType.Tenth => 0.1m,
                ScaleFactorType.Hundredth => 0.01m,
                ScaleFactorType.Thousandth => 0.001m,
                _ => throw new ArgumentOutOfRangeException(nameof(scaleFactor), scaleFactor, null)
            };
        }

        public static int GetDecimalCount(this ScaleFactorType scaleFactor)
        {
            return scaleFactor switch
            {
                ScaleFactorType.One => 0,
                ScaleFactorType.Tenth => 1,
                ScaleFactorType.Hundredth => 2,
                ScaleFactorType.Thousandth => 3,
                _ => throw new ArgumentOutOfRangeException(nameof(scaleFactor), scaleFactor, null)
            };
        }
    }
}
