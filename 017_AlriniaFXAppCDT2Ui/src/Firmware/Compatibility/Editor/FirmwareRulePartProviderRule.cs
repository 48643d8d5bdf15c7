/*
 * Backs the rule-expression section of the firmware rule editor. It decides whether the collected
 * parts form an acceptable expression, which needs at least one expression or linked-rule part, so
 * a list of operators alone fails. When a bracket operand is selected, it highlights the partner
 * bracket by scanning from the selection toward the matching end of the list. A depth counter lets
 * the scan skip over nested pairs.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using MoreLinq;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class FirmwareRulePartProviderRule(
    Window view,
    DataDefinitionServiceRenlanix dataDefinitionService,
    ObservableCollection<FirmwareRule> rules,
    FirmwareRule parentRule)
    : FirmwareRulePartProvider(view, dataDefinitionService, rules, parentRule)
{
    public override string DisplayName => SoftwareTexts.T_FirmwareCompatibilityEditor_Rules;

    protected override bool CheckValidityImpl()
    {
        if (!FirmwareRulePartCollection.Any())
            return false;

        if (!FirmwareRulePartCollection.Any(x => x is FirmwareRulePartExpression or FirmwareRulePartLinkedRule))
            return false;


        return true;
    }

    /// <summary>
    /// Every highlight is cleared first. After a non-bracket selection, or a bracket with no
    /// partner, nothing stays highlighted, and the selected bracket itself is never highlighted
    /// here.
    /// </summary>
    protected override void CheckAndSetHighlightedParts()
    {
        FirmwareRulePartCollection.ForEach(x => x.IsHighlighted = false);

        if (SelectedRulePart is not FirmwareRulePartOperand selectedOperand)
            return;

        var selectedIsOpenBracket = selectedOperand.LogicalOperator == LogicalOperator.LeftParanthesis;
        var selectedIsClosedBracket = selectedOperand.LogicalOperator == LogicalOperator.RightParanthesis;

        if (!selectedIsOpenBracket && !selectedIsClosedBracket)
            return;

        var openBracket = LogicalOperator.LeftParanthesis;
        var closedBracket = LogicalOperator.RightParanthesis;

        var startIndex = FirmwareRulePartCollection.IndexOf(SelectedRulePart);
        var bracketDepth = 0;

        // An opening bracket scans forward to the end of the list, and a closing bracket scans
        // backward to index 0.
        var endIndex = selectedIsOpenBracket ? FirmwareRulePartCollection.Count : -1;
        var step = selectedIsOpenBracket ? 1 : -1;

        // Example: for ( A AND ( B ) ) with the first bracket selected, the inner ( raises depth
        // to 1. The inner ) fails the match test and drops depth back to 0, and the last ) then
        // matches.
        for (var i = startIndex + step; i != endIndex; i += step)
        {
            if (FirmwareRulePartCollection[i] is not FirmwareRulePartOperand currentOperand)
                continue;

            if (selectedIsOpenBracket
                    ? currentOperand.LogicalOperator == closedBracket && bracketDepth == 0
                    : currentOperand.LogicalOperator == openBracket && bracketDepth == 0)
            {
                currentOperand.IsHighlighted = true;
                break;
            }

            // When scanning backward, a nested ) drives depth negative and its ( brings it back to
            // zero, so the same depth-zero test works in both directions.
            if (currentOperand.LogicalOperator == openBracket)
                bracketDepth++;
            else if (currentOperand.LogicalOperator == closedBracket)
                bracketDepth--;
        }
    }
}
