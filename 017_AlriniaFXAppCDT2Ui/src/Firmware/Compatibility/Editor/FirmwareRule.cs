using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Common.General.Actuator;
using GalaSoft.MvvmLight;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Editor;

/// <summary>
/// Repersents a rule with name and parts.
/// </summary>
public class FirmwareRule : ViewModelBase
{
    #region Private Fields

    private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
    private readonly ObservableCollection<FirmwareRule> _rules;

    #endregion Private Fields

    #region Properties

    public const string ID_NAME = "ID";

    #region Fields

    private string _ID;
    private string _name;
    private string _descriptionDeveloper;
    private string _descriptionService;
    private bool _isSelected;
    private bool _isValid;
    private FirmwareRulePartProvider _currentEditPartProvider;
    private bool _rulePartsEditing;
    private bool _versionsEditingAllowed;

    #endregion Fields

    /// <summary>
    /// Gets the rule part provider of this rule.
    /// </summary>
    public FirmwareRulePartProviderRule RulePartProvider { get; }

    /// <summary>
    /// Gets the version part provider of this rule.
    /// </summary>
    public FirmwareRulePartProviderVersion VersionPartProvider { get; }

    /// <summary>
    /// Gets or sets the current rule or version part provider, which is edited.
    /// </summary>
    public FirmwareRulePartProvider CurrentEditPartProvider
    {
        get => _currentEditPartProvider;
        set => Set(ref _currentEditPartProvider, value);
    }

    /// <summary>
    /// Gets the id number of this rule.
    /// </summary>
    public int IdNumber { get; }

    /// <summary>
    /// Gets whether this rule owns versions.
    /// </summary>
    public bool HasVersions => VersionPartProvider.FirmwareRulePartCollection.Any();

    /// <summary>
    /// Gets whether this rule owns rules.
    /// </summary>
    public bool HasRules => RulePartProvider.FirmwareRulePartCollection.Any();

    /// <summary>
    /// Gets the product variant.
    /// </summary>
    public ProductVariant ProductVariant => _dataDefinitionService.ProductVariant;

    /// <summary>
    /// Gets or sets whether versions of rules are edited.
    /// </summary>
    public bool RulePartsEditing
    {
        get => _rulePartsEditing;
        set
        {
            // Only a real change swaps providers, so at most one provider is marked selected at a
            // time.
            if (Set(ref _rulePartsEditing, value))
            {
                if (CurrentEditPartProvider != null)
                    CurrentEditPartProvider.IsSelected = false;

                // True edits linked rules; false edits versions.
                CurrentEditPartProvider = value ? RulePartProvider : VersionPartProvider;
                CurrentEditPartProvider.IsSelected = true;
            }
        }
    }

    /// <summary>
    /// Gets or sets the identification of this rule.
    /// </summary>
    public string ID
    {
        get => _ID;
        set => Set(ref _ID, value, ID_NAME);
    }

    /// <summary>
    /// Gets or sets the name of this rule.
    /// </summary>
    public string Name
    {
        get => _name;
        set
        {
            if (Set(ref _name, value))
            {
                IsValid = CheckValidity();
                NameChanged?.Invoke(this, value);
            }
        }
    }

