/*
 * Loads actuator snapshot files picked by folder or file dialog, removes duplicates, extracts them
 * and groups them by serial number. It then computes KPI data per group through
 * DeviceDataAnalysisManager and runs the status report rules on each snapshot, publishing the
 * results into bound collections. UiKPIDataSets is the hub: its CollectionChanged handler flattens
 * every added set's per-file rule results into StatusReportRuleItems, and the workbook export,
 * feedback mail and Clear command all read or reset it. Long work runs under IsBusy, reports
 * progress in BusyMessage and stops at checkpoints once the shared cancellation source is
 * cancelled when the view closes.
 */
using DynamicData;
using System;
using System.Collections.Generic;
using System.DirectoryServices.AccountManagement;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.FX.App.Common.Ui.Settings;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.Models;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Cloud.KPIRulesEditor.Views;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using System.ComponentModel;
using GalaSoft.MvvmLight.CommandWpf;
using MoreLinq.Extensions;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;
using static Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts;

namespace Alrinia.FX.App.CDT2.Ui.Cloud.KPIAnalysis.ViewModels
{
    public class KPIAnalysisViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Bare file name only; StatusReportConfigFileNameAbs combines it with the user's SRR
        /// documents folder, and that full path is what the rules editor receives.
        /// </summary>
        private const string _statusReportConfigFileNameWithoutPath = "StatusReportRule.conf";

        /// <summary>
        /// Expression-bodied, so the text is fetched on each access instead of being stored once;
        /// the table builders use this same property for the column header and the row key, so both
        /// match within one table build.
        /// </summary>
        private static string StatusServiceText => T_KPIAnalysis_RecommendationStateService;
        private static string StatusCustomerText => T_KPIAnalysis_RecommendationStateCustomer;

        /// <summary>
        /// One manager per view model. KPI calculation, status report analysis, the end-of-service
        /// check and the rules editor all go through it, so the status report service that Analyze
        /// creates on first use is the same one the editor is given.
        /// </summary>
        public DeviceDataAnalysisManager DeviceDataAnalysisManager { get; } = new DeviceDataAnalysisManager();

        /// <summary>
        /// Computed once per instance from SpecialFolders.UserDocumentsPathSRR and the
        /// configuration file name.
        /// </summary>
        private readonly string StatusReportConfigFileNameAbs = Path.Combine(SpecialFolders.UserDocumentsPathSRR, _statusReportConfigFileNameWithoutPath);

        /// <summary>
        /// One entry per serial number that kept at least one analysable snapshot. Analyze only
        /// appends to it and ClearCmd empties it, so the results of several runs accumulate until
        /// the user clears them.
        /// </summary>
        public ObservableCollection<UiKPIDataSet> UiKPIDataSets { get; } = new ObservableCollection<UiKPIDataSet>();

        /// <summary>
        /// Derived list that no command fills directly: the constructor's handler appends rows when
        /// data sets are added to UiKPIDataSets and empties it when that collection is reset.
        /// </summary>
        public ObservableCollection<StatusReportRuleItem> StatusReportRuleItems { get; } = new ObservableCollection<StatusReportRuleItem>();

        private UiKPIDataSet _selectedUiKPIDataSet;
        public UiKPIDataSet SelectedUiKPIDataSet
        {
            get => _selectedUiKPIDataSet;
            set => Set(ref _selectedUiKPIDataSet, value);
        }

        /// <summary>
        /// Snapshots that failed either in the KPI stage (from the bundle) or when reopened for the
        /// status report pass. Analyze clears this list at the start of every run, while
        /// UiKPIDataSets is kept.
        /// </summary>
        public ObservableCollection<UiKPIDataSetFile> UiIncorrectKPIDataSetFiles { get; } = new ObservableCollection<UiKPIDataSetFile>();

        private EndOfServiceObject _checkEoSEoPResult;
        /// <summary>
        /// Set raises a property change, so the view can show the object produced by the latest
        /// CheckEoSEoPCmd call.
        /// </summary>
        public EndOfServiceObject CheckEoSEoPResult
        {
            get => _checkEoSEoPResult;
            set => Set(ref _checkEoSEoPResult, value);
        }

        /// <summary>
        /// Created on first access and then reused, so every binding gets the same command
        /// instance; the same lazy pattern is used by all commands below.
        /// </summary>
        public RelayCommand SelectDirectoryCmd
        {
            get
            {
                return _selectDirectoryCmd ??
                    (_selectDirectoryCmd = _selectDirectoryCmd = new RelayCommand(SelectDirectory));
            }
        }
        private RelayCommand _selectDirectoryCmd;

        public RelayCommand SelectFilesCmd
        {
            get
            {
                return _selectFilesCmd ??
                    (_selectFilesCmd = _selectFilesCmd = new RelayCommand(SelectFiles));
            }
        }
        private RelayCommand _selectFilesCmd;

        public RelayCommand OpenRulesEditorCmd
        {
            get
            {
                return _openRulesEditorCmd ??
                    (_openRulesEditorCmd = _openRulesEditorCmd = new RelayCommand(OpenSnapshotStatusReportEditor));
            }
        }
        private RelayCommand _openRulesEditorCmd;

