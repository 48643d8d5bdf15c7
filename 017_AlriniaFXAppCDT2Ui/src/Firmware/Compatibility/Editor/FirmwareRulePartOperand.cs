/*
 * A logical operator as a rule part. Its display name comes from the operator, and its parsable
 * form is the operator's escape sequence, which the factory maps back to an operand.
 */
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor
{
    public class FirmwareRulePartOperand : FirmwareRulePart
    {
        public LogicalOperator LogicalOperator { get; }

        public FirmwareRulePartOperand(LogicalOperator logicalOperator)
        {
            LogicalOperator = logicalOperator;
            DisplayNameMain = LogicalOperator.GetDisplayName();
        }

        public override string ToString() => LogicalOperator.ToString();

        public override string GetParsableString() => EscapeCharacters.GetEscapeSequenceLogicalOperator(LogicalOperator);
    }
}
