/*
 * Holds the firmware-compatibility rules of one product variant for the editor and converts them
 * to and from the XML file model. InitAsync must run first: it loads the variant's data definition
 * service, which every rule is created with and which supplies ProductVariant, then reads the
 * rules from the file. Each rule's name, description, validity and expression events are
 * subscribed on creation. Those handlers drive HasConfigChanged, which raises ConfigChanged on
 * each change of value, and AllRulesAreValid. GetFileDeviceGroupFromRules turns the current rules
 * back into a file device group.
 */
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

public class ProductVariantRulesViewModel : ViewModelBase
{
    public event EventHandler<bool> ConfigChanged;

    /// <summary>
    /// Prefix for generated rule IDs, to which a number is appended, as in FWRULE_3.
    /// </summary>
    private const string RULE_PREFIX = "FWRULE_";

    public DataDefinitionServiceRenlanix DataDefinitionService { get; private set; }
    public Window View { get; set; }

    private FirmwareRule _selectedRule;

    public FirmwareRule SelectedRule
    {
        get => _selectedRule;
        set
        {
            Set(ref _selectedRule, value);
            // Runs after the field is stored and PropertyChanged is raised; a null selection skips
            // it.
            SelectedRule?.UpdateVersionSelection();
        }
    }

    private readonly ProductVariant _productVariant;

    /// <summary>
    /// Read from the data definition service, so it is available only after InitAsync has assigned
    /// the service. The constructor argument is kept separately in _productVariant.
    /// </summary>
    public ProductVariant ProductVariant => DataDefinitionService.ProductVariant;

    public ObservableCollection<FirmwareRule> Rules { get; } = new();

    private RelayCommand _addNewRuleCmd;
    private RelayCommand<FirmwareRule> _deleteRuleCmd;
    private List<DataObjectRenlanix> _allParameters;
    private bool _allRulesAreValid;

    /// <summary>
    /// The parameter list is fetched on first access and cached from then on.
    /// </summary>
    public List<DataObjectRenlanix> AllParameters => _allParameters ??=
        DataDefinitionService.DataObjectRepository.GetAll(DataObjectType.Parameter).Cast<DataObjectRenlanix>().ToList();

    private bool _hasConfigChanged;
    private readonly FirmwareRulePartFactory _rulePartFactory;

    public bool AllRulesAreValid
    {
        get => _allRulesAreValid;
        set => Set(ref _allRulesAreValid, value);
    }

    public bool HasConfigChanged
    {
        get => _hasConfigChanged;

        set
        {
            // Set returns true only on an actual change, so ConfigChanged fires once per
            // transition rather than on every assignment.
            if (Set(ref _hasConfigChanged, value))
                ConfigChanged?.Invoke(this, value);
        }
    }

    public RelayCommand AddNewRuleCmd => _addNewRuleCmd ??= new RelayCommand(() =>
    {
        // Takes the highest existing IdNumber plus one. Rules numbered 1 and 3 give FWRULE_4, and
        // an empty list gives FWRULE_1.
        var nextIdNumber = Rules.OrderBy(x => x.IdNumber).LastOrDefault()?.IdNumber ?? 0;
        var nextId = $"{RULE_PREFIX}{++nextIdNumber}";
        // The generated ID doubles as the initial name, and both descriptions start empty.
        CreateAndAddRule(nextId, nextId, String.Empty, string.Empty);

        SelectedRule = Rules.LastOrDefault();
        CheckAllRulesAreValid();
    });

    public RelayCommand<FirmwareRule> DeleteRuleCmd => _deleteRuleCmd ??= new RelayCommand<FirmwareRule>(x =>
    {
        // Asks for confirmation before deleting, with No as the default button; any answer other
        // than Yes leaves the rule untouched.
        if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_TabContentViewModel_DoYouWantToDeleteRule.Replace("$RULE_ID$", x.ID),
                caption: SoftwareTexts.T_Global_Delete_3832, defaultButton: MessageBoxResult.No) != MessageBoxResult.Yes)
        {
            return;
        }
        Rules.Remove(x);

        // If the removed rule was selected, selection moves to the last remaining rule, or to null
        // when none are left.
        if (x.IsSelected)
            SelectedRule = Rules.LastOrDefault();

        CheckAllRulesAreValid();
        HasConfigChanged = true;

