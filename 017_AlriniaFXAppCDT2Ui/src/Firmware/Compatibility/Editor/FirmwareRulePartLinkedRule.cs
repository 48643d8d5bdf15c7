/*
 * A rule part that points at another firmware rule and mirrors that rule's expression string,
 * validity and name. When a target is chosen through SelectedRule, the setter rejects the parent
 * rule itself, any rule that already leads back to the parent through linked parts, and rules with
 * versions. An accepted target is subscribed to, so its later changes flow into this part and from
 * there to the owning provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class FirmwareRulePartLinkedRule : FirmwareRulePart, IExpressionString
{
    private readonly Window _view;
    private readonly FirmwareRule _parentRule;
    private string _expressionString;
    private FirmwareRule _selectedRule;

    public IList<FirmwareRule> Rules { get; }

    public event EventHandler<string> ExpressionStringChanged;

    public string ExpressionString
    {
        get => _expressionString;
        set
        {
            // An unchanged value raises nothing. A changed one makes the provider rebuild its own
            // expression through ExpressionStringChanged.
            if (value == _expressionString)
                return;
            _expressionString = value;
            RaisePropertyChanged();
            ExpressionStringChanged?.Invoke(this, value);
        }
    }

    public FirmwareRule SelectedRule
    {
        get => _selectedRule;
        set
        {
            if (ReferenceEquals(value, _selectedRule))
                return;

            // Each rejection shows an error and re-raises the change notification without touching
            // the field, so a bound selector rereads the old value.
            if (ReferenceEquals(value, _parentRule))
            {
                MessageBoxEx.ShowError(_view, SoftwareTexts.T_FirmwareRulePartLinkedRule_ItIsNotValidToLinkOwnRule);
                RaisePropertyChanged();
                return;
            }

            if (CheckRingDependence(value, _parentRule))
            {
                MessageBoxEx.ShowError(_view, SoftwareTexts.T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfRingDependency);
                RaisePropertyChanged();
                return;
            }

            if (value?.HasVersions == true)
            {
                MessageBoxEx.ShowError(_view, SoftwareTexts.T_FirmwareRulePartLinkedRule_RuleCannotBeSelectedBecauseOfVersion);
                RaisePropertyChanged();
                return;
            }

            if (_selectedRule != null)
            {
                _selectedRule.RulePartProvider.ExpressionStringChanged -= OnExpressionStringChanged;
                _selectedRule.IsValidChanged -= OnIsValidChanged;
                _selectedRule.NameChanged -= OnRuleNameChanged;
            }

            _selectedRule = value;
            RaisePropertyChanged();

            if (value != null)
            {
                value.RulePartProvider.ExpressionStringChanged += OnExpressionStringChanged;
                value.IsValidChanged += OnIsValidChanged;
                value.NameChanged += OnRuleNameChanged;
            }

            // Pushes the new rule's current state immediately. With no rule, the part shows "???"
            // and counts as invalid.
            OnExpressionStringChanged(this, value?.RulePartProvider.ExpressionString ?? "???");
            OnIsValidChanged(this, value?.IsValid ?? false);
            OnRuleNameChanged(this, value?.Name ?? "???");

            void OnExpressionStringChanged(object sender, string expressionString)
            {
                ToolTip = expressionString;
                // The tooltip keeps the raw text while the displayed string wraps it, e.g. "a b "
                // becomes "[a b ]".
                ExpressionString = $"[{expressionString}]";
            }
            void OnIsValidChanged(object sender, bool isValid) => IsValid = isValid;
            void OnRuleNameChanged(object sender, string name)
            {
                DisplayNameMain = name;
                // Reads the captured value, so the minor name is the ID of the rule assigned in
                // this call.
                DisplayNameMinor = value?.ID;
            }
        }
    }

    public FirmwareRulePartLinkedRule(
        Window view,
        IList<FirmwareRule> rules,
        FirmwareRule parentRule)
    {
        _view = view;
        _parentRule = parentRule;
        Rules = rules;

        // Until a rule is chosen, the part has no real name and is invalid.
        DisplayNameMain = "???";
        IsValid = false;
    }

    /// <summary>
    /// Produces the escape sequence followed by the ID, which are the two tokens the factory reads
    /// back. SelectedRule must be set.
    /// </summary>
    public override string GetParsableString() => EscapeCharacters.EscapeSequenceRule + SelectedRule.ID;

    /// <summary>
    /// This method is there to prevent ring dependencies. If we would not filter out 
    /// rules which would lead to ring dependencies users could freeze the GUI process
    /// by causing endless loops.
    /// </summary>
    private static bool CheckRingDependence(FirmwareRule ruleToCheck, FirmwareRule parent)
    {
        // Walks depth-first over the candidate's linked parts and then over their targets' parts,
        // returning true as soon as one selects the parent. Example: parent P, candidate A links
        // B, and B links P, so the result is true. There is no visited set, so recursion depth
        // follows the length of the link chain.
        if (ruleToCheck == null)
            return false;

        foreach (var linkedRulePart in ruleToCheck
                     .RulePartProvider.FirmwareRulePartCollection
                     .Where(x => x is FirmwareRulePartLinkedRule)
                     .Cast<FirmwareRulePartLinkedRule>())
        {
            if (linkedRulePart.SelectedRule == parent)
                return true;

            if (CheckRingDependence(linkedRulePart.SelectedRule, parent))
                return true;
        }

        return false;
    }
}
