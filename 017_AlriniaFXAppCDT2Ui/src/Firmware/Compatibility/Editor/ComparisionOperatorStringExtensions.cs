/*
 * Maps each string comparison operator to the word shown in the editor. Most names repeat the
 * member name; Equal shows "Equals", and Invalid shows "INVALID" so it is visible.
 */
using System;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public static class ComparisionOperatorStringExtensions
    {
        public static string GetDisplayName(this ComparisonOperatorString comparisonOperator)
        {
            switch(comparisonOperator)
            {
                case ComparisonOperatorString.Invalid: return "INVALID";
                case ComparisonOperatorString.Equal: return "Equals";
                case ComparisonOperatorString.StartsWith: return "StartsWith";
                case ComparisonOperatorString.EndsWith: return "EndsWith";
                case ComparisonOperatorString.Contains: return "Contains";
                case ComparisonOperatorString.ConvertToInt: return "ConvertToInt";
                case ComparisonOperatorString.Substring: return "Substring";
                // An integer cast to the enum with no matching member throws
                // ArgumentOutOfRangeException.
                default: throw new ArgumentOutOfRangeException(nameof(comparisonOperator), comparisonOperator, null);
            }
        }
    }
}
