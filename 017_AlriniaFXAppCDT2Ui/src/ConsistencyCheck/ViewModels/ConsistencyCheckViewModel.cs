/*
 * Summarizes the state of the device configuration's consistency rules and visible process-value
 * parameters for a window, and lets the user jump from a listed rule or parameter to its data
 * object. The constructor copies the repository's rule list; CheckConsistency reorders that copy,
 * then CheckAllFullfilled reads the rules' existing execution states and the parameters' validity
 * into three bindable results. Both double-click commands use the same navigation call on the
 * device configuration view model and map its three-way answer to either nothing or an info
 * message box.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using GalaSoft.MvvmLight.CommandWpf;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using DynamicData;

namespace Alrinia.FX.App.CDT2.Ui.ConsistencyCheck.ViewModels;

public class ConsistencyCheckViewModel : BaseWindowViewModel
{
    private readonly DataDefinitionServiceRenlanix _dataDefinitionServiceRenlanix;
    private readonly DeviceConfigViewModel _deviceConfigViewModel;
    private RuleExecutionState? _consistencyRulesFulfilled;
    private bool? _allParameterValid;
    private RuleExecutionState? _allFulfilled;
    private RelayCommand<DataObject> _itemDoubleClickedDataObjectCmd;
    private RelayCommand<Rule> _itemDoubleClickedRuleCmd;

    public List<ConsistencyRule> ConsistencyRules { get; }
    public RuleExecutionState? ConsistencyRulesFulfilled
    {
        get => _consistencyRulesFulfilled;
        private set => Set(ref _consistencyRulesFulfilled, value);
    }

    public bool? AllParameterValid
    {
        get => _allParameterValid;
        set => Set(ref _allParameterValid, value);
    }

    public RuleExecutionState? AllFulfilled
    {
        get => _allFulfilled;
        set => Set(ref _allFulfilled, value);
    }

    public RelayCommand<DataObject> ItemDoubleClickedDataObjectCmd
    {
        // The command is built on the first get and cached in the field. NavigateToFirstDataObject
        // returns a nullable bool: null reports that the parameter wasn't found, true ends
        // silently, and false reports that the parameter isn't visible.
        get { return _itemDoubleClickedDataObjectCmd ?? (_itemDoubleClickedDataObjectCmd = _itemDoubleClickedDataObjectCmd = new RelayCommand<DataObject>((operand) =>
        {
            if (operand == null) return;

            var result = _deviceConfigViewModel.NavigateToFirstDataObject(operand.ID);

            if (result == null)
            {
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_ConsistencyCheckViewModel_TheParameterWasntFound);
                return;
            }

            if (result.Value)
            {
                return;
            }

            MessageBoxEx.ShowInfo(View, SoftwareTexts.T_ConsistencyCheckViewModel_TheParameterIsntVisible);
        })); }
    }

    public RelayCommand<Rule> ItemDoubleClickedRuleCmd
    {
        get { return _itemDoubleClickedRuleCmd ?? (_itemDoubleClickedRuleCmd = _itemDoubleClickedRuleCmd = new RelayCommand<Rule>((operand) =>
        {
            if (operand == null) return;

            string id = null;

            // Only one negation layer is unwrapped, so a negated atomic rule still yields its left
            // operand's ID. Any rule that is not atomic after this step leaves id null, and the
            // command does nothing.
            if (operand is RuleNegatable negatable)
            {
                operand = negatable.Rule;
            }

            if (operand is RuleAtomic atomic)
            {
                id = atomic.LeftOperand.Id;
            }

            if (id == null) return;

            var result = _deviceConfigViewModel.NavigateToFirstDataObject(id);

            if (result == null)
            {
                MessageBoxEx.ShowInfo(View, SoftwareTexts.T_ConsistencyCheckViewModel_TheParameterWasntFound);
                return;
            }

            if (result.Value)
            {
                return;
            }

            MessageBoxEx.ShowInfo(View, SoftwareTexts.T_ConsistencyCheckViewModel_TheParameterIsntVisible);
        })); }
    }

    public ObservableCollection<DataObject> InvalidDataObjects { get; } = new();

    public ConsistencyCheckViewModel(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix, DeviceConfigViewModel deviceConfigViewModel)
    {
        _dataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;
        _deviceConfigViewModel = deviceConfigViewModel;

        // The rules are copied into a new list so that Sort's Clear and AddRange reorder only this
        // list and leave the repository's collection as it is.
        ConsistencyRules = new List<ConsistencyRule>(dataDefinitionServiceRenlanix.RuleRepository.ConsistencyRules);
    }

    public RuleExecutionState CheckConsistency()
    {
        // The finally block clears IsBusy even if sorting or checking throws.
        IsBusy = true;

        try
        {
            Sort();

            return CheckAllFullfilled();
        }
        finally
        {
            IsBusy = false;
        }
    }

    public RuleExecutionState CheckAllFullfilled()
    {
        // The checks run in priority order: all Disabled, then any Untouched, any Failed, any
        // Warning, else Satisfied. For example, {Satisfied, Warning, Disabled} gives Warning, and
        // Disabled rules count only when every rule is Disabled. An empty rule list also gives
        // Disabled, because All is true for an empty sequence. No rule is executed here; only
        // states already set are read.
        if (ConsistencyRules.All(x => x.Rule.RuleExecutionState == RuleExecutionState.Disabled))
        {
            ConsistencyRulesFulfilled = RuleExecutionState.Disabled;
        }
        else if (ConsistencyRules.Any(x => x.Rule.RuleExecutionState == RuleExecutionState.Untouched))
        {
            ConsistencyRulesFulfilled = RuleExecutionState.Untouched;
        }
        else if (ConsistencyRules.Any(x => x.Rule.RuleExecutionState == RuleExecutionState.Failed))
        {
            ConsistencyRulesFulfilled = RuleExecutionState.Failed;
        }
        else if (ConsistencyRules.Any(x => x.Rule.RuleExecutionState == RuleExecutionState.Warning))
        {
            ConsistencyRulesFulfilled = RuleExecutionState.Warning;
        }
        else
        {
            ConsistencyRulesFulfilled = RuleExecutionState.Satisfied;
        }

        // Clearing first keeps repeated checks from piling up duplicates of the same invalid
        // objects.
        InvalidDataObjects.Clear();

        // Only data objects from visible menu items are considered. An object is listed when its
        // value is invalid, did not originate from the HMI and its type is PROCESS_VALUE; invalid
        // values of other types or from the HMI are ignored.
        InvalidDataObjects.AddRange(_deviceConfigViewModel.GetAllVisibleDataObjectMenuItems().Select(x => x.DataObject)
            .Where(x => !x.ValueAbstract.IsValid && x.ValueAbstract.OriginOfValue != OriginOfValue.HMI && x.DataObjectType == DataObjectType.PROCESS_VALUE));

        AllParameterValid = InvalidDataObjects.Count == 0;

        // Invalid parameters override the rule result. For example, Warning rules with one invalid
        // parameter give Failed, and Disabled rules with no invalid parameters stay Disabled.
        AllFulfilled = !AllParameterValid.Value ? RuleExecutionState.Failed : ConsistencyRulesFulfilled.Value;

        return AllFulfilled.Value;
    }

    private void Sort()
    {
        // All rules are kept, with the failed ones placed first so they appear at the top of the
        // list, followed by the remaining non-satisfied rules and then the satisfied ones.
        var satisfied = ConsistencyRules.Where(x => x.Rule.RuleExecutionState == RuleExecutionState.Satisfied).ToList();
        // Where keeps the current order, so rules keep their relative order within each group
        // after the regrouping below.
        var failed = ConsistencyRules.Where(x => x.Rule.RuleExecutionState == RuleExecutionState.Failed).ToList();
        var others = ConsistencyRules.Where(x => x.Rule.RuleExecutionState != RuleExecutionState.Satisfied && x.Rule.RuleExecutionState != RuleExecutionState.Failed).ToList();

        ConsistencyRules.Clear();
        ConsistencyRules.AddRange(failed);
        ConsistencyRules.AddRange(others);
        ConsistencyRules.AddRange(satisfied);
    }
}
