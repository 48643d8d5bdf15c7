/*
 * Models one version condition of a firmware compatibility rule as a numeric comparison operator
 * plus a version. Changing the version text or the operator rebuilds the display name and a
 * bracketed expression string. GetParsableString emits the escaped operator followed by the
 * version.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class FirmwareRulePartVersion : FirmwareRulePart, IExpressionString
{
    private Version _version;
    private ComparisonOperatorNumeric _selectedOperator;
    private string _expressionString;

    public event EventHandler<string> ExpressionStringChanged;

    public Version Version
    {
        get => _version;
        private set
        {
            _version = value;
            // IsValid follows parsing, so text that fails to parse leaves the part invalid.
            IsValid = value is not null;
        }
    }

    public string VersionString
    {
        // Shows each of the first three components with at least two digits, so 1.2.3 becomes
        // "01.02.03"; a version without a build, such as 1.2, shows as "01.02".
        get => 
            Version is not null
                ? $"{Version.Major:00}.{Version.Minor:00}" + (Version.Build < 0 ? "" : $".{Version.Build:00}")
                : null;

        set
        {
            // Version.TryParse needs at least major and minor, so "1" or null yields a null
            // Version.
            Version = Version.TryParse(value, out var result)
                ? result
                : null;

            SetDisplayNameMainAndExpression();
        }
    }

    public string ExpressionString
    {
        get => _expressionString;
        private set
        {
            // Equal text is ignored, so listeners are not notified when an edit leaves the
            // expression unchanged.
            if (value == _expressionString) return;
            _expressionString = value;
            RaisePropertyChanged();
            ExpressionStringChanged?.Invoke(this, value);
        }
    }

    public List<ValueDisplayItem<ComparisonOperatorNumeric>> ComparisionOperators { get; }

    public ComparisonOperatorNumeric SelectedOperator
    {
        get => _selectedOperator;
        set
        {
            _selectedOperator = value;
            SetDisplayNameMainAndExpression();
        }
    }

    public FirmwareRulePartVersion()
    {
        // Invalid is left out so only real operators can be picked; the list keeps the enum's
        // declared order.
        ComparisionOperators = Enum.GetValues(typeof(ComparisonOperatorNumeric))
            .Cast<ComparisonOperatorNumeric>()
            .Where(x => x != ComparisonOperatorNumeric.Invalid)
            .Select(x => new ValueDisplayItem<ComparisonOperatorNumeric>(x, x.GetDisplaySign()))
            .ToList();

        // Going through the property builds the initial display name; with no version yet, it is
        // just the operator sign and a space.
        SelectedOperator = ComparisionOperators.First().Value;

    }

    public override string ToString() => DisplayNameMain;

    public override string GetParsableString()
    {
        // Version.ToString gives unpadded text such as "1.2.3", unlike the zero-padded
        // VersionString.
        return EscapeCharacters.GetEscapeSequenceCompOperatorNumeric(SelectedOperator) +
               Version.ToString(Version.Build < 0 ? 2 : 3);
    }

    private void SetDisplayNameMainAndExpression()
    {
        // DisplayNameMain is set first because ExpressionString is built from it.
        DisplayNameMain = SelectedOperator.GetDisplaySign() + " " + VersionString;
        ExpressionString = $"[{DisplayNameMain}]";
    }
}