        /// <summary>
        /// Writes two sheets to a user-chosen xlsx file, an overview with one row per serial number
        /// and a snapshot sheet with one row per file, then opens the file. The second lambda is
        /// the CanExecute check, so export is only offered while at least one data set is loaded.
        /// </summary>
        public RelayCommand ExportExcelCmd
        {
            get
            {
                return _excelExportCmd ??
                    (_excelExportCmd =
                     _excelExportCmd = new RelayCommand(() =>
                     {
                         // The default name is the current time as a directory string, an
                         // underscore, the ribbon title with spaces removed and the xlsx filter
                         // extension; a title such as "KPI Analysis" becomes "KPIAnalysis". The
                         // dialog may change fileName through ref.
                         string fileName = DateTime.Now.ToDirectoryString() + "_" + T_Ribbon_KPIAnalysis.Replace(" ", "") + FileExtensions.GetFilterExtension(FileExtensionType.Xlsx);
                         // A cancelled dialog ends the export before any table is built or
                         // anything is written.
                         if (!SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "KPIAnalysisViewModel", FileExtensionType.Xlsx)))
                             return;
                         // The overview builder sorts the data sets by serial number and returns
                         // that list through out; the files sheet is built from the same list, so
                         // both sheets cover exactly the same data sets.
                         ExcelTable excelOverviewTable = CreateOverviewTable(fileName, out List<UiKPIDataSet> orderedDataSet);
                         ExcelTable excelFilesTable = CreateFilesTable(fileName, orderedDataSet);

                         // Sheets are added overview first, then snapshots, and nothing reaches
                         // the disk until Write is called.
                         ExcelHelperNPOI excelHelper = new ExcelHelperNPOI(fileName);
                         excelHelper.AddSheet(T_HomePage_Overview_Subtitle, excelOverviewTable.HeaderDict, excelOverviewTable.Rows);
                         excelHelper.AddSheet(T_KPIAnalysis_SnapshotView, excelFilesTable.HeaderDict, excelFilesTable.Rows);
                         excelHelper.Write();
                         // Opens the saved workbook with whatever application the shell associates
                         // with the file type.
                         global::System.Diagnostics.Process.Start(new global::System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
                     }, () => UiKPIDataSets.Any()));
            }
        }
        private RelayCommand _excelExportCmd;

        /// <summary>
        /// The command parameter is the actuator name passed on to the end-of-service check.
        /// </summary>
        public RelayCommand<string> CheckEoSEoPCmd
        {
            get
            {
                return _checkEoSEoPCmd ?? (_checkEoSEoPCmd = _checkEoSEoPCmd = new RelayCommand<string>(actuatorName =>
                {
                    // The check fills eoS through its out parameter; any return value is ignored
                    // and whatever eoS holds is stored in CheckEoSEoPResult.
                    DeviceDataAnalysisManager.CheckEndOfService(actuatorName, out EndOfServiceObject eoS);
                    CheckEoSEoPResult = eoS;
                }));
            }
        }
        private RelayCommand<string> _checkEoSEoPCmd;

        public RelayCommand ClearCmd
        {
            get
            {
                // Clearing UiKPIDataSets raises a Reset event, which the constructor's handler
                // turns into clearing StatusReportRuleItems, so after this command all three lists
                // are empty.
                return _clearCmd ?? (_clearCmd = _clearCmd = new RelayCommand(() =>
                {
                    UiKPIDataSets.Clear();
                    UiIncorrectKPIDataSetFiles.Clear();
                }));
            }
        }
        private RelayCommand _clearCmd;


        public RelayCommand<UiKPIDataSet> SendFeedbackCmd
        {
            get
            {
                // The parameter is the data set the user gives feedback on; View is passed along
                // so an error box has an owner window.
                return _sendFeedbackCmd ?? (_sendFeedbackCmd = _sendFeedbackCmd = new RelayCommand<UiKPIDataSet>(o =>
                {
                    CreateAndSendEmail(o, View);
                }));
            }
        }
        private RelayCommand<UiKPIDataSet> _sendFeedbackCmd;

        /// <summary>
        /// Created once and readonly, so after OnViewClosed cancels it, every later Analyze call on
        /// this instance stops at its first cancellation check.
        /// </summary>
        private readonly CancellationTokenSource _ctSource = new CancellationTokenSource();

        public KPIAnalysisViewModel()
        {
            // Keeps StatusReportRuleItems in step with UiKPIDataSets: a reset empties it, and
            // added sets contribute one row per rule result of each of their files.
            UiKPIDataSets.CollectionChanged += delegate (object _, NotifyCollectionChangedEventArgs args) 
            {
                // Clear raises Reset without listing the old items, so the derived rule list has
                // to be emptied wholesale rather than item by item.
                if (args.Action == NotifyCollectionChangedAction.Reset)
                {
                    StatusReportRuleItems.Clear();
                    return;
                }

                // Actions that carry no new items, such as a removal, return here and leave the
                // rule items as they are.
                if (!(args.NewItems is { } newItems))
                    return;

                newItems.Cast<UiKPIDataSet>()
                    .ForEach(x =>
                    {
                        x.UiKpiDataSetFiles
                            .ToList()
                            .ForEach(y =>
                            {
                                // Each analysis result of a file becomes one row holding the
                                // snapshot name, rule ID, localized rule name, result type as text
                                // and additional information; a file with three results adds three
                                // rows. Analyze sets each file's status report result before
                                // adding the set, and this lookup relies on that order.
                                IEnumerable<StatusReportRuleItem> statusReportRuleItems = y.RecommendedAction
                                    .Result.AllAnalyzationResults.Select(z => new StatusReportRuleItem(
                                        y.SnapshotFilename,
                                        z.SRRRule.ID,
                                        LocalizationServiceSRR.Instance.GetText(z.SRRRule.RuleConfig.NameTextId),
                                        z.ResultType.ToString(),
                                        z.AdditionalInformation));

                                StatusReportRuleItems.AddRange(statusReportRuleItems);
                            });
                    });
            };
        }
        
        protected override void OnViewLoaded()
        {
            // The header texts of both field-name singletons are switched to updating while the
            // view is open; OnViewClosed switches them off again.
            UiKPIDataSetFieldNames.Instance.EnableTextUpdate();
            UiKPIDataSetFileFieldNames.Instance.EnableTextUpdate();

            base.OnViewLoaded();
        }

        protected override void OnViewClosed()
        {
            // Cancelling first lets running analysis loops stop at their next check before the
            // field-name updates are disabled and the base class closes the view.
            _ctSource.Cancel();

            UiKPIDataSetFieldNames.Instance.DisableTextUpdate();
            UiKPIDataSetFileFieldNames.Instance.DisableTextUpdate();

            base.OnViewClosed();
        }
        
        /// <summary>
        /// Builds the snapshot sheet. Column order comes from the AddColumnHeader calls, and each
        /// row dictionary is keyed by the same header strings, so adding a column needs both a
        /// header call and a matching row entry.
        /// </summary>
        private ExcelTable CreateFilesTable(string fileName, List<UiKPIDataSet> orderedDataSets)
        {
            ExcelTable excelTable = null;
            excelTable = new ExcelTable(fileName);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.SnapshotFilenameHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.SerialNumberHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.OrderNumberHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TimeStampHeader);
            excelTable.AddColumnHeader(StatusServiceText);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.RecommendationServiceHeader);
            excelTable.AddColumnHeader(StatusCustomerText);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.RecommendationCustomerHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.AnalysisStartHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.AnalysisEndHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.UptimeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MostFrequentErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.LastOccurredErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.LongestPendingErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxDetectedOperatingModeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MedianDetectedOperatingModeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MotorRunningTimeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxMotorRunningTimePerHourHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.OperatingHoursHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MotorStartsHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxMotorStartsPerHourHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MeanTorqueValueHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ThermalFaultsCountHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TorqueFaultsCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TorqueFaultsOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.LimitSwitchTrippingsCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.LimitSwitchTrippingsOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TorqueSwitchTrippingsCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TorqueSwitchTrippingsOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.RotationDirectionIncorrectCountHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxTempControlsHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MinTempControlsHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxTempMWGHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MinTempMWGHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MaxVibrationHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MotorStrokeOperatingTimeOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MotorStrokeOperatingTimeCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.FullStrokeEquivalentHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ValveCycleCountHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.FirmwareVersionHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TrippingTorqueCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TrippingTorqueOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TypeOfEndPositionClosedHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.TypeOfEndPositionOpenedHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ClosingRotationHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.AvailableBusHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ProfibusIdentNumberHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.DP1SlaveAddressHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.DP2SlaveAddressHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MD1SlaveAddressHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.MD2SlaveAddressHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ProfinetIpAddressHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ProfinetDeviceNameHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.IdleTimeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ReversingPreventionHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.SetpointToleranceOpenHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.SetpointToleranceCloseHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ProductionDateHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFileFieldNames.Instance.ProductNameHeader);
            // Files of all data sets are flattened and sorted by serial number; OrderBy is stable,
            // so files of one serial number keep the order they had inside their data set.
            List<UiKPIDataSetFile> orderedDataSetFiles =
                orderedDataSets.SelectMany(x => x.UiKpiDataSetFiles).OrderBy(x => x.SerialNumber).ToList();
            foreach (UiKPIDataSetFile orderedDataSet in orderedDataSetFiles)
            {
                // One row per snapshot file; the time stamp uses the "G" standard format, and the
                // service and customer status colors are written as their enum names next to the
                // matching recommendation texts.
                excelTable.AddRow(new Dictionary<string, ExcelCell>()
                {
                    { UiKPIDataSetFileFieldNames.Instance.SnapshotFilenameHeader, ExcelCell.Create(orderedDataSet.SnapshotFilename) },
                    { UiKPIDataSetFileFieldNames.Instance.SerialNumberHeader, ExcelCell.Create(orderedDataSet.SerialNumber) },
                    { UiKPIDataSetFileFieldNames.Instance.OrderNumberHeader, ExcelCell.Create(orderedDataSet.OrderNumber) },
                    { UiKPIDataSetFileFieldNames.Instance.TimeStampHeader, ExcelCell.Create(orderedDataSet.TimeStamp.ToString("G")) },
                    { StatusServiceText, ExcelCell.Create(orderedDataSet.RecommendedAction.ColorService.ToString()) },
                    { UiKPIDataSetFileFieldNames.Instance.RecommendationServiceHeader, ExcelCell.Create(orderedDataSet.RecommendedAction.GetServiceRecommendation()) },
                    { StatusCustomerText, ExcelCell.Create(orderedDataSet.RecommendedAction.ColorCustomer.ToString()) },
                    { UiKPIDataSetFileFieldNames.Instance.RecommendationCustomerHeader, ExcelCell.Create(orderedDataSet.RecommendedAction.GetCustomerRecommendation()) },
                    { UiKPIDataSetFileFieldNames.Instance.AnalysisStartHeader, ExcelCell.Create(orderedDataSet.AnalysisStart) },
                    { UiKPIDataSetFileFieldNames.Instance.AnalysisEndHeader, ExcelCell.Create(orderedDataSet.AnalysisEnd) },
                    { UiKPIDataSetFileFieldNames.Instance.UptimeHeader, ExcelCell.Create(orderedDataSet.Uptime) },
                    { UiKPIDataSetFileFieldNames.Instance.MostFrequentErrorHeader, ExcelCell.Create(orderedDataSet.MostFrequentError) },
                    { UiKPIDataSetFileFieldNames.Instance.LastOccurredErrorHeader, ExcelCell.Create(orderedDataSet.LastOccurredError) },
                    { UiKPIDataSetFileFieldNames.Instance.LongestPendingErrorHeader, ExcelCell.Create(orderedDataSet.LongestPendingError) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxDetectedOperatingModeHeader, ExcelCell.Create(orderedDataSet.MaxDetectedOperatingMode) },
                    { UiKPIDataSetFileFieldNames.Instance.MedianDetectedOperatingModeHeader, ExcelCell.Create(orderedDataSet.MedianDetectedOperatingMode) },
                    { UiKPIDataSetFileFieldNames.Instance.MotorRunningTimeHeader, ExcelCell.Create(orderedDataSet.MotorRunningTime) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxMotorRunningTimePerHourHeader, ExcelCell.Create(orderedDataSet.MaxMotorRunningTimePerHour) },
                    { UiKPIDataSetFileFieldNames.Instance.OperatingHoursHeader, ExcelCell.Create(orderedDataSet.OperatingHours) },
                    { UiKPIDataSetFileFieldNames.Instance.MotorStartsHeader, ExcelCell.Create(orderedDataSet.MotorStarts) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxMotorStartsPerHourHeader, ExcelCell.Create(orderedDataSet.MaxMotorStartsPerHour) },
                    { UiKPIDataSetFileFieldNames.Instance.MeanTorqueValueHeader, ExcelCell.Create(orderedDataSet.MeanTorqueValue) },
                    { UiKPIDataSetFileFieldNames.Instance.ThermalFaultsCountHeader, ExcelCell.Create(orderedDataSet.ThermalFaultsCount) },
                    { UiKPIDataSetFileFieldNames.Instance.TorqueFaultsCloseHeader, ExcelCell.Create(orderedDataSet.TorqueFaultsClose) },
                    { UiKPIDataSetFileFieldNames.Instance.TorqueFaultsOpenHeader, ExcelCell.Create(orderedDataSet.TorqueFaultsOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.LimitSwitchTrippingsCloseHeader, ExcelCell.Create(orderedDataSet.LimitSwitchTrippingsClose) },
                    { UiKPIDataSetFileFieldNames.Instance.LimitSwitchTrippingsOpenHeader, ExcelCell.Create(orderedDataSet.LimitSwitchTrippingsOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.TorqueSwitchTrippingsCloseHeader, ExcelCell.Create(orderedDataSet.TorqueSwitchTrippingsClose) },
                    { UiKPIDataSetFileFieldNames.Instance.TorqueSwitchTrippingsOpenHeader, ExcelCell.Create(orderedDataSet.TorqueSwitchTrippingsOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.RotationDirectionIncorrectCountHeader, ExcelCell.Create(orderedDataSet.RotationDirectionIncorrectCount) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxTempControlsHeader, ExcelCell.Create(orderedDataSet.MaxTempControls) },
                    { UiKPIDataSetFileFieldNames.Instance.MinTempControlsHeader, ExcelCell.Create(orderedDataSet.MinTempControls) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxTempMWGHeader, ExcelCell.Create(orderedDataSet.MaxTempMWG) },
                    { UiKPIDataSetFileFieldNames.Instance.MinTempMWGHeader, ExcelCell.Create(orderedDataSet.MinTempMWG) },
                    { UiKPIDataSetFileFieldNames.Instance.MaxVibrationHeader, ExcelCell.Create(orderedDataSet.MaxVibration) },
                    { UiKPIDataSetFileFieldNames.Instance.MotorStrokeOperatingTimeOpenHeader, ExcelCell.Create(orderedDataSet.MotorStrokeOperatingTimeOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.MotorStrokeOperatingTimeCloseHeader, ExcelCell.Create(orderedDataSet.MotorStrokeOperatingTimeClose) },
                    { UiKPIDataSetFileFieldNames.Instance.FullStrokeEquivalentHeader, ExcelCell.Create(orderedDataSet.FullStrokeEquivalent) },
                    { UiKPIDataSetFileFieldNames.Instance.ValveCycleCountHeader, ExcelCell.Create(orderedDataSet.ValveCycleCount) },
                    { UiKPIDataSetFileFieldNames.Instance.FirmwareVersionHeader, ExcelCell.Create(orderedDataSet.FirmwareVersion) },
                    { UiKPIDataSetFileFieldNames.Instance.TrippingTorqueCloseHeader, ExcelCell.Create(orderedDataSet.TrippingTorqueClose) },
                    { UiKPIDataSetFileFieldNames.Instance.TrippingTorqueOpenHeader, ExcelCell.Create(orderedDataSet.TrippingTorqueOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.TypeOfEndPositionClosedHeader, ExcelCell.Create(orderedDataSet.TypeOfEndPositionClosed) },
                    { UiKPIDataSetFileFieldNames.Instance.TypeOfEndPositionOpenedHeader, ExcelCell.Create(orderedDataSet.TypeOfEndPositionOpened) },
                    { UiKPIDataSetFileFieldNames.Instance.ClosingRotationHeader, ExcelCell.Create(orderedDataSet.ClosingRotation) },
                    { UiKPIDataSetFileFieldNames.Instance.AvailableBusHeader, ExcelCell.Create(orderedDataSet.AvailableBus) },
                    { UiKPIDataSetFileFieldNames.Instance.ProfibusIdentNumberHeader, ExcelCell.Create(orderedDataSet.ProfibusIdentNumber) },
                    { UiKPIDataSetFileFieldNames.Instance.DP1SlaveAddressHeader, ExcelCell.Create(orderedDataSet.DP1SlaveAddress) },
                    { UiKPIDataSetFileFieldNames.Instance.DP2SlaveAddressHeader, ExcelCell.Create(orderedDataSet.DP2SlaveAddress) },
                    { UiKPIDataSetFileFieldNames.Instance.MD1SlaveAddressHeader, ExcelCell.Create(orderedDataSet.MD1SlaveAddress) },
                    { UiKPIDataSetFileFieldNames.Instance.MD2SlaveAddressHeader, ExcelCell.Create(orderedDataSet.MD2SlaveAddress) },
                    { UiKPIDataSetFileFieldNames.Instance.ProfinetIpAddressHeader, ExcelCell.Create(orderedDataSet.ProfinetIpAddress) },
                    { UiKPIDataSetFileFieldNames.Instance.ProfinetDeviceNameHeader, ExcelCell.Create(orderedDataSet.ProfinetDeviceName) },
                    { UiKPIDataSetFileFieldNames.Instance.IdleTimeHeader, ExcelCell.Create(orderedDataSet.IdleTime) },
                    { UiKPIDataSetFileFieldNames.Instance.ReversingPreventionHeader, ExcelCell.Create(orderedDataSet.ReversingPrevention) },
                    { UiKPIDataSetFileFieldNames.Instance.SetpointToleranceOpenHeader, ExcelCell.Create(orderedDataSet.SetpointToleranceOpen) },
                    { UiKPIDataSetFileFieldNames.Instance.SetpointToleranceCloseHeader, ExcelCell.Create(orderedDataSet.SetpointToleranceClose) },
                    { UiKPIDataSetFileFieldNames.Instance.ProductionDateHeader, ExcelCell.Create(orderedDataSet.ProductionDate) },
                    { UiKPIDataSetFileFieldNames.Instance.ProductNameHeader, ExcelCell.Create(orderedDataSet.ProductName) }
                });
            }

            return excelTable;
        }

        /// <summary>
        /// Builds the overview sheet with one row per data set. The status and recommendation
        /// columns come only from each set's LatestFile, while the error, uptime, mode, percentage
        /// and analysis-range columns use the set's own values.
        /// </summary>
        private ExcelTable CreateOverviewTable(string fileName, out List<UiKPIDataSet> orderedDataSets)
        {
            ExcelTable excelTable = null;

            excelTable = new ExcelTable(fileName);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.SerialNumberHeader);
            excelTable.AddColumnHeader(StatusServiceText);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.RecommendationServiceHeader);
            excelTable.AddColumnHeader(StatusCustomerText);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.RecommendationCustomerHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.MostFrequentErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.LastOccurredErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.LongestPendingErrorHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.UptimeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.MaxDetectedOperatingModeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.MedianDetectedOperatingModeHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.AnalyzablePercentageHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.AnalysisStartHeader);
            excelTable.AddColumnHeader(UiKPIDataSetFieldNames.Instance.AnalysisEndHeader);
            
            // This serial-number order is returned through the out parameter and is reused by the
            // files sheet.
            orderedDataSets = UiKPIDataSets.OrderBy(x => x.SerialNumber).ToList();
            foreach (UiKPIDataSet orderedDataSet in orderedDataSets)
            {
                excelTable.AddRow(new Dictionary<string, ExcelCell>()
                {
                    { UiKPIDataSetFieldNames.Instance.SerialNumberHeader, ExcelCell.Create(orderedDataSet.SerialNumber) },
                    { StatusServiceText, ExcelCell.Create(orderedDataSet.LatestFile.RecommendedAction.ColorService.ToString()) },
                    { UiKPIDataSetFieldNames.Instance.RecommendationServiceHeader, ExcelCell.Create(orderedDataSet.LatestFile.RecommendedAction.GetServiceRecommendation()) },
                    { StatusCustomerText, ExcelCell.Create(orderedDataSet.LatestFile.RecommendedAction.ColorCustomer.ToString()) },
                    { UiKPIDataSetFieldNames.Instance.RecommendationCustomerHeader, ExcelCell.Create(orderedDataSet.LatestFile.RecommendedAction.GetCustomerRecommendation()) },
                    { UiKPIDataSetFieldNames.Instance.MostFrequentErrorHeader, ExcelCell.Create(orderedDataSet.MostFrequentError) },
                    { UiKPIDataSetFieldNames.Instance.LastOccurredErrorHeader, ExcelCell.Create(orderedDataSet.LastOccurredError) },
                    { UiKPIDataSetFieldNames.Instance.LongestPendingErrorHeader, ExcelCell.Create(orderedDataSet.LongestPendingError) },
                    { UiKPIDataSetFieldNames.Instance.UptimeHeader, ExcelCell.Create(orderedDataSet.Uptime) },
                    { UiKPIDataSetFieldNames.Instance.MaxDetectedOperatingModeHeader, ExcelCell.Create(orderedDataSet.MaxDetectedOperatingMode) },
                    { UiKPIDataSetFieldNames.Instance.MedianDetectedOperatingModeHeader, ExcelCell.Create(orderedDataSet.MedianDetectedOperatingMode) },
                    { UiKPIDataSetFieldNames.Instance.AnalyzablePercentageHeader, ExcelCell.Create(orderedDataSet.AnalyzablePercentage) },
                    { UiKPIDataSetFieldNames.Instance.AnalysisStartHeader, ExcelCell.Create(orderedDataSet.AnalysisStart) },
                    { UiKPIDataSetFieldNames.Instance.AnalysisEndHeader, ExcelCell.Create(orderedDataSet.AnalysisEnd) }
                });
            }

            return excelTable;
        }

        [Localizable(false)]
        private static void CreateAndSendEmail(UiKPIDataSet kpiDataSet, Window view)
        {
            // Decides which list the mail quotes: service recommendations for users with status
            // report service view access, customer recommendations otherwise.
            bool serviceAccess = ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.HasStatusReportServiceViewAccess;
            // For serial number "123" and version "4.5", the subject becomes "CDT Report - 123 -
            // 4.5".
            string subject = "CDT Report - " + kpiDataSet.SerialNumber + " - " + ApplicationWideSettings.Instance.ApplicationInfoVersion;

            // A German UI language gets the German template; every other language falls back to
            // the English one.
            HtmlStringBuilder sb = LocalizationService.Instance.CurrentLanguage == LanguageType.German
                ? CreateTextGerman(kpiDataSet, serviceAccess)
                : CreateTextEnglish(kpiDataSet, serviceAccess);

            // Only the latest snapshot of the set is attached, not every file of the serial
            // number.
            string attachment = kpiDataSet.LatestFile.SnapshotFilename;
            try
            {
                // Hands subject, HTML body, recipient and attachment to OpenDefaultMailApp with
                // the temp folder as working location; any exception is logged and a generic error
                // box is shown instead of reaching the command.
                global::Alrinia.Client.Modules.Utils.FX.Logic.Email.EmailOverEml.OpenDefaultMailApp(SpecialFolders.TempPath, true, subject, sb.ToString(), "kpi-feedback@vendor.example", attachment);
            }
            catch (Exception ex)
            {
                Log.Error(ex);
                MessageBoxEx.ShowError(view, T_ServiceError_UnknownErrorOccured);
            }
        }

        [Localizable(false)]
        private static HtmlStringBuilder CreateTextEnglish(UiKPIDataSet kpiDataSet, bool serviceAccess)
        {
            // Body layout: greeting, intro line, then a recommendation heading that includes the
            // word Service only for users with service access.
            HtmlStringBuilder sb = new HtmlStringBuilder("Dear GTS-Team,");
            sb.AppendLine();
            sb.AppendLine("the following snapshot analysis guidance can be improved:");
            sb.AppendLine();
            sb.AppendLine("Recommendation " + (serviceAccess ? "Service" : "") + ":");

            foreach (RecommendationItem recommendationItem in serviceAccess
                         ? kpiDataSet.LatestFile.RecommendedAction.RecommendationsService
                         : kpiDataSet.LatestFile.RecommendedAction.RecommendationsCustomer)
            {
                sb.AppendLine();
                sb.AppendLine();
                // Each recommendation gets two blank lines, then a bold line of rule ID, revision
                // and name, then its text; rule "R1" at revision 2 named "Torque" gives the bold
                // line "R1 (Revision 2) Torque".
                sb.BoldStart().Append(recommendationItem.Result.SRRRule.ID).Append(" (Revision ").Append(recommendationItem.Result.SRRRule.RuleConfig.Revision.ToString()).Append(") ").Append(recommendationItem.Name).BoldEnd();
                sb.AppendLine(recommendationItem.Recommendation);
            }

            // Bold placeholders are left for the user to overwrite in the mail program, and the
            // signature comes from GetUserDisplayName, which may be empty.
            sb
                .AppendLine()
                .AppendLine("A better recommended action would be:")
                .AppendLine()
                .BoldStart().AppendLine("[ENTER YOUR OPINION HERE]").BoldEnd()
                .AppendLine()
                .AppendLine("I did this to remove the issue:")
                .AppendLine()
                .BoldStart().AppendLine("[ENTER YOUR ACTION HERE]").BoldEnd()
                .AppendLine()
                .AppendLine("Kind regards")
                .AppendLine(GetUserDisplayName());

            return sb;
        }

        [Localizable(false)]
        private static HtmlStringBuilder CreateTextGerman(UiKPIDataSet kpiDataSet, bool serviceAccess)
        {
            // Same structure as the English template with German wording; a layout change to one
            // template needs the same change in the other.
            HtmlStringBuilder sb = new HtmlStringBuilder("Liebes GTS-Team,");
            sb.AppendLine();
            sb.AppendLine("die folgende Handlungsempfehlung kann verbessert werden:");
            sb.AppendLine();
            sb.AppendLine("Handlungsempfehlung " + (serviceAccess ? "Service" : "") + ":");

            foreach (RecommendationItem recommendationItem in serviceAccess
                         ? kpiDataSet.LatestFile.RecommendedAction.RecommendationsService
                         : kpiDataSet.LatestFile.RecommendedAction.RecommendationsCustomer)
            {
                sb.AppendLine();
                sb.AppendLine();
                sb.BoldStart().Append(recommendationItem.Result.SRRRule.ID).Append(" (Revision ").Append(recommendationItem.Result.SRRRule.RuleConfig.Revision.ToString()).Append(") ").Append(recommendationItem.Name).BoldEnd();
                sb.AppendLine(recommendationItem.Recommendation);
            }

            sb
                .AppendLine()
                .AppendLine("Eine bessere Handlungsempfehlung wäre:")
                .AppendLine()
                .BoldStart().AppendLine("[BITTE HIER IHRE EMPFEHLUNG EINTRAGEN]").BoldEnd()
                .AppendLine()
                .AppendLine("Ich tat folgendes um das Problem zu lösen:")
                .AppendLine()
                .BoldStart().AppendLine("[BITTE IHR VORGEHEN HIER BESCHREIBEN]").BoldEnd()
                .AppendLine()
                .AppendLine("Mit freundlichen Grüßen")
                .AppendLine(GetUserDisplayName());

            return sb;
        }

        /// <summary>
        /// Looks up the current Windows account in the user's domain and returns given name and
        /// surname joined by a space. It returns an empty string when the account is not found or
        /// when any lookup step throws, for example on a machine outside a domain.
        /// </summary>
        private static string GetUserDisplayName()
        {
            try
            {
                PrincipalContext context = new PrincipalContext(ContextType.Domain, Environment.UserDomainName);
                string userAccountId = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

                UserPrincipal user = UserPrincipal.FindByIdentity(context, userAccountId);
                return user != null ? user.GivenName + " " + user.Surname : string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }

        private void OpenSnapshotStatusReportEditor()
        {
            const string viewName = "SnapshotStatusReportEditor";
            // The view name acts as a single-instance key: if an editor window with it is already
            // open, it is brought to the front instead of opening a second one.
            if (WindowHelper.BringToFrontIfOpen(viewName))
                return;
            // The editor gets the manager's status report service, the SRR localization instance
            // and the configuration file path under the user documents folder, so rule edits act
            // on the same service that Analyze uses.
            WindowHelper.ShowWindow(View,
                new KPIRulesEditorWindow(),
                new KPIRulesEditorViewModel(DeviceDataAnalysisManager.SnapshotStatusReportService, LocalizationServiceSRR.Instance, StatusReportConfigFileNameAbs),
                viewName);
        }
        
        /// <summary>
        /// async void because it is the handler of a RelayCommand; Analyze catches its own
        /// exceptions, so failures there do not escape this method.
        /// </summary>
        private async void SelectDirectory()
        {
            string directoryPath = null;
            // A cancelled folder dialog ends here without touching any list.
            if (!FolderBrowserEx.ShowDialog(Environment.SpecialFolder.Personal, out directoryPath, T_OpenDots, "KPIAnalysisSelectDirectory"))
                return;
            
            List<string> fileNames = new List<string>();

            try
            {
                // Searches the folder and all its subfolders for both snapshot extensions; a
                // failure such as denied access shows the exception and ends before any analysis
                // starts.
                fileNames = Directory.GetFiles(directoryPath, FileExtensions.GetFilterExtension(FileExtensionType.Cst), SearchOption.AllDirectories).ToList();
                fileNames.AddRange(Directory.GetFiles(directoryPath, FileExtensions.GetFilterExtension(FileExtensionType.Csf), SearchOption.AllDirectories));
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex);
                return;
            }

            // Defaults to No; answering Yes keeps only the newest snapshot per serial number
            // before KPI calculation.
            bool analyzeLatest = MessageBoxEx.ShowQuestion(
                View,
                T_KPIAnalysisViewModel_DoYouWantToAnalyseOnlyLatestSnapshots,
                T_SnapshotAnalyzerDialog_OnlyAnalyzeLatest,
                MessageBoxResult.No,
                MessageBoxImage.Question,
                MessageBoxButton.YesNo) == MessageBoxResult.Yes;

            await Analyze(fileNames.ToArray(), analyzeLatest);
        }

        private async void SelectFiles()
        {
            List<string> fileNames = new List<string>();
            // The dialog is filtered to the Csf extension and the snapshot file group, and files
            // picked here are always all analysed, without the latest-only question.
            if (!OpenFileDialogEx.ShowDialog(fileNames, new FileDialogSettings(Environment.SpecialFolder.Personal, "KPIAnalysisSelectFiles", new List<FileExtensionType>() { FileExtensionType.Csf }, new List<FileGroupExtensionType>() { FileGroupExtensionType.SnapshotFiles })))
                return;

            await Analyze(fileNames.ToArray(), false);
        }

        [Localizable(false)]
        private async Task Analyze(IReadOnlyCollection<string> fileNames, bool analyzeOnlyLatest)
        {
            // Busy state and SuppressSync bracket the whole run; the finally block undoes both,
            // and it also runs after the early returns on cancellation.
            IsBusy = true;
            MainThreadHelper.SuppressSync();

            // Only the incorrect list is reset per run; data sets from earlier runs stay in
            // UiKPIDataSets.
            UiIncorrectKPIDataSetFiles.Clear();
            // The status report service is created on the first analysis only, with the SRR log
            // folder; later runs reuse it.
            if (!DeviceDataAnalysisManager.IsSnapshotStatusReportServiceCreated)
                DeviceDataAnalysisManager.CreateStatusReportRuleService(null, SpecialFolders.UserDocumentsPathSRRLogs);

            List<string> filteredFileNames = new List<string>();
            int duplicatesCount = 0;
            int currentCount = 0;

            try
            {
                // The callback is invoked once per input file with a duplicate flag, and
                // Dispatcher.Invoke moves the progress update onto the UI thread. For 10 files
                // with 2 duplicates, the text ends at "(10 / 10)" with duplicates 2, and 8 names
                // remain.
                await FileHelper.FilterDuplicatesAsync(fileNames.ToList(), (file, duplicate) =>
                {
                    currentCount++;
                    if (!duplicate)
                    {
                        filteredFileNames.Add(file);
                    }
                    else
                    {
                        duplicatesCount++;
                    }

                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        BusyMessage = T_KPIAnalysis_FilesAreFiltered + $" ({currentCount} / {fileNames.Count})" + "\n\n" + T_Duplicates + " " + duplicatesCount;
                    });
                }, _ctSource.Token);

                // Checked after filtering so a view closed during that step skips extraction
                // entirely.
                if (_ctSource.IsCancellationRequested)
                    return;
                var snapshotFiles = new List<SnapshotFile>();

                int counter = 0;
                // Extraction runs on a worker thread and handles the files one after another, so
                // snapshotFiles is only appended by that single thread. Files that
                // CreateSnapshotFile rejects are dropped here without being listed as incorrect.
                // The return inside ForEach only skips one file, so after cancellation the loop
                // walks the remaining names without doing work.
                await Task.Run(() =>
                {
                    filteredFileNames.ForEach(fileName =>
                    {
                        if (_ctSource.IsCancellationRequested)
                            return;

                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            BusyMessage = T_KPIAnalysis_SnapshotsAreBeingExtracted + $" ({++counter} / {filteredFileNames.Count})" + "\n" + Path.GetFileName(fileName);
                        });
                        if (SnapshotManager.CreateSnapshotFile(fileName, out SnapshotFile snapshotFile))
                        {
                            snapshotFiles.Add(snapshotFile);
                        }
                    });
                });

                // With the latest-only option, each serial number is reduced to its newest file
                // before grouping, so each group below then holds one file.
                if (analyzeOnlyLatest)
                    snapshotFiles = FilterLatestSnapshots(snapshotFiles);

                // Each serial number becomes one group and is analysed as one KPI bundle.
                List<IGrouping<string, SnapshotFile>> serialNumberGroups = snapshotFiles.GroupBy(x => x.SerialNumber).ToList();

                string filesReadText = T_KPIAnalysis_FilesAreRead;
                string kpiCalcText = T_KPIAnalysis_KPICalculation;
                string statusReportText = T_KPIAnalysis_StateReportAnalysis;
                int lastCounter = 0;
                // firstRound and lastCounter are declared outside the group loop, so their state
                // carries over from one group to the next.
                bool firstRound = true;
                foreach (IGrouping<string, SnapshotFile> grouping in serialNumberGroups)
                {
                    if (_ctSource.IsCancellationRequested)
                        return;

                    // ToDictionary needs distinct FileName values within a group; a repeated name
                    // throws and ends the run through the catch below.
                    Dictionary<string, UnzipSnapshotData> serialNumberGroupDict = grouping.ToDictionary(x => x.FileName, x => x.UnzipSnapshotData);

                    // The group position is shown 1-based, for example "(2 / 5)" for the second of
                    // five serial numbers.
                    string title = T_KPIAnalysisViewModel_DataWillBeAnalysedPleaseWait + "\n"
                                   + $"{grouping.Key} " + $"({serialNumberGroups.IndexOf(grouping) + 1} / {serialNumberGroups.Count()})";

                    KPIBundle kpiBundle = await DeviceDataAnalysisManager.CalculateKPIsAsync(serialNumberGroupDict,
                        (_, i) =>
                        {
                            string kpiText;
                            // Shows the reading text while the index keeps rising on the first
                            // round and switches to the calculation text for good once it drops.
                            // Trace: indices 0, 1, 2 show reading; a following 0 gives 0 - 2 < 0,
                            // so the calculation text appears and firstRound turns false for all
                            // later calls and groups.
                            if (i - lastCounter >= 0 && firstRound)
                            {
                                kpiText = filesReadText;
                            }
                            else
                            {
                                kpiText = kpiCalcText;
                                firstRound = false;
                            }

                            Application.Current.Dispatcher.Invoke(() =>
                            {
                                // The callback index is used as a position into the dictionary
                                // keys, so it must stay below the group's file count.
                                BusyMessage = title + "\n" + kpiText + "\n"
                                              + $"{Path.GetFileName(serialNumberGroupDict.Keys.ToArray()[i])} " + $"({i + 1} / {serialNumberGroupDict.Count})";
                            });
                            lastCounter = i;
                        }, _ctSource.Token);

                    // The extraction counter is reused as the status pass counter and restarted at
                    // 1 for each group.
                    counter = 1;

                    foreach (KPIDataSet kpiDataSet in kpiBundle.KPIDataSets)
                    {
                        if (_ctSource.IsCancellationRequested)
                            return;

                        // UiKPIDataSet.Create must produce one file entry per KPIDataSetFile with
                        // the same SnapshotFilename, because both branches below look the entry up
                        // with First, which throws when no entry matches.
                        UiKPIDataSet uiKpiDataSet = UiKPIDataSet.Create(kpiDataSet);

                        foreach (KPIDataSetFile kpiDataSetFile in kpiDataSet.KPIDataSetFiles)
                        {
                            if (_ctSource.IsCancellationRequested)
                                return;

                            // Progress shows the group title, the status report step, the current
                            // file name and its position.
                            BusyMessage = title + "\n" + statusReportText + "\n"
                                            + $"{Path.GetFileName(kpiDataSetFile.SnapshotFileName)} " +
                                            $"({counter} / {kpiDataSet.KPIDataSetFiles.Count})";

                            // Each snapshot is opened a second time here, after the group's temp
                            // folders were used for the KPI pass; a file that fails to open is
                            // moved to the incorrect files and does not advance the counter, so
                            // the shown count can stay below the total.
                            if (SnapshotManager.CreateSnapshotFile(kpiDataSetFile.SnapshotFileName, out SnapshotFile snapshotFile))
                            {
                                RecommendedAction recommendedAction = await DeviceDataAnalysisManager.IdentifyRecommendedActionAsync(snapshotFile, kpiDataSet, null);
                                // We need all knowledge about the UiKPIDataSetFile item to get the result. That's why it is save only here, getting the item from the UiKpiDataSetFiles list
                                uiKpiDataSet.UiKpiDataSetFiles.First(x => x.SnapshotFilename == kpiDataSetFile.SnapshotFileName).SetStatusReportResult(recommendedAction);
                                counter++;
                            }
                            else
                            {
                                // A file that cannot be reopened is moved from the set to the
                                // incorrect list, so it appears neither in the rule items nor in
                                // the exports.
                                UiKPIDataSetFile uiKpiDataSetFile = uiKpiDataSet.UiKpiDataSetFiles.First(x => x.SnapshotFilename == kpiDataSetFile.SnapshotFileName);
                                uiKpiDataSet.UiKpiDataSetFiles.Remove(uiKpiDataSetFile);
                                UiIncorrectKPIDataSetFiles.Add(uiKpiDataSetFile);
                            }
                        }

                        // A set whose every file failed is never added, and adding it only now
                        // lets the CollectionChanged handler read complete results.
                        if (uiKpiDataSet.UiKpiDataSetFiles.Any())
                            UiKPIDataSets.Add(uiKpiDataSet);
                    }

                    // Files that already failed during KPI calculation are reported alongside
                    // those that failed the status pass.
                    kpiBundle.IncorrectKPIDataSetFiles.ForEach(x =>
                    {
                        UiIncorrectKPIDataSetFiles.Add(UiKPIDataSetFile.Create(x));
                    });

                    // The group's temp folders are deleted only after the status pass has reopened
                    // all of its files.
                    await SnapshotManager.DeleteTempFoldersAsync(serialNumberGroupDict);
                }

                // After all groups, one warning lists each failed file name with its info text
                // instead of a box per file.
                if (UiIncorrectKPIDataSetFiles.Any())
                {
                    StringBuilder sb = new StringBuilder(T_KPIAnalysis_FollowingSnapshotsWerentAbleToBeAnalyzed);
                    sb.AppendLine();
                    UiIncorrectKPIDataSetFiles.ForEach(x =>
                    {
                        sb.AppendLine();
                        sb.AppendLine(Path.GetFileName(x.SnapshotFilename));
                        sb.AppendLine(x.InfoString);
                    });
                    MessageBoxEx.ShowWarning(View, sb.ToString());
                }
            }
            catch (Exception ex)
            {
                // Any failure in the run is logged and its message shown; the data sets added
                // before the failure stay in the lists.
                IsBusy = false;
                Log.Error(ex);
                MessageBoxEx.Show(View, ex.Message);
            }
            finally
            {
                IsBusy = false;
                MainThreadHelper.ResumeSync();
            }
        }
        
        /// <summary>
        /// Keeps one file per serial number, the one with the latest last-write time in UTC.
        /// Sorting is ascending, so Last is the newest; for times 10:00, 12:00 and 11:00 the 12:00
        /// file is kept. On equal times the stable sort keeps input order, so the later file in the
        /// input wins.
        /// </summary>
        private static List<SnapshotFile> FilterLatestSnapshots(IEnumerable<SnapshotFile> snapshotFileNames)
        {
            List<SnapshotFile> filteredList = new List<SnapshotFile>();
            snapshotFileNames.GroupBy(x => x.SerialNumber).ForEach(x =>
            {
                IOrderedEnumerable<SnapshotFile> sorted = x.OrderBy(element => element.GetLastWriteTimeUTC());
                filteredList.Add(sorted.Last());
            });

            return filteredList;
        }
    }
}
