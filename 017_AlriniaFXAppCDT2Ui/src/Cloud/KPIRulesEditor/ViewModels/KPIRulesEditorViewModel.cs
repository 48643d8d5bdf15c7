/*
 * Backs an editor window for KPI status-report rules. When the view loads, it wraps every rule
 * from the service's SRR and SUB collections in an editable UI item. Its commands either reload
 * the rules from one fixed config file or write the edited values back to that file. Load and save
 * failures are logged and shown in a message box, and closing the window cleans up every item.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Models;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.ViewModels;

public class KPIRulesEditorViewModel : BaseWindowViewModel
{
    private readonly ILocalizationService _localizationServiceExcel;

    private readonly string _configFileNameAbs;

    private RelayCommand _loadConfigCmd;

    private RelayCommand _saveConfigCmd;

    public SnapshotStatusReportService SnapshotStatusReportService { get; }

    public ObservableCollection<UiKPIRuleConfig> StatusReportConfigs { get; } = new ObservableCollection<UiKPIRuleConfig>();

    /// <summary>
    /// The tooltip is the localized text with its $CONFIG_NAME$ placeholder replaced by the
    /// absolute config path.
    /// </summary>
    public string LoadConfigToolTip => SoftwareTexts.T_KPIAnalysisViewModel_LoadValuesFrom.Replace("$CONFIG_NAME$", _configFileNameAbs);

    public string SaveConfigToolTip => SoftwareTexts.T_KPIAnalysisViewModel_SavesValuesTo.Replace("$CONFIG_NAME$", _configFileNameAbs);

    /// <summary>
    /// The command is created on first access and cached. If the file is missing, an error is shown
    /// and the service is not called.
    /// </summary>
    public RelayCommand LoadConfigCmd => _loadConfigCmd ?? (_loadConfigCmd = _loadConfigCmd = new RelayCommand(delegate
    {
        if (!File.Exists(_configFileNameAbs))
        {
            MessageBoxEx.ShowError(base.View, SoftwareTexts.T_FirmwareManagerWindow_TheFileDoesNotExist);
        }
        else
        {
            try
            {
                // Any exception is logged and shown instead of propagating, so the window stays
                // usable after a bad file.
                SnapshotStatusReportService.UpdateConfigs(_configFileNameAbs);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBoxEx.ShowError(base.View, ex);
            }
        }
    }));

    public RelayCommand SaveConfigCmd => _saveConfigCmd ?? (_saveConfigCmd = _saveConfigCmd = new RelayCommand(delegate
    {
        // Each item copies its edited values into its model first, so the save writes the user's
        // edits rather than the old values.
        StatusReportConfigs.ForEach(delegate(UiKPIRuleConfig x)
        {
            x.SetValuesToModel();
        });
        try
        {
            SnapshotStatusReportService.SaveConfigs(_configFileNameAbs);
            // After saving, the service reloads the configs from the file it has just written.
            SnapshotStatusReportService.UpdateConfigs(_configFileNameAbs);
        }
        catch (Exception ex)
        {
            Log.Error(ex);
            MessageBoxEx.ShowError(base.View, ex);
        }
    }));

    public KPIRulesEditorViewModel(SnapshotStatusReportService snapshotStatusReportService, ILocalizationService localizationServiceExcel, string configFileNameAbs)
    {
        SnapshotStatusReportService = snapshotStatusReportService;
        _localizationServiceExcel = localizationServiceExcel;
        _configFileNameAbs = configFileNameAbs;
    }

    protected override async void OnViewLoaded()
    {
        // The rule collections are enumerated on a thread-pool thread, but each Add is posted to
        // the UI dispatcher because the bound collection is changed there.
        await Task.Run(delegate
        {
            SnapshotStatusReportService.SRR_BaseCollection.ForEach(delegate(SRR_Base x)
            {
                // Items are added at ApplicationIdle priority, so the list fills while the UI is
                // idle. The posts are not awaited, so the task can finish before every item
                // appears. SRR items are queued before SUB items.
                Application.Current.Dispatcher.InvokeAsync(delegate
                {
                    StatusReportConfigs.Add(new UiKPIRuleConfig(x, _localizationServiceExcel));
                }, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            });
            SnapshotStatusReportService.SUB_BaseCollection.ForEach(delegate(SUB_Base x)
            {
                Application.Current.Dispatcher.InvokeAsync(delegate
                {
                    StatusReportConfigs.Add(new UiKPIRuleConfig(x, _localizationServiceExcel));
                }, System.Windows.Threading.DispatcherPriority.ApplicationIdle);
            });
        });
    }

    /// <summary>
    /// Cleanup runs on every item. The method always returns true, so closing is never cancelled.
    /// </summary>
    protected override Task<bool> OnViewClosing()
    {
        StatusReportConfigs.ForEach(delegate(UiKPIRuleConfig x)
        {
            x.Cleanup();
        });
        return Task.FromResult(result: true);
    }
}