        // Detaches the name, description, validity and rule-expression handlers that
        // CreateAndAddRule attached.
        x.NameChanged -= OnNameOfRuleChanged;
        x.DescriptionChanged -= OnDescriptionChanged;
        x.IsValidChanged -= OnIsValidsChanged;
        x.RulePartProvider.ExpressionStringChanged -= OnExpressionStringsChanged;
    });

    public ProductVariantRulesViewModel(ProductVariant productVariant)
    {
        _productVariant = productVariant;

        // The factory receives the live Rules collection that this view model fills.
        _rulePartFactory = new FirmwareRulePartFactory(Rules);
    }

    public async Task InitAsync(Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files.XMLFirmwareCompatibilityFile xmlFirmwareCompatibilityFile)
    {
        var dataDefinitionService = await DataDefinitionServiceRenlanix.CreateAndLoad(
            _productVariant.ProductType,
            _productVariant.Variant,
            null,
            null,
            new UserInfoManager(UserLevels.Alrinia),
            new ResourceStreamProviderDataDefinition(
                _productVariant.ProductType,
                _productVariant.Variant,
                _productVariant.GetHighestGeneration()),
            throwParameterMissMatchAndXmlConverterException: false
        );

        // Defaults are applied before the service is published and before any rule is created with
        // it.
        dataDefinitionService.SetDefaultValues();

        DataDefinitionService = dataDefinitionService;

        DataDefinitionService.ActivateDeactivateValueListItemsRules(false);

        // Rules are read last because CreateAndAddRule passes DataDefinitionService to each rule,
        // and ProductVariant, which picks the device group, reads from that service.
        SetRulesFromFile(xmlFirmwareCompatibilityFile);
    }

    public void SetRulesFromFile(Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files.XMLFirmwareCompatibilityFile xmlFirmwareCompatibilityFile)
    {
        // Clearing first detaches the handlers of earlier rules, so a reload leaves none of them
        // subscribed.
        ClearRules();

        // The device group whose variant equals the loaded one is used; if none matches, the
        // editor ends up with no rules.
        var matchingDeviceGroup = xmlFirmwareCompatibilityFile.DeviceGroups
            .FirstOrDefault(x => x.ProductVariant == ProductVariant);

        matchingDeviceGroup?.FirmwareRules.ForEach(xmlRule =>
        {
            CreateAndAddRule(xmlRule.ID, xmlRule.Name, xmlRule.DescriptionDeveloper, xmlRule.DescriptionService);
        });

        // Runs as a second pass so every rule object exists before any parts are built, letting
        // part creation, whose factory holds Rules, see rules listed later in the file.
        // Rules.First finds the rule just added; with duplicate IDs it takes the earliest.
        matchingDeviceGroup?.FirmwareRules.ForEach(xmlRule =>
        {
            _rulePartFactory.Create(xmlRule, Rules.First(x => x.ID == xmlRule.ID));
        });

        CheckAllRulesAreValid();

        SelectedRule = Rules.LastOrDefault();
        // Any change events raised while building the rules set HasConfigChanged, so resetting it
        // here makes a freshly loaded file count as unchanged.
        HasConfigChanged = false;
    }

    public Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files.XMLFirmwareDeviceGroup GetFileDeviceGroupFromRules()
    {
        // Each rule is saved with both its parsable strings and both display expressions.
        var xmlRules = Rules.Select(rule => new Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files.XMLFirmwareRule(
            rule.ID,
            rule.Name,
            rule.DescriptionDeveloper,
            rule.DescriptionService,
            rule.GetParsableRuleString(),
            rule.GetParsableVersionString(),
            rule.RulePartProvider.ExpressionString,
            rule.VersionPartProvider.ExpressionString)).ToList();
        return new Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files.XMLFirmwareDeviceGroup(DataDefinitionService.ProductVariant, xmlRules);
    }

    public void CheckAllRulesAreValid()
    {
        // An empty rule list counts as all valid.
        AllRulesAreValid = Rules.All(x => x.IsValid);
    }

    public void ClearRules()
    {
        Rules?.ForEach(x =>
        {
            x.NameChanged -= OnNameOfRuleChanged;
            x.DescriptionChanged -= OnDescriptionChanged;
            x.IsValidChanged -= OnIsValidsChanged;
            x.RulePartProvider.ExpressionStringChanged -= OnExpressionStringsChanged;
            x.VersionPartProvider.ExpressionStringChanged -= OnExpressionStringsChanged;
        });


        Rules?.Clear();
    }

    public override void Cleanup()
    {
        ClearRules();

        // The service is disposed after the rules are cleared, then set to null so that a second
        // Cleanup skips the dispose.
        DataDefinitionService?.Dispose();
        DataDefinitionService = null;

        base.Cleanup();
    }

    #region helpers

    private FirmwareRule CreateAndAddRule(string id, string name, string descriptionDeveloper, string descriptionService)
    {
        // Each rule receives the current View, the data definition service and the shared Rules
        // collection.
        var rule = new FirmwareRule(View, id, name,
                   descriptionDeveloper, descriptionService, DataDefinitionService, Rules);
        Rules.Add(rule);

        // Every subscription here has a matching removal in ClearRules.
        rule.NameChanged += OnNameOfRuleChanged;
        rule.DescriptionChanged += OnDescriptionChanged;
        rule.IsValidChanged += OnIsValidsChanged;
        rule.RulePartProvider.ExpressionStringChanged += OnExpressionStringsChanged;
        rule.VersionPartProvider.ExpressionStringChanged += OnExpressionStringsChanged;

        return rule;
    }

    private void OnNameOfRuleChanged(object sender, string e)
    {
        var rule = (FirmwareRule)sender;
        // A name already used by another rule is rejected: the rule is marked invalid, its name is
        // reset to null and an error is shown, while HasConfigChanged stays as it was.
        if (Rules.Any(x => x != rule && x.Name == e))
        {
            rule.IsValid = false;
            rule.Name = null;
            MessageBoxEx.ShowError(View, SoftwareTexts.T_FirmwareCompatibilityEditor_SameVersionError);
        }
        else
        {
            HasConfigChanged = true;
        }
    }

    private void OnDescriptionChanged(object sender, string e) { HasConfigChanged = true; }
    /// <summary>
    /// Any expression text change in either provider marks the configuration as changed.
    /// </summary>
    private void OnExpressionStringsChanged(object sender, string e) { HasConfigChanged = true; }
    private void OnIsValidsChanged(object sender, bool b) { CheckAllRulesAreValid(); }

    #endregion helpers
}
