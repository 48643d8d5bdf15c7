/*
 * Maps each numeric comparison operator to the sign shown in the editor. GreaterEqual and
 * LessEqual use the single characters ≥ and ≤, which differ from the escape codes that
 * EscapeCharacters writes to the rule file.
 */
using System;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public static class ComparisionOperatorExtensions
    {
        public static string GetDisplaySign(this ComparisonOperatorNumeric comparisonOperatorNumeric)
        {
            switch(comparisonOperatorNumeric)
            {
                case ComparisonOperatorNumeric.Invalid: return "INVALID";
                case ComparisonOperatorNumeric.Equal:   return   "=";
                case ComparisonOperatorNumeric.Greater: return   ">";
                case ComparisonOperatorNumeric.GreaterEqual: return "≥";
                case ComparisonOperatorNumeric.Less:         return "<";
                case ComparisonOperatorNumeric.LessEqual:    return "≤";
                // An operator value cast from an integer that no case matches throws instead of
                // showing text.
                default: throw new ArgumentOutOfRangeException(nameof(comparisonOperatorNumeric), comparisonOperatorNumeric, null);
            }
        }
    }
}
