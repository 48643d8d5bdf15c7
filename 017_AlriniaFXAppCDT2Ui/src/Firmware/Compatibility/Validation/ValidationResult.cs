/*
 * Holds one rule's outcome for display: IsRuleBlocking is true when the rule blocks the update,
 * false when it allows it, and null when the rule was not relevant to the entered version. The
 * constructor picks a fixed German message for each of the three states, and name, description and
 * display strings come from the rule, with "-" shown for a blank display string.
 */
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using System;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Validation
{
    public class ValidationResult
    {
        /// <summary>
        /// Tri-state; only true counts toward blocking in the validator.
        /// </summary>
        public bool? IsRuleBlocking { get; }
        
        public XMLFirmwareRule Rule { get; }
        
        public string ValidationResultString { get; }
        

        public string RuleName => Rule.Name;
        public string RuleDescription => Rule.DescriptionDeveloper;

        public string RuleExpression
        {
            get
            {
                // Null, empty and whitespace-only display strings all fall back to "-".
                if (!string.IsNullOrWhiteSpace(Rule.DisplayRuleString))
                {
                    return Rule.DisplayRuleString;
                }
                return "-";
            }
        }

        public string VersionsExpression
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Rule.DisplayVersionString))
                {
                    return Rule.DisplayVersionString;
                }

                return "-";
            }
        }

        public ValidationResult(bool? isRuleBlocking, XMLFirmwareRule rule)
        {
            IsRuleBlocking = isRuleBlocking;
            Rule = rule;
            if (isRuleBlocking == true)
            {
                ValidationResultString = "Das Ergebnis der Regel ist FALSE und blockt somit das Update auf die eingegebenen Version.";
            }
            else if (isRuleBlocking == false)
            {
                ValidationResultString = "Das Ergebnis der Regel ist TRUE und blockt somit das Update auf die eingegebenen Version nicht.";
            }
            else
            {
                ValidationResultString = "Die Regel ist nicht relevant für diese Version und wird ignoriert.";
            }
        }
    }
}