    /// <summary>
    /// Gets or sets the description of this rule, which is displayed for developers.
    /// </summary>
    public string DescriptionDeveloper
    {
        get => _descriptionDeveloper;
        set
        {
            if (Set(ref _descriptionDeveloper, value))
                DescriptionChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets the description of this rule, which is displayed for services.
    /// </summary>
    public string DescriptionService
    {
        get => _descriptionService;
        set
        {
            if (Set(ref _descriptionService, value))
                DescriptionChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets whether this rule is selected.
    /// </summary>
    public bool IsSelected
    {
        get => _isSelected;
        set
        {
            if (value == _isSelected)
                return;

            _isSelected = value;
            RaisePropertyChanged(nameof(IsSelected));
        }
    }

    /// <summary>
    /// Gets whether this rule is valid, meaning all parts are valid.
    /// </summary>
    public bool IsValid
    {
        get => _isValid;
        // Unlike the other setters, the event fires even when the value is unchanged, so listeners
        // see every recheck.
        set
        {
            Set(ref _isValid, value);
            IsValidChanged?.Invoke(this, value);
        }
    }

    /// <summary>
    /// Gets or sets whether showing of versions for rules is allowed
    /// </summary>
    public bool VersionsEditingAllowed
    {
        get => _versionsEditingAllowed;
        set => Set(ref _versionsEditingAllowed, value);
    }

    #endregion Properties

    #region Events

    public event EventHandler<bool> IsValidChanged;

    public event EventHandler<string> NameChanged;

    public event EventHandler<string> DescriptionChanged;

    #endregion Events

    #region Constructor

    public FirmwareRule(Window view, string id, string name, string descriptionDeveloper, string descriptionService, DataDefinitionServiceRenlanix dataDefinitionService, ObservableCollection<FirmwareRule> rules)
    {
        // Providers are created before the name is set, because the Name setter runs
        // CheckValidity, which reads both providers.
        RulePartProvider = new(view, dataDefinitionService, rules, this);
        VersionPartProvider = new(view, dataDefinitionService, rules, this);
        ID = id;
        // The id must contain an underscore followed by an integer, e.g. "R_12" gives 12; other
        // formats throw here.
        IdNumber = int.Parse(id.Split('_')[1]);
        Name = name;
        DescriptionDeveloper = descriptionDeveloper;
        DescriptionService = descriptionService;
        VersionsEditingAllowed = true;
        // These fields are assigned after the Name setter has already run, so nothing reached from
        // that setter may rely on them.
        _dataDefinitionService = dataDefinitionService;
        _rules = rules;

        // Initialize validity
        IsValid = CheckValidity();
        RulePartProvider.IsValidChanged += (_, _) => IsValid = CheckValidity();
        VersionPartProvider.IsValidChanged += (_, _) => IsValid = CheckValidity();

        // Setup edit part provider
        RulePartsEditing = true;
    }

    #endregion Constructor

    #region Public Methods

    /// <summary>
    /// Gets the parsable string of rules.
    /// </summary>
    public string GetParsableRuleString()
    {
        return RulePartProvider.GetParsableString();
    }

    /// <summary>
    /// Gets the parsable string of versions.
    /// </summary>
    public string GetParsableVersionString()
    {
        return VersionPartProvider.GetParsableString();
    }

    /// <summary>
    /// Update whether editing of versions for rules is allowed.
    /// </summary>
    public void UpdateVersionSelection()
    {
        // Versions may be edited only while no other rule links this one; with no rule list,
        // editing stays allowed.
        VersionsEditingAllowed = _rules?.Where(x => x != this).All(DoesNotLinkThisRule) ?? true;
    }

    #endregion Public Methods

    #region Public Overrides

    public override string ToString() => ID;

    #endregion Public Overrides

    #region Private Methods

    /// <summary>
    /// A rule is valid only with a non-blank name and valid rule and version parts.
    /// </summary>
    private bool CheckValidity()
    {
        if (string.IsNullOrWhiteSpace(Name))
            return false;

        if (!RulePartProvider.CheckValidity())
            return false;

        if (!VersionPartProvider.CheckValidity())
            return false;

        return true;
    }

    #endregion Private Methods

    #region Private Functions

    private bool DoesNotLinkThisRule(FirmwareRule x)
    {
        // Comparing by ID rather than by reference also catches links to a different instance that
        // carries the same ID.
        return x.RulePartProvider?.FirmwareRulePartCollection?.Any(y => y is FirmwareRulePartLinkedRule z && z.SelectedRule.ID == ID) != true;
    }

    #endregion Private Functions
}
