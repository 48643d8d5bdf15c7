/*
 * Extension helpers for comparison operators: the logical complement of an operator and its
 * display symbol. RuleAtomic uses both when it shows a rule negated.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules
{
    public static class OperatorExtensions
    {
        /// <summary>
        /// Returns the complement, not the mirror image: not(a &lt; b) is a ≥ b, so LessThan maps
        /// to GreaterThanOrEqual. Inverting twice returns the original operator. Undef stays Undef,
        /// and an unknown value throws.
        /// </summary>
        public static Operator Invert(this Operator op)
        {
            switch (op)
            {
                case Operator.Undef: return Operator.Undef;
                case Operator.LessThan: return Operator.GreaterThanOrEqual;
                case Operator.GreaterThan: return Operator.LessThanOrEqual;
                case Operator.LessThanOrEqual: return Operator.GreaterThan;
                case Operator.GreaterThanOrEqual: return Operator.LessThan;
                case Operator.Equal: return Operator.Unequal;
                case Operator.Unequal: return Operator.Equal;
                default:
                    throw new ArgumentOutOfRangeException(nameof(op), op, null);
            }

        }
        /// <summary>
        /// Undef has no symbol and yields an empty string; an unknown value throws, as in Invert.
        /// </summary>
        public static string GetSymbol(this Operator op)
        {
            switch (op)
            {
                case Operator.Undef: return string.Empty;
                case Operator.LessThan: return "<";
                case Operator.GreaterThan: return ">";
                case Operator.LessThanOrEqual: return "≤"; // U+2264, HTML: &#8804;, Code: \u2264 
                case Operator.GreaterThanOrEqual: return "≥"; // U+2265, HTML: &#8805;, Code: \u2265 
                case Operator.Equal: return "=";
                case Operator.Unequal: return "≠"; // U+2260, HTML: &#8800;, Code: \u2260 
                default:
                    throw new ArgumentOutOfRangeException(nameof(op), op, null);
            }

        }
    }
}
