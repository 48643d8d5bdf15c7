/*
 * Encodes the rule file's logical and comparison operators as short codes wrapped in
 * PreAndPostSign, a backslash. Rules and expressions get their own markers, "\§\" and "\$\".
 * Decoding tries every enum member and returns the first whose encoding equals the text. Unknown
 * text yields the enum's default value rather than an error. Numeric and string Equal share
 * "\==\", so the same text decodes to either enum depending on which decoder is called. Invalid
 * encodes to two bare backslashes, so it decodes back to Invalid as well.
 */
using System;
using System.Linq;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files
{
    public static class EscapeCharacters
    {
        /// <summary>
        /// Every sequence is built from this field on each call. Changing it at run time changes
        /// both what is written and what decodes.
        /// </summary>
        public static char PreAndPostSign = '\\';
        private static readonly string Rule = "§";
        private static readonly string Expression = "$";
        public static string EscapeSequenceRule => PreAndPostSign + Rule + PreAndPostSign;
        public static string EscapeSequenceExpression => PreAndPostSign + Expression + PreAndPostSign;
        private static readonly string NOT = "!";
        private static readonly string AND = "&&";
        private static readonly string OR = "||";
        private static readonly string ParanthesisLeft = "(";
        private static readonly string ParanthesisRight = ")";

        /// <summary>
        /// Example: AND gives "\&amp;&amp;\" and LeftParanthesis gives "\(\".
        /// </summary>
        public static string GetEscapeSequenceLogicalOperator(this LogicalOperator logicalOperator)
        {
            var logicalExpression = PreAndPostSign.ToString();

            switch(logicalOperator)
            {
                case LogicalOperator.NOT: logicalExpression += NOT; break;
                case LogicalOperator.AND: logicalExpression += AND; break;
                case LogicalOperator.OR: logicalExpression += OR; break;
                case LogicalOperator.LeftParanthesis: logicalExpression += ParanthesisLeft; break;
                case LogicalOperator.RightParanthesis: logicalExpression += ParanthesisRight; break;
                case LogicalOperator.Invalid: logicalExpression += string.Empty; break;
                default: throw new ArgumentOutOfRangeException(nameof(logicalOperator), logicalOperator, null);
            }

            return logicalExpression + PreAndPostSign;
        }

        /// <summary>
        /// Scans all LogicalOperator members in declaration order. An unmatched string returns
        /// default(LogicalOperator).
        /// </summary>
        public static LogicalOperator GetLogicalOperator(string escapeSequence)
            => Enum.GetValues(typeof(Editor.LogicalOperator)).Cast<LogicalOperator>().FirstOrDefault(x => x.GetEscapeSequenceLogicalOperator() == escapeSequence);

        private static readonly string Equal = "==";
        private static readonly string StartsWith = "sw";
        private static readonly string EndsWith = "ew";
        private static readonly string Contains = "c";
        private static readonly string ConvertToInt = "cti";
        private static readonly string Substring = "ss";

        /// <summary>
        /// Example: StartsWith gives "\sw\" and ConvertToInt gives "\cti\".
        /// </summary>
        public static string GetEscapeSequenceCompOperatorString(this ComparisonOperatorString operatorString)
        {
            var stringExpression = PreAndPostSign.ToString();

            switch(operatorString)
            {
                case ComparisonOperatorString.Equal: stringExpression += Equal; break;
                case ComparisonOperatorString.StartsWith: stringExpression += StartsWith; break;
                case ComparisonOperatorString.EndsWith: stringExpression += EndsWith; break;
                case ComparisonOperatorString.Contains: stringExpression += Contains; break;
                case ComparisonOperatorString.ConvertToInt: stringExpression += ConvertToInt; break;
                case ComparisonOperatorString.Substring: stringExpression += Substring; break;
                case ComparisonOperatorString.Invalid: stringExpression += string.Empty; break;
                default: throw new ArgumentOutOfRangeException(nameof(operatorString), operatorString, null);
            }

            return stringExpression + PreAndPostSign;
        }

        /// <summary>
        /// Same linear search as the logical decoder. Unmatched text returns
        /// default(ComparisonOperatorString).
        /// </summary>
        public static ComparisonOperatorString GetCompOperatorString(string escapeSequence)
            => Enum.GetValues(typeof(Editor.ComparisonOperatorString)).Cast<ComparisonOperatorString>().FirstOrDefault(x => x.GetEscapeSequenceCompOperatorString() == escapeSequence);

        /// <summary>
        /// The numeric codes reuse Equal's "==", declared with the string operators above.
        /// </summary>
        private static readonly string Greater = "g";
        private static readonly string GreaterEqual = "ge";
        private static readonly string Less = "l";
        private static readonly string LessEqual = "le";

        /// <summary>
        /// Example: LessEqual gives "\le\" and Greater gives "\g\".
        /// </summary>
        public static string GetEscapeSequenceCompOperatorNumeric(this ComparisonOperatorNumeric operatorNumeric)
        {
            var numericExpression = PreAndPostSign.ToString();

            switch(operatorNumeric)
            {
                case ComparisonOperatorNumeric.Equal: numericExpression += Equal; break;
                case ComparisonOperatorNumeric.Greater: numericExpression += Greater; break;
                case ComparisonOperatorNumeric.GreaterEqual: numericExpression += GreaterEqual; break;
                case ComparisonOperatorNumeric.Less: numericExpression += Less; break;
                case ComparisonOperatorNumeric.LessEqual: numericExpression += LessEqual; break;
                case ComparisonOperatorNumeric.Invalid: numericExpression += string.Empty; break;
                default: throw new ArgumentOutOfRangeException(nameof(operatorNumeric), operatorNumeric, null);
            }

            return numericExpression + PreAndPostSign;
        }

        /// <summary>
        /// ComparisonOperatorNumeric.Validate calls this on the second-to-last part of a split rule
        /// string.
        /// </summary>
        public static ComparisonOperatorNumeric GetCompOperatorNumeric(string escapeSequence)
            => Enum.GetValues(typeof(ComparisonOperatorNumeric)).Cast<ComparisonOperatorNumeric>().FirstOrDefault(x => x.GetEscapeSequenceCompOperatorNumeric() == escapeSequence);
    }
}
