/*
 * Presents one rule for the rules editor. For SRR_Base rules it copies the display texts,
 * traffic-light colors and valid products. It also lists the selectable revisions and mirrors the
 * rule's comparison variables as UiComparisonVariable items. Edits stay in this object until
 * SetValuesToModel pushes the selected revision and every variable's value into the rule. The
 * constructor subscribes to the rule's StatusReportRuleConfigBaseChanged event, and Cleanup must
 * be called to dispose the texts and detach that handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Common.General.Actuator;
using DynamicData;
using GalaSoft.MvvmLight;
using MoreLinq.Extensions;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Models;

public class UiKPIRuleConfig : ViewModelBase
{
    private readonly RuleBase _rule;

    private uint _selectedRevision;

    public string ID { get; }

    public ObservableCollection<UiComparisonVariable> ComparisonVariables { get; } = new ObservableCollection<UiComparisonVariable>();

    public TranslatableStringEx Name { get; }

    public TrafficLightColor CustomerColor { get; }

    public TranslatableStringEx CustomerText { get; }

    public TrafficLightColor ServiceColor { get; }

    public TranslatableStringEx ServiceText { get; }

    public List<uint> Revisions { get; }

    public List<string> ValidProducts { get; }

    public uint SelectedRevision
    {
        get
        {
            return _selectedRevision;
        }
        set
        {
            Set("SelectedRevision", ref _selectedRevision, value);
        }
    }

    public UiKPIRuleConfig(RuleBase rule, ILocalizationService localizationService)
    {
        _rule = rule;
        ID = rule.RuleConfig.ID;
        // Rules that are not SRR_Base leave Name, both texts and ValidProducts null, and both
        // colors at their default values.
        if (rule is SRR_Base srrRule)
        {
            Name = new TranslatableStringEx(rule.RuleConfig.NameTextId, localizationService);
            CustomerColor = srrRule.StatusReportRuleConfigSRR.CustomerColor;
            CustomerText = new TranslatableStringEx(srrRule.StatusReportRuleConfigSRR.CustomerTextId, localizationService);
            ServiceColor = srrRule.StatusReportRuleConfigSRR.ServiceColor;
            ServiceText = new TranslatableStringEx(srrRule.StatusReportRuleConfigSRR.ServiceTextId, localizationService);
            ValidProducts = srrRule.ValidProducts.Select((x) => x.GetDisplayName()).ToList();
        }
        SelectedRevision = rule.RuleConfig.Revision;
        Revisions = new List<uint>();
        // Lists the revisions from 1 up to LatestRevision: a LatestRevision of 3 gives [1, 2, 3],
        // and 0 gives an empty list.
        for (uint revision = 1u; revision <= rule.LatestRevision; revision++)
        {
            Revisions.Add(revision);
        }
        UpdateComparisonVariables();
        // Subscribed after the first fill, so the list is built once here and then again on each
        // change event.
        _rule.StatusReportRuleConfigBaseChanged += OnStatusReportRuleConfigBaseChanged;
    }

    public void SetValuesToModel()
    {
        _rule.RuleConfig.Revision = SelectedRevision;
        ComparisonVariables.ForEach(delegate(UiComparisonVariable x)
        {
            x.SetValue();
        });
    }

    public override void Cleanup()
    {
        base.Cleanup();
        Name?.Dispose();
        CustomerText?.Dispose();
        ServiceText?.Dispose();
        if (_rule != null)
        {
            _rule.StatusReportRuleConfigBaseChanged -= OnStatusReportRuleConfigBaseChanged;
        }
    }

    private void OnStatusReportRuleConfigBaseChanged(object sender, EventArgs e)
    {
        UpdateComparisonVariables();
    }

    private void UpdateComparisonVariables()
    {
        // Rebuilding replaces every item, so any unsaved edits in the old items are lost when the
        // rule raises its change event.
        ComparisonVariables.Clear();
        ComparisonVariables.AddRange(_rule.RuleConfig.ComparisonVariables.Select((x) => new UiComparisonVariable(x)));
    }
}
