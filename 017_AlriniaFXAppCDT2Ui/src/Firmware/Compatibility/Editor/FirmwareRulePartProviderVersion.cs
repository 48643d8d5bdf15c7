/*
 * Provides the version section of the rule editor and accepts any content, including an empty part
 * list, as valid.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using System.Collections.ObjectModel;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class FirmwareRulePartProviderVersion : FirmwareRulePartProvider
{
    public override string DisplayName => SoftwareTexts.T_FirmwareCompatibilityEditor_Versions;

    public FirmwareRulePartProviderVersion(
        Window view,
        DataDefinitionServiceRenlanix dataDefinitionService,
        ObservableCollection<FirmwareRule> rules,
        FirmwareRule parentRule) : base(view, dataDefinitionService, rules, parentRule)
    {
        // The provider starts out valid at construction, because its validity check cannot fail.
        IsValid = true;
    }

    protected override bool CheckValidityImpl()
    {
        return true;
    }
}
