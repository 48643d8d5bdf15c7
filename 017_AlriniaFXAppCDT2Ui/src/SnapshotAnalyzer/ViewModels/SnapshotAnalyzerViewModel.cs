/*
 * Backs a WPF window that gathers snapshot files from a folder or a file dialog, lets the user
 * pick data objects, event classes and KPI options, and writes one table row per snapshot to an
 * .xlsx or .csv file. Choosing files filters out duplicates and picks the product type from the
 * file extensions, which reloads the selectable data objects from embedded AC1 tables or from a
 * Renlanix data definition service. Analysis runs on a worker task. AC1 files are parsed as
 * key=value text, and .csf/.cst files are unzipped to temp folders and read through their device
 * config and event log. Per-file failures are collected as strings and written to a log file.
 * IsBusy and CancellationActive gate the commands, and one shared CancellationTokenSource,
 * replaced after each cancel, stops the unzip, CSV and text conversions and the duplicate scan.
 * Selections can be saved to and reopened from .sac collection files.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Threading;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Ac2EvtLogFile;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using TextType = Alrinia.Client.Modules.Utils.Common.Logic.Text.TextType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models.AC1Definitions;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Services;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Settings;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using GalaSoft.MvvmLight.CommandWpf;
using MaterialDesignThemes.Wpf;
using Microsoft.Win32;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using IDataObject = Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models.IDataObject;

namespace Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.ViewModels
{
    /// <summary>
    /// The properties raise change notifications only when their value actually changes. The
    /// setters with side effects (product type, subdirectory flag, output checkboxes, event
    /// classes) start reloads or keep dependent state in step.
    /// </summary>
    public class SnapshotAnalyzerViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Holds CollectionPath, the folder last used to open or save a collection. Open uses it as
        /// the dialog start folder while it still exists.
        /// </summary>
        private readonly SnapshotAnalyzerSettings _snapshotAnalyzerSettings;
        /// <summary>
        /// Rebuilt on each non-AC1 reload and disposed before being replaced. It stays null until a
        /// non-AC1 product has been loaded, and LoadAc2DataObjects and ProcessAc2DataObject depend
        /// on such a load having run first.
        /// </summary>
        private DataDefinitionServiceRenlanix? _dataDefinitionService;
        /// <summary>
        /// Dispatcher of the thread that constructed the view model. It is used to post message
        /// boxes and the saving notice from the worker task of AnalyzeSnapshots.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// SnapshotAnalyzer folder under the temp path; AnalyzeSnapshots creates it when missing
        /// and empties it before every run.
        /// </summary>
        private readonly string _tempExtractionPath;

        /// <summary>
        /// Converts the listed snapshot files to CSV for ConvertToCSVCmd; the constructor forwards
        /// its ProgressInPercentChanged event to ProgressInPercent.
        /// </summary>
        public SnapshotsToCSVService SnapshotsToCSVService { get; }

        #region columns for output
            /// <summary>
            /// Each key names both a column header on the output table and the matching entry in a
            /// row dictionary. The first six form the fixed leading columns set up in
            /// AnalyzeSnapshots. The motor and KPI keys get headers only when IntegrateCloudKPIs is
            /// on.
            /// </summary>
            private const string FILENAME_KEY = "FileName";
            private const string SN_KEY = "SN";
            private const string ORDER_KEY = "Order";
            private const string TIMESTAMP_KEY = "Timestamp";
            private const string DEVICE_TYPE_KEY = "DeviceType";
            private const string FW_KEY = "FirmwareVersion";
            private const string MOTOR_STARTS_KEY = "MotorStarts";
            private const string MAX_MOTOR_STARTS_PER_HOUR_KEY = "MaxMotorStartsPerHour";
            private const string MOTOR_OP_TIME_KEY = "MotorOperatingTime";
            private const string MOTOR_OP_TIME_OPEN_KEY = "MotorOperatingOpenTime";
            private const string MOTOR_OP_TIME_CLOSE_KEY = "MotorOperatingCloseTime";
            private const string MAX_MOTOR_OP_TIME_PER_HOUR_KEY = "MaxMotorOperatingTimePerHour";
            private const string MOTOR_BREAK_TIME_KEY = "MotorBreakTime";
            private const string RINGBUFFER_FULL_KEY = "RingbufferFull";
            private const string UPTIME_KEY = "Uptime";
            private const string MEDIAN_DETECTED_OP_MODE_KEY = "MedianDetectedOperatingMode";
            private const string MOST_FREQUENT_ERROR_KEY = "MostFrequentError";
            private const string LONGEST_PENDING_ERROR_KEY = "LongestPendingError";
            private const string ANALYZABLE_PERCENTAGE_KEY = "AnalyzablePercentage";
            private const string LAST_OCCURRED_ERROR_KEY = "LastOccurredError";
            private const string MAX_DETECTED_OP_MODE_KEY = "MaxDetectedOperatingMode";
            private const string FULL_STROKE_EQUIVALENT_KEY = "FullStrokeEquivalent";
            private const string VALVE_CYCLE_COUNT_KEY = "ValveCycleCount";
            private const string ANALYZE_TIME_SPAN_KEY = "AnalyzeTimeSpan";
        #endregion

        #region Fields

        private bool _cancellationActive;
        private string _selectedDirectoryPath;
        private string _selectedTargetPath;
        private int? _snapshotFilesCount;
        private int? _duplicatesCount;

        private string _progressString;
        private int _progressInPercent;

        /// <summary>
        /// Each flag marks one long-running conversion. Pressing its command again while the flag
        /// is set cancels the conversion instead of starting a new one.
        /// </summary>
        private bool _csvConvertionInProgress;
        private bool _unzipInProgress;
        private bool _convertToCSTInProgress;

        private decimal _progress;
        private int _totalCount;
        private int _currentCount;
        private bool _filesFromFolder;
        private string _detailedProgressString;

        private string? _currentCollectionFileName;
        private SnapshotAnalyzerCollection? _currentCollection;

        private ProductVariant? _selectedProductType;

        private bool _integrateCloudKpIs;
        private bool _integrateChartFileInfo;
        private string? _currentCollectionDescription;
        private bool _includeSubdirectories;
        private List<object>? _selectedEventClassObjects;

        #region Output type property pendants
        private bool _xlsxChecked;
        private bool _csvChecked;
        private bool _analyzeOnlyLatest;
        private OutputType _outputType;
        #endregion

        #region Commands
        private RelayCommand<IDataObject>? _toggleSelectCmd;
        private RelayCommand? _selectDirectoryCmd;
        private RelayCommand? _selectFilesCmd;
        private RelayCommand? _analyzeSnapshotsCommand;
        private RelayCommand? _saveCmd;
        private RelayCommand? _openCmd;
        private RelayCommand? _convertToCSVCmd;
        private RelayCommand? _unzipSnapshotsCmd;
        private RelayCommand? _convertToTextFilesCmd;
        #endregion

        private bool _gettingFilesOngoing;

        /// <summary>
        /// Shared by the CSV, unzip and text conversions, the duplicate scan and the AC2 unzip
        /// step. A cancelled source can't be reset, so each cancel path swaps in a new one. Work
        /// that already holds the old token still sees it as cancelled.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();
        /// <summary>
        /// Guards the check-then-add of dynamic column headers (chart file and error count
        /// columns), so two callers under this lock can't both add a header for the same key.
        /// </summary>
        private readonly object _lockHeader = new object();

        #endregion

        #region Properties

        /// <summary>
        /// Only AnalyzeSnapshots sets this: on when analyze is pressed while busy, off again once
        /// the run has finished. The AC1 per-file methods, the AC2 loop and ProcessAc2DataObject
        /// return early while it is set, and the analyze command is disabled meanwhile.
        /// </summary>
        public bool CancellationActive
        {
            get => _cancellationActive;
            private set
            {
                if (value == _cancellationActive)
                {
                    return;
                }
                _cancellationActive = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Filled by ReloadDataObjects for the selected product type, with Ac1DataObject items for
        /// AC1 and Ac2DataObject items otherwise. AnalyzeSnapshots casts SelectedDataObjects to one
        /// of these types, so selections must come from the current load.
        /// </summary>
        public ObservableCollectionEx<IDataObject> AvailableDataObjects { get; } = new ObservableCollectionEx<IDataObject>();

        /// <summary>
        /// Each add or remove flips the item's Added flag through
        /// SelectedDataObjects_CollectionChanged. ToggleSelect reads that flag to decide which way
        /// to go.
        /// </summary>
        public ObservableCollectionEx<IDataObject> SelectedDataObjects { get; } = new ObservableCollectionEx<IDataObject>();

        /// <summary>
        /// Holds the Renlanix variants followed by one AC1 entry, built in the constructor. Open
        /// and UpdateSelectedFiles pick entries by ProductType with First, which throws if no entry
        /// of that type exists.
        /// </summary>
        public ObservableCollectionEx<ValueDisplayItem<ProductVariant>> ProductTypes { get; } = new ObservableCollectionEx<ValueDisplayItem<ProductVariant>>();

        public string? SelectedDirectoryPath
        {
            get => _selectedDirectoryPath;
            set
            {
                if (value == _selectedDirectoryPath)
                {
                    return;
                }
                _selectedDirectoryPath = value;
                RaisePropertyChanged();
            }
        }

        public string? SelectedTargetPath
        {
            get => _selectedTargetPath;
            set
            {
                if (value == _selectedTargetPath)
                {
                    return;
                }
                _selectedTargetPath = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Deduplicated list of supported snapshot paths. Only UpdateSelectedFiles adds to it, and
        /// it does so through the UI dispatcher.
        /// </summary>
        public ObservableCollection<string> SnapshotFileNames { get; } = new ObservableCollection<string>();

        /// <summary>
        /// Kept equal to SnapshotFileNames.Count by SnapshotFilesOnCollectionChanged. The analyze,
        /// unzip and CSV commands are enabled only while it is above zero.
        /// </summary>
        public int? SnapshotFilesCount
        {
            get => _snapshotFilesCount;
            set
            {
                if (value == _snapshotFilesCount)
                {
                    return;
                }
                _snapshotFilesCount = value;
                RaisePropertyChanged();
            }
        }

        public int? DuplicatesCount
        {
            get => _duplicatesCount;
            set
            {
                if (value == _duplicatesCount)
                {
                    return;
                }
                _duplicatesCount = value;
                RaisePropertyChanged();
            }
        }

        public string? ProgressString
        {
            get => _progressString;
            set
            {
                if (value == _progressString)
                {
                    return;
                }
                _progressString = value;
                RaisePropertyChanged();

                // Every change also rebuilds DetailedProgressString from CurrentCount and
                // TotalCount, so the counts must be set before this string is.
                UpdateDetailedProgressString();
            }
        }

        public int ProgressInPercent
        {
            get => _progressInPercent;
            set
            {
                if (value == _progressInPercent)
                {
                    return;
                }
                _progressInPercent = value;
                RaisePropertyChanged();
            }
        }

        public bool CSVConvertionInProgress
        {
            get => _csvConvertionInProgress;
            set
            {
                if (value == _csvConvertionInProgress)
                {
                    return;
                }
                _csvConvertionInProgress = value;
                RaisePropertyChanged();
            }
        }

        public bool UnzipInProgress
        {
            get => _unzipInProgress;
            set => Set(() => UnzipInProgress, ref _unzipInProgress, value);
        }

        public bool ConvertToCSTInProgress
        {
            get => _convertToCSTInProgress;
            set => Set(() => ConvertToCSTInProgress, ref _convertToCSTInProgress, value);
        }

        private List<EventClasses> SelectedEventClasses { get; } = new List<EventClasses>();

        public ProductVariant? SelectedProductType
        {
            get => _selectedProductType;
            set
            {
                // Changes are dropped while busy. For this reason UpdateSelectedFiles clears
                // IsBusy around its own assignment.
                if (IsBusy)
                {
                    return;
                }
                if (value == _selectedProductType)
                {
                    return;
                }
                _selectedProductType = value;
                RaisePropertyChanged();

                // The reload is not awaited, so the setter returns while the data objects are
                // still loading. The reload first clears both data object lists and forgets the
                // current collection.
                ReloadDataObjects();
            }
        }

        public decimal Progress
        {
            get => _progress;
            set
            {
                if (value == _progress)
                {
                    return;
                }
                _progress = value;
                RaisePropertyChanged();
            }
        }

        public int TotalCount
        {
            get => _totalCount;
            set
            {
                if (value == _totalCount)
                {
                    return;
                }
                _totalCount = value;
                RaisePropertyChanged();
            }
        }

        public int CurrentCount
        {
            get => _currentCount;
            set
            {
                if (value == _currentCount)
                {
                    return;
                }
                _currentCount = value;
                RaisePropertyChanged();
            }
        }

        public bool IntegrateCloudKPIs
        {
            get => _integrateCloudKpIs;
            set
            {
                if (value == _integrateCloudKpIs)
                {
                    return;
                }
                _integrateCloudKpIs = value;
                RaisePropertyChanged();
            }
        }

        public bool IntegrateChartFileInfo
        {
            get => _integrateChartFileInfo;
            set
            {
                if (value == _integrateChartFileInfo)
                {
                    return;
                }
                _integrateChartFileInfo = value;
                RaisePropertyChanged();
            }
        }

        public bool FilesFromFolder
        {
            get => _filesFromFolder;
            set => Set(() => FilesFromFolder, ref _filesFromFolder, value);
        }

        public string? DetailedProgressString
        {
            get => _detailedProgressString;
            set
            {
                if (value == _detailedProgressString)
                {
                    return;
                }
                _detailedProgressString = value;
                RaisePropertyChanged();
            }
        }

        public string? CurrentCollectionFileName
        {
            get => _currentCollectionFileName;
            private set
            {
                if (value == _currentCollectionFileName)
                {
                    return;
                }
                _currentCollectionFileName = value;
                RaisePropertyChanged();
            }
        }

        public SnapshotAnalyzerCollection? CurrentCollection
        {
            get => _currentCollection;
            set
            {
                if (value == _currentCollection)
                {
                    return;
                }
                _currentCollection = value;
                RaisePropertyChanged();
            }
        }

        public string? CurrentCollectionDescription
        {
            get => _currentCollectionDescription;
            set
            {
                if (value == _currentCollectionDescription)
                {
                    return;
                }
                _currentCollectionDescription = value;
                RaisePropertyChanged();
            }
        }

        public bool IncludeSubdirectories
        {
            get => _includeSubdirectories;
            set
            {
                if (value == _includeSubdirectories)
                {
                    return;
                }
                _includeSubdirectories = value;
                RaisePropertyChanged();

                // Rescans SelectedDirectoryPath with the new search option, without awaiting.
                // After a hand-picked file selection, this scans the last chosen folder if there
                // is one; with no folder the list ends up empty.
                UpdateSelectedFiles(SelectedDirectoryPath);
            }
        }

        public List<object>? SelectedEventClassObjects
        {
            get => _selectedEventClassObjects;
            set
            {
                Set(ref _selectedEventClassObjects, value);
                // The control hands over plain objects. Each assignment rebuilds
                // SelectedEventClasses by casting every item to EventClasses, and null leaves it
                // empty.
                SelectedEventClasses.Clear();
                if (value != null)
                {
                    SelectedEventClasses.AddRange(value.Cast<EventClasses>());
                }
            }
        }

        #region Output type properties
        public bool XlsxChecked
        {
            get => _xlsxChecked;
            set
            {
                // Turning either checkbox on writes _outputType directly, while turning one off
                // leaves _outputType unchanged, so the checkbox turned on last decides.
                Set(ref _xlsxChecked, value);
                if (value)
                {
                    _outputType = OutputType.Xlsx;
                }
            }
        }

        public bool CsvChecked
        {
            get => _csvChecked;
            set
            {
                Set(ref _csvChecked, value);
                if (value)
                {
                    _outputType = OutputType.Csv;
                }
            }
        }

        public bool AnalyzeOnlyLatest
        {
            get => _analyzeOnlyLatest;
            set
            {
                Set(ref _analyzeOnlyLatest, value);
            }
        }

        public OutputType OutputType
        {
            get => _outputType;
            set
            {
                // Pushes the value to both checkboxes, whose setters write _outputType again, so
                // the field and the checkboxes agree. Open relies on this to restore a saved
                // collection.
                Set(ref _outputType, value);
                CsvChecked = value == OutputType.Csv;
                XlsxChecked = value == OutputType.Xlsx;
            }
        }
        #endregion

        public bool GettingFilesOngoing
        {
            get => _gettingFilesOngoing;
            set => Set(ref _gettingFilesOngoing, value);
        }

        #region Commands

        /// <summary>
        /// Enabled only while not busy; the item's Added flag decides whether it is removed or
        /// added.
        /// </summary>
        public RelayCommand<IDataObject> ToggleSelectCmd => _toggleSelectCmd ??= new RelayCommand<IDataObject>(x => ToggleSelect(x), _ => !IsBusy);

        public RelayCommand SelectDirectoryCmd => _selectDirectoryCmd ??= new RelayCommand(() =>
        {
            // The dialog starts at the desktop and writes the chosen folder back through the ref
            // argument. If the dialog is cancelled, nothing changes.
            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (!FolderBrowserEx.ShowDialog(ref folderPath, SoftwareTexts.T_SnapshotAnalyzer_SelectSnapshotDirectory_4445, "SnapshotAnalyzerSelectFolder"))
            {
                return;
            }
            SelectedDirectoryPath = folderPath;
            // Not awaited, so FilesFromFolder is set while the scan and duplicate filtering are
            // still running.
            UpdateSelectedFiles(folderPath);
            FilesFromFolder = true;
        }, () => !IsBusy);

        public RelayCommand SelectFilesCmd => _selectFilesCmd ??= new RelayCommand(() =>
        {
            var selectedFiles = new List<string>();
            // Multi-selection of snapshot files, starting in the snapshots documents folder; the
            // chosen paths are written into selectedFiles.
            if (!OpenFileDialogEx.ShowDialog(selectedFiles, new FileDialogSettings(SpecialFolders.UserDocumentsPathSnapshots, "SnapshotAnalyzerSelectFiles", FileExtensionType.All, FileGroupExtensionType.SnapshotFiles, SoftwareTexts.T_SnapshotAnalyzerViewModel_SelectFiles, true)))
            {
                return;
            }
            
            // Calls the array overload directly, without setting IsBusy; SelectedDirectoryPath
            // keeps whatever folder it held before.
            UpdateSelectedFiles(selectedFiles.ToArray());

            FilesFromFolder = false;
        }, () => !IsBusy);

        /// <summary>
        /// Enabled when no cancel is pending, at least one file is listed and there is something to
        /// output: data objects, event classes, cloud KPIs or chart file info. Pressing it while
        /// busy requests a cancel, as AnalyzeSnapshots handles that case.
        /// </summary>
        public RelayCommand AnalyzeSnapshotsCommand =>
            _analyzeSnapshotsCommand ??= new RelayCommand(AnalyzeSnapshots, () => !CancellationActive &&
                                                                                 SnapshotFilesCount > 0 &&
                                                                                 (SelectedDataObjects.Count > 0 ||
                                                                                  SelectedEventClasses.Count > 0 ||
                                                                                  IntegrateCloudKPIs ||
                                                                                  IntegrateChartFileInfo ));
        #region Save && Open

        public RelayCommand SaveCmd => _saveCmd ??= new RelayCommand(Save, () => !IsBusy);

        public RelayCommand OpenCmd => _openCmd ??= new RelayCommand(Open, () => !IsBusy);

        #endregion

        /// <summary>
        /// Disabled while unzipping, because both operations share _cancellationTokenSource and
        /// ProgressInPercent.
        /// </summary>
        public RelayCommand ConvertToCSVCmd => _convertToCSVCmd ??= _convertToCSVCmd = new RelayCommand(async () =>
        {
            // A press during a conversion cancels the shared token and replaces it for the next
            // run; the running conversion keeps the cancelled token.
            if (CSVConvertionInProgress)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();
                return;
            }

            // An empty start path leaves the start folder to the dialog. If the dialog is
            // cancelled, the command ends before any state changes.
            var saveFolderPath = string.Empty;
            if (!FolderBrowserEx.ShowDialog(ref saveFolderPath, SoftwareTexts.T_LongTermMonitoring_SelectFolder_899, "SnapshotAnalyzerConvertToCsv"))
            {
                return;
            }

            CSVConvertionInProgress = true;
            // The converter returns the files it couldn't convert, and they are listed by file
            // name in one warning.
            var faultyFiles = await SnapshotsToCSVService.ConvertToCSV(SnapshotFileNames.ToList(), saveFolderPath, _cancellationTokenSource.Token);

            if (faultyFiles.Any())
            {
                var sb = new StringBuilder();
                sb.AppendLine(SoftwareTexts.T_SnapshotAnalyzer_TriedToConvertFaultyFiles);
                faultyFiles.ForEach(x => sb.AppendLine(Path.GetFileName(x)));

                MessageBoxEx.ShowWarning(sb.ToString());
            }

            CSVConvertionInProgress = false;

            // Opens the target folder in the shell once the conversion has returned.
            Process.Start(new ProcessStartInfo(saveFolderPath) { UseShellExecute = true });
        }, () => SnapshotFilesCount > 0 && !UnzipInProgress);

        /// <summary>
        /// Disabled while a CSV conversion runs, for the same shared token and progress reasons.
        /// </summary>
        public RelayCommand UnzipSnapshotsCmd => _unzipSnapshotsCmd ??= new RelayCommand(async () =>
        {
            // A press during unzipping cancels and replaces the shared token instead of starting a
            // second run.
            if (UnzipInProgress)
            {
                _cancellationTokenSource.Cancel();
                _cancellationTokenSource = new CancellationTokenSource();
                return;
            }

            string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (!FolderBrowserEx.ShowDialog(ref folderPath, SoftwareTexts.T_LongTermMonitoring_SelectFolder_899, "SnapshotAnalyzerUnzipSnapshot"))
            {
                return;
            }

            UnzipInProgress = true;

            var counter = 0;

            // Unzips all listed snapshot files into the chosen folder; the callback runs once per
            // processed file.
            await SnapshotManager.UnzipSnapshotsAsync(folderPath, currentFile =>
            {
                counter++;
                // The double cast avoids integer division, which would show 0 until the last file.
                // With 3 files, the first call gives (1/3.0)*100 = 33.3, truncated to 33, and the
                // third gives 100.
                ProgressInPercent = (int)((counter / (double)SnapshotFileNames.Count) * 100);
            }, _cancellationTokenSource.Token, SnapshotFileNames.ToArray());

            UnzipInProgress = false;

            // Opens the chosen folder in the shell after unzipping returns.
            Process.Start(new ProcessStartInfo(folderPath) { UseShellExecute = true });
        }, () => SnapshotFilesCount > 0 && !CSVConvertionInProgress);

        public RelayCommand ConvertToTextFilesCmd => _convertToTextFilesCmd ??= _convertToTextFilesCmd = new RelayCommand(async () =>
        {
            if (ConvertToCSTInProgress)
            {
                // Unlike the other commands, the token is not replaced here; the running
                // conversion replaces it when it sees the cancel request.
                _cancellationTokenSource.Cancel();
                return;
            }

            var folderPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
            if (!FolderBrowserEx.ShowDialog(ref folderPath, SoftwareTexts.T_LongTermMonitoring_SelectFolder_899, "SnapshotAnalyzerConvertToText"))
            {
                return;
            }

            ConvertToCSTInProgress = true;

            // The conversion loop runs on a worker task, and ProgressInPercent is set from that
            // thread.
            await Task.Run(() =>
            {
                var index = 1;
                // Only files ending in the Csf extension are converted, and other entries are
                // skipped. The command is enabled only while at least one such file is listed.
                var allOutstarFiles = SnapshotFileNames.Where(x => x.EndsWith(FileExtensions.GetDotExtension(FileExtensionType.Csf))).ToList();
                foreach (var file in allOutstarFiles)
                {
                    // Checked before each file, so a cancel takes effect once the current file is
                    // done. Replacing the token here lets the next run start uncancelled.
                    if (_cancellationTokenSource.Token.IsCancellationRequested)
                    {
                        _cancellationTokenSource = new CancellationTokenSource();
                        return;
                    }
                    // Computed before converting, with integer arithmetic: with 4 files the
                    // display goes 25, 50, 75, 100, and it shows 100 while the last file is still
                    // converting.
                    ProgressInPercent = 100 * index / allOutstarFiles.Count;

                    var directoryBase = Path.GetDirectoryName(file);
                    // The file's whole directory is replaced by the chosen folder and the
                    // extension swapped for the Cst one. For example, C:\in\sub\a.csf with folder
                    // D:\out becomes D:\out\a with that extension, so subfolder structure is not
                    // kept.
                    var targetFile = Path.ChangeExtension(file.Replace(directoryBase, folderPath), FileExtensions.GetDotExtension(FileExtensionType.Cst));
                    FileConverter.ConvertToAscii(file, targetFile);
                    index++;
                }
            });

            // Replaces the token when a cancel arrived after the last loop check, so the next run
            // doesn't start cancelled.
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                _cancellationTokenSource = new CancellationTokenSource();
            }

            ConvertToCSTInProgress = false;
        }, () => SnapshotFileNames.Any(x => x.EndsWith(FileExtensions.GetDotExtension(FileExtensionType.Csf))));

        #endregion

        #endregion

        #region Constructor

        public SnapshotAnalyzerViewModel()
        {
            // Captured at construction, so message boxes and the saving notice posted through it
            // go to the constructing thread.
            _dispatcher = Dispatcher.CurrentDispatcher;

            _snapshotAnalyzerSettings = new SnapshotAnalyzerSettings();

            // Renlanix variants come first and the AC1 entry, which has no variant, is appended
            // last. The first entry becomes the default selection below.
            ProductTypes.AddRange(ProductVariantsFactory.CreateRenlanixVariants(ApplicationInfo.IsReleaseVersion));

            ProductTypes.Add(ProductVariantsFactory.CreateProductVariantAndDisplayItem(ProductType.AC1, null));

            // Keeps SnapshotFilesCount equal to the list size, which the command predicates read.
            SnapshotFileNames.CollectionChanged += SnapshotFilesOnCollectionChanged;
            _tempExtractionPath = Path.Combine(SpecialFolders.TempPath, "SnapshotAnalyzer");

            SelectedDataObjects.CollectionChanged += SelectedDataObjects_CollectionChanged;

            // Set through the backing field, so no reload starts here; OnViewLoaded performs the
            // first load.
            _selectedProductType = ProductTypes.First().Value;

            SnapshotsToCSVService = new SnapshotsToCSVService();
            // Forwards the CSV service's progress to the shared ProgressInPercent property.
            SnapshotsToCSVService.ProgressInPercentChanged += (_, _) =>
            {
                ProgressInPercent = SnapshotsToCSVService.ProgressInPercent;
            };

            // Goes through the checkbox setter, so Xlsx also becomes the initial output type.
            XlsxChecked = true;
        }

        protected override async void OnViewLoaded()
        {
            // Loads the data objects for the default product type picked in the constructor.
            await ReloadDataObjects();
        }

        protected override void OnViewClosed()
        {
            // Cancels the shared token so that running conversions, unzips and duplicate scans
            // holding it can stop.
            _cancellationTokenSource.Cancel();
        }

        #endregion

        #region Methods

        #region ReloadDataObjects

        private async Task ReloadDataObjects()
        {
            // Clears the selections, the available objects, the progress and the current
            // collection info first, even when no product type is selected.
            ClearDataObjects();

            if (SelectedProductType == null)
            {
                return;
            }

            // IsBusy disables the selection commands during the load and makes the
            // SelectedProductType setter ignore changes.
            IsBusy = true;
            if (SelectedProductType.ProductType == ProductType.AC1)
            {
                LoadAc1DataObjects();
            }
            else
            {
                // The previous service is disposed before a new one is built for the selected
                // product type and variant. The new one is then loaded through a resource stream
                // provider.
                _dataDefinitionService?.Dispose();
                _dataDefinitionService = new DataDefinitionServiceRenlanix(SelectedProductType.ProductType, SelectedProductType.Variant);

                await _dataDefinitionService.LoadFromStreamProviderAsync(new ResourceStreamProviderDataDefinition(SelectedProductType.ProductType, SelectedProductType.Variant, 0));

                LoadAc2DataObjects();
            }

            IsBusy = false;
        }

        #region AC1

        private void LoadAc1DataObjects()
        {
            var availableDataObjects = new ConcurrentBag<IDataObject>();

            // Parameter definitions come from a zipped XML resource that is unzipped in memory and
            // deserialized into a dataroot. A null result leaves the list empty, so no AC1 objects
            // are offered.
            var parameterDefinitions = new List<tblParamDef>();
            using (var zipStream = EmbeddedResourceLoader.LoadResource(typeof(SnapshotAnalyzerViewModel), "tblParamDef.zip"))
            using (var stream = ZipUtilNative.UnZipStream(zipStream))
            {
                var dataRoot = XmlHelper.DeserializeObject<dataroot>(stream);
                if (dataRoot != null)
                {
                    parameterDefinitions = dataRoot.tblParamDef.ToList();
                }
            }

            var textDefinitions = new List<tblStrings>();
            using (var zipStream = EmbeddedResourceLoader.LoadResource(typeof(SnapshotAnalyzerViewModel), "tblStrings.zip"))
            using (var stream = ZipUtilNative.UnZipStream(zipStream))
            {
                var dataRoot = XmlHelper.DeserializeObject<dataroot>(stream);
                if (dataRoot != null)
                {
                    // Only texts with Language 0 or 1 are kept, and the lookup below then uses
                    // Language 0 alone.
                    textDefinitions = dataRoot.tblStrings.AsParallel().Where(s => s.Language < 2).ToList();
                }
            }

            // Objects are built in parallel into a ConcurrentBag, whose order is arbitrary, which
            // is why the result is sorted by Identifier before it is published.
            Parallel.ForEach(parameterDefinitions, parameterDefinition =>
            {
                var ac1DataObject = new Ac1DataObject
                {
                    Identifier = parameterDefinition.KBZ.Trim(),
                    Comment = parameterDefinition.Comment,
                    MinValueString = parameterDefinition.MinVal.ToString(),
                    MaxValueString = parameterDefinition.MaxVal.ToString(),
                    DataType = parameterDefinition.DataType
                };

                // SingleOrDefault throws when two Language 0 texts share the parameter's NameId.
                // When none matches, NameRangeUnit stays unset.
                var displayText = textDefinitions.SingleOrDefault(s => s.NameId == parameterDefinition.NameId && s.Language == 0);
                if (displayText != null)
                {
                    ac1DataObject.NameRangeUnit = displayText.Text;
                }

                availableDataObjects.Add(ac1DataObject);
            });

            // Added in one batch after sorting, so the bound collection is never touched from the
            // parallel body.
            AvailableDataObjects.AddRange(availableDataObjects.OrderBy(s => s.Identifier).ToList());
        }

        /// <summary>
        /// Adds one column per selected object, keyed by its Identifier so that
        /// ProcessAc1DataObjects can fill it, and then analyzes the AC1 files in list order.
        /// </summary>
        private void AnalyzeAc1Snapshots(Table table, List<Ac1DataObject> selectedDataObjects)
        {
            foreach (var dataObject in selectedDataObjects)
            {
                table.AddColumnHeaderWithKey(dataObject.Identifier, dataObject.NameIdRangeUnit);
            }

            // Matches names ending in ".AC1" with exactly that case; other files in the list are
            // ignored on this path.
            var ac1Snapshots = SnapshotFileNames.ToList().Where(s => s.EndsWith(".AC1")).ToList();
            TotalCount = ac1Snapshots.Count;

            foreach (var file in ac1Snapshots)
            {
                AnalyzeAc1SnapshotFile(table, selectedDataObjects, file);

                CurrentCount++;
                // Progress is the share of files done: 3 of 8 gives 300/8 = 37.5 and the text
                // "37.5 %", with the current culture's decimal separator. Files skipped after a
                // cancel still count. With no AC1 files the loop never runs, so there is no
                // division by zero.
                Progress = (decimal)CurrentCount * 100 / TotalCount;
                ProgressString = string.Format("{0:F1} %", Progress);
            }
        }

        private void AnalyzeAc1SnapshotFile(Table table, IReadOnlyList<Ac1DataObject> selectedDataObjects, string fileName)
        {
            if (CancellationActive)
            {
                return;
            }

            var row = new Dictionary<string, ExcelCell>();

            try
            {
                // Each line is trimmed and split on '=', and only lines with exactly one '='
                // become entries, so values containing '=' are dropped. A key that appears twice
                // makes ToDictionary throw; the catch below then reports the file and no row is
                // added.
                var dict = File.ReadLines(fileName, Encoding.UTF8).ToList()
                    .Select(t => t.Trim().Split(new[] { '=' })).Where(split => split.Length == 2)
                    .ToDictionary(split => split[0], split => split[1]);
                // CommissionNumber is preferred for the order column, OrderNumber is the fallback,
                // and "n/a" is used when neither exists.
                if (!dict.TryGetValue("CommissionNumber", out var sn) && !dict.TryGetValue("OrderNumber", out sn))
                {
                    sn = "n/a";
                }

                if (!dict.TryGetValue("Device", out var device))
                {
                    device = "n/a";
                }

                if (!dict.TryGetValue("SetDate", out var timestamp))
                {
                    timestamp = "n/a";
                }

                var serialNumber = "n/a";
                var firmwareVersion = "n/a";
                var deviceType = "n/a";
                // Device is split on ';' into type, firmware and serial number. For example,
                // "T;1.2 ;123" gives type T, firmware 1.2 after trimming, and serial 123. With
                // fewer than three parts all three stay "n/a", and parts after the third are
                // ignored.
                var deviceSplit = device.Split(new[] { ';' });
                if (deviceSplit.Length >= 3)
                {
                    serialNumber = deviceSplit[2];
                    firmwareVersion = deviceSplit[1].Trim();

                    deviceType = deviceSplit[0];
                }

                row.Add(SN_KEY, ExcelCell.Create(serialNumber));
                // Only the order number cell uses the Float style; the other metadata cells are
                // plain text.
                row.Add(ORDER_KEY, ExcelCell.Create(sn, CellStyle.Float));
                row.Add(TIMESTAMP_KEY, ExcelCell.Create(timestamp));
                row.Add(DEVICE_TYPE_KEY, ExcelCell.Create(deviceType));
                row.Add(FW_KEY, ExcelCell.Create(firmwareVersion));
                row.Add(FILENAME_KEY, ExcelCell.Create(Path.GetFileName(fileName)));

                // Selected parameters are added after the metadata, into the same row dictionary.
                ProcessAc1DataObjects(row, selectedDataObjects, dict);

                table.AddRow(row);
            }
            catch (Exception ex)
            {
                // Posted to the dispatcher without waiting, so the worker goes on with the next
                // file while the error is shown.
                _dispatcher.BeginInvoke(new Action(() =>
                {
                    MessageBoxEx.Show(View, $"{SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccuredDuringFILENAMEF_4444.Replace("$FILENAME$", "'" + fileName + "'")}\n{ex}\n{ex.Message}",
                        SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                }));
            }
        }

        private void ProcessAc1DataObjects(IDictionary<string, ExcelCell> row, IReadOnlyList<Ac1DataObject> selectedDataObjects, IReadOnlyDictionary<string, string> paramList)
        {
            if (CancellationActive)
            {
                return;
            }

            foreach (var dataObject in selectedDataObjects)
            {
                // Parameters missing from the file or with an empty value get no cell. DataType 2
                // values are written as text and all other types with the Float style.
                if (paramList.ContainsKey(dataObject.Identifier))
                {
                    var value = paramList[dataObject.Identifier];
                    if (string.IsNullOrEmpty(value))
                        continue;
                    if (dataObject.DataType != 2)
                    {
                        row.Add(dataObject.Identifier, ExcelCell.Create(value, CellStyle.Float));
                    }
                    else
                    {
                        row.Add(dataObject.Identifier, ExcelCell.Create(value));
                    }
                }
            }
        }
        #endregion

        #region AC2

        private void LoadAc2DataObjects()
        {
            var dataObjects = new List<IDataObject>();

            // All parameters and then all signals from the repository are wrapped for display,
            // each with the alternative text type of the product type. No sorting is applied.
            dataObjects.AddRange(_dataDefinitionService!.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Parameter)
                .Select(s => new Ac2DataObject(new LtrDataObject(s), TextHelper.GetAlternativeTextType(_dataDefinitionService.ProductVariant.ProductType))));

            dataObjects.AddRange(_dataDefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Signal)
                .Select(s => new Ac2DataObject(new LtrDataObject(s), TextHelper.GetAlternativeTextType(_dataDefinitionService.ProductVariant.ProductType))));

            AvailableDataObjects.AddRange(dataObjects);
        }

        /// <summary>
        /// Returns one message per snapshot that produced no row. The list is partial when the run
        /// stops early through CancellationActive or an OperationCanceledException.
        /// </summary>
        private async Task<List<string>> AnalyzeAc2Snapshots(Table table, List<Ac2DataObject> selectedDataObjects)
        {
            // KPI headers are added only when IntegrateCloudKPIs is set, ahead of the data object
            // columns; AnalyzeAc2SnapshotFile fills them under the same condition.
            if (IntegrateCloudKPIs)
            {
                table.AddColumnHeaderWithKey(MOTOR_STARTS_KEY, "M Starts");
                table.AddColumnHeaderWithKey(MAX_MOTOR_STARTS_PER_HOUR_KEY, "Max. M Starts/h");
                table.AddColumnHeaderWithKey(MOTOR_OP_TIME_KEY, "M Operating Time");
                table.AddColumnHeaderWithKey(MOTOR_OP_TIME_OPEN_KEY, "M Operating Time OPEN");
                table.AddColumnHeaderWithKey(MOTOR_OP_TIME_CLOSE_KEY, "M Operating Time CLOSE");
                table.AddColumnHeaderWithKey(MAX_MOTOR_OP_TIME_PER_HOUR_KEY, "Max. M Operating Time/h [%]");
                table.AddColumnHeaderWithKey(MOTOR_BREAK_TIME_KEY, "Break Time");
                table.AddColumnHeaderWithKey(RINGBUFFER_FULL_KEY, "Ringbuffer Full");
                table.AddColumnHeaderWithKey(UPTIME_KEY, "Uptime [%]");
                table.AddColumnHeaderWithKey(MEDIAN_DETECTED_OP_MODE_KEY, "Median detected operating mode");
                table.AddColumnHeaderWithKey(MOST_FREQUENT_ERROR_KEY, "Most frequent error");
                table.AddColumnHeaderWithKey(LONGEST_PENDING_ERROR_KEY, "Longest pending error");
                table.AddColumnHeaderWithKey(ANALYZABLE_PERCENTAGE_KEY, "Analyzable Data [%]");
                table.AddColumnHeaderWithKey(LAST_OCCURRED_ERROR_KEY, "Last occurred error");
                table.AddColumnHeaderWithKey(MAX_DETECTED_OP_MODE_KEY, "Max detected operating mode");
                table.AddColumnHeaderWithKey(FULL_STROKE_EQUIVALENT_KEY, "Full Stroke Equivalent");
                table.AddColumnHeaderWithKey(VALVE_CYCLE_COUNT_KEY, "Valve Cycle Count");
                table.AddColumnHeaderWithKey(ANALYZE_TIME_SPAN_KEY, "Analyzation Time Span");
            }

            foreach (var dataObject in selectedDataObjects)
            {
                table.AddColumnHeaderWithKey(dataObject.Identifier, dataObject.NameIdRangeUnit);
            }

            // Both .csf and .cst files are analyzed here, and the extension check ignores case.
            var ac2Snapshots = SnapshotFileNames.ToList().Where(s => s.ToLower().EndsWith(".csf") || s.ToLower().EndsWith(".cst")).ToList();
            TotalCount = ac2Snapshots.Count;

            CurrentCount = 0;
            // The initial 0 % is posted without waiting. A TotalCount of 0 yields zero instead of
            // a division.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                Progress = TotalCount == 0 ? decimal.Zero : (decimal)CurrentCount * 100 / TotalCount;
                ProgressString = $"Analyzed {Progress:F1} %";
            }));

            var errorList = new List<string>(); 
            // Paired with ResumeSync in the finally, so it is undone on every exit, including the
            // early return on cancel.
            MainThreadHelper.SuppressSync();
            try
            {
                foreach (var snapshotFilesName in ac2Snapshots)
                {
                    if (CancellationActive)
                    {
                        return errorList;
                    }

                    // Each snapshot is unzipped on its own into a temp folder, with the shared
                    // token passed along. With one file passed, the result holds one entry. An
                    // OperationCanceledException ends the whole loop with the errors collected so
                    // far.
                    var unzipResult = await SnapshotManager.UnzipSnapshotsToTempFolderAsync(null, _cancellationTokenSource.Token, snapshotFilesName);
                    var unzipSnapshotData = unzipResult.Values.First();

                    SnapshotDetailFile[] detailFiles = { };
                    string? error = null;
                    try
                    {
                        // If building the detail files throws, the inner exception's message is
                        // kept when present. The snapshot then gets no row but is still counted in
                        // the progress.
                        detailFiles = SnapshotManager.CreateSnapshotDetailFiles(Directory.GetFiles(unzipSnapshotData.TempFolderPath));
                    }
                    catch (Exception ex)
                    {
                        error = ex.InnerException?.Message ?? ex.Message;
                    }
                    if (error == null)
                    {
                        var snapshotFileObj = new SnapshotFile(snapshotFilesName, unzipSnapshotData.TempFolderPath, string.Empty, detailFiles);
                        error = await AnalyzeAc2SnapshotFile(table, selectedDataObjects, snapshotFileObj);
                    }
                    if (error != null)
                    {
                        errorList.Add(error);
                    }

                    // Invoke waits for the UI thread, so the count and the progress text advance
                    // in order. For example, 2 of 5 shows "Analyzed 40.0 %".
                    Application.Current.Dispatcher.Invoke(() =>
                    {
                        CurrentCount++;
                        Progress = (decimal)CurrentCount * 100 / TotalCount;
                        ProgressString = $"Analyzed {Progress:F1} %";
                    });

                    // The extracted folder is removed recursively once the snapshot has been
                    // processed.
                    Directory.Delete(unzipSnapshotData.TempFolderPath, true);
                }
            }
            catch (OperationCanceledException)
            {
                return errorList;
            }
            finally
            {
                MainThreadHelper.ResumeSync();
            }

            return errorList;
        }

        /// <summary>
        /// Returns null after adding a row, or "file - reason" when the snapshot has no device
        /// configuration or any step throws. In both failure cases no row is added.
        /// </summary>
        private async Task<string?> AnalyzeAc2SnapshotFile(Table table, List<Ac2DataObject> selectedDataObjects, SnapshotFile snapshotFileObj)
        {
            try
            {
                var row = new Dictionary<string, ExcelCell>();
                var deviceConfig = snapshotFileObj.GetDeviceConfigFile();
                if (deviceConfig == null)
                {
                    return @$"{snapshotFileObj.FileName} - {SoftwareTexts.T_SnapshotAnalyzer_ThereIsNoDeviceConfigurationContained}";
                }

                // Metadata come from the snapshot file; the timestamp is its UTC last write time
                // in the sortable "s" format.
                AddMetaDataToRow(row, Path.GetFileName(snapshotFileObj.FileName), snapshotFileObj.SerialNumber,
                    snapshotFileObj.OrderNumber, snapshotFileObj.GetLastWriteTimeUTC().ToString("s"), snapshotFileObj.ProductType);

                // The firmware cell is added only when the device config yields a version string.
                var firmwareVersionString = snapshotFileObj.GetDeviceConfigFile()?.GetFirmwareVersionString();
                if (firmwareVersionString != null)
                    row.Add(FW_KEY, ExcelCell.Create(firmwareVersionString));

                if (IntegrateChartFileInfo)
                {
                    foreach (var file in snapshotFileObj.Files.Where(x => x.ControlFileType == ControlFileType.ChartFile))
                    {
                        if (!string.IsNullOrEmpty(file.FileName))
                        {
                            // Each chart file gets two columns named after its file name:
                            // chart.dat gives "chart.dat Exists" and "chart.dat Size [Byte]". Two
                            // chart files with the same name in one snapshot make row.Add throw,
                            // and the outer catch returns that as an error.
                            var (exists, size) = (Path.GetFileName(file.FileName) + " Exists", Path.GetFileName(file.FileName) + " Size [Byte]");
                            // Each header is checked and created under _lockHeader. The Exists
                            // header is created with a "0" Float cell passed along and the Size
                            // header with null; this row then gets "1" and the file length in
                            // bytes.
                            lock (_lockHeader)
                            {
                                if (!table.ContainsHeaderKey(exists))
                                    table.AddColumnHeader(exists, ExcelCell.Create("0", CellStyle.Float));
                                if (!table.ContainsHeaderKey(size))
                                    table.AddColumnHeader(size, null);
                            }
                            row.Add(exists, ExcelCell.Create("1", CellStyle.Float));
                            row.Add(size, ExcelCell.Create($"{new FileInfo(file.FileName).Length}", CellStyle.Float));
                        }
                    }
                }

                // Event log work runs when cloud KPIs or any event classes are requested. A
                // snapshot without an event log file simply lacks these cells.
                if (IntegrateCloudKPIs || SelectedEventClasses.Any())
                {
                    var eventFile = snapshotFileObj.Files.FirstOrDefault(x => x.ControlFileType == ControlFileType.EventLogFile);
                    if (eventFile != null)
                    {
                        // The log is built for the snapshot's product type and variant, and for
                        // the generation derived from the event file's identity type.
                        var eventLog = await EventLogFactory.Create(eventFile.FileName, snapshotFileObj.ProductType, snapshotFileObj.Variant, eventFile.DeviceIdentType.GetGeneration());
                        EventLogAnalysisValues? analysis = null;
                        // The analysis writes its result through the out argument, so analysis is
                        // set once this call returns.
                        new EventLogAnalysis(eventLog, EventLogAnalysisValueFlags.All, SelectedEventClasses).AnalyzeOverallEvents(out analysis, false);
                        AddMetaDataToRow(row, Path.GetFileName(snapshotFileObj.FileName), eventLog.SerialNo, eventLog.OrderNo, analysis!.AnalyseStart.ToString("s"), eventLog.ProductType);

                        //if ringbuffer was full
                        var isRingbufferFull = eventLog.EventLogFilesOrdered.First().FileRegions.First(x => !x.IsReadOnly).IsFull;

                        if (IntegrateCloudKPIs)
                        {
                            // Full stroke equivalent and valve cycle count come from a separate
                            // operational data analysis of the device config file.
                            var cloudKPIdata = await new DeviceDataAnalysisManager().CreateOperationalDataAndDataDefService(new[] { deviceConfig.FileName }, null);

                            row.Add(MOTOR_STARTS_KEY, ExcelCell.Create(analysis.MotorStarts.ToString(), CellStyle.Float));
                            row.Add(MAX_MOTOR_STARTS_PER_HOUR_KEY, ExcelCell.Create(analysis.MaxMotorStartsPerHour.ToString(false)));
                            row.Add(MOTOR_OP_TIME_KEY, ExcelCell.Create(analysis.MotorRunTime.ToString()));
                            row.Add(MOTOR_OP_TIME_OPEN_KEY, ExcelCell.Create(analysis.MotorRunOpenTime.ToString()));
                            row.Add(MOTOR_OP_TIME_CLOSE_KEY, ExcelCell.Create(analysis.MotorRunCloseTime.ToString()));
                            // Maximum running time per hour as a percentage of one hour: 45
                            // minutes gives 45/60*100 = 75, written "75.00" with the current
                            // culture's separator.
                            row.Add(MAX_MOTOR_OP_TIME_PER_HOUR_KEY, ExcelCell.Create((analysis.MaxMotorRunningTimePerHour.Value.TotalMinutes / 60 * 100).ToString("F", CultureInfo.CurrentCulture)));
                            row.Add(MOTOR_BREAK_TIME_KEY, ExcelCell.Create(analysis.MotorBreakTime.ToString()));
                            // A full ringbuffer is marked with "x"; otherwise the cell is empty.
                            row.Add(RINGBUFFER_FULL_KEY, ExcelCell.Create(isRingbufferFull ? "x" : string.Empty));
                            row.Add(UPTIME_KEY, ExcelCell.Create(analysis.UptimePercentage.ToString(), CellStyle.Float));
                            row.Add(MEDIAN_DETECTED_OP_MODE_KEY, ExcelCell.Create(analysis.MedianDetectedOperatingMode.ToString()));
                            row.Add(MAX_DETECTED_OP_MODE_KEY, ExcelCell.Create(analysis.MaxDetectedOperatingMode.ToString()));
                            row.Add(MOST_FREQUENT_ERROR_KEY, ExcelCell.Create(analysis.MostFrequentError.Value?.ToString("s")));
                            row.Add(LONGEST_PENDING_ERROR_KEY, ExcelCell.Create(analysis.LongestPendingError.Value?.ToString()));
                            row.Add(LAST_OCCURRED_ERROR_KEY, ExcelCell.Create(analysis.LastOccurredError.Value?.ToString("s")));
                            row.Add(ANALYZABLE_PERCENTAGE_KEY, ExcelCell.Create(analysis.AnalyzablePercentage.ToString(), CellStyle.Float));
                            row.Add(FULL_STROKE_EQUIVALENT_KEY, ExcelCell.Create(cloudKPIdata.OperationalData.FullStrokeEquivalent.ToString()));
                            row.Add(VALVE_CYCLE_COUNT_KEY, ExcelCell.Create(cloudKPIdata.OperationalData.ValveCycleCount.ToString()));
                            // Start and end of the analysed span, in the current culture's short
                            // date pattern ("d").
                            row.Add(ANALYZE_TIME_SPAN_KEY, ExcelCell.Create($"{analysis.AnalyseStart:d} - {analysis.AnalyseEnd:d}"));

                            //Integrate error counts
                            IntegrateErrorCounts(table, analysis, row);
                        }
                        else
                        {
                            //Integrate error counts
                            IntegrateErrorCounts(table, analysis, row);
                        }
                    }
                }

                // Values for the selected data objects are read from the device config's dataset.
                if (selectedDataObjects.Any())
                {
                    ProcessAc2DataObject(deviceConfig.Dataset, row, selectedDataObjects);
                }

                table.AddRow(row);
                return null;
            }
            catch (Exception ex)
            {
                // The failure is logged and returned as "file - message", so the caller continues
                // with the next snapshot.
                Log.Error(ex, "AnalyzeAc2SnapshotFile");
                return @$"{snapshotFileObj.FileName} - {ex.Message}";
            }
        }

        private void IntegrateErrorCounts(Table table, EventLogAnalysisValues eventLogEventLogAnalysisValues, Dictionary<string, ExcelCell> rowDict)
        {
            foreach (var analysisClass in eventLogEventLogAnalysisValues.ClassIdErrosDict.Value)
            {
                foreach (var logError in analysisClass.Value)
                {
                    // One column per event class and object id: class C with id 42 gives the key
                    // "C_42".
                    var errorKey = $"{analysisClass.Key}_{logError.ObjectId}";
                    lock (_lockHeader)
                    {
                        if (!table.ContainsHeaderKey(errorKey))
                        {
                            // The header shows the id in brackets only when it differs from the
                            // text, giving "C - [42] text" rather than "C - text".
                            var text = logError.ObjectId == logError.Text.Text
                                ? $"{analysisClass.Key} - {logError.Text}"
                                : $"{analysisClass.Key} - [{logError.ObjectId}] {logError.Text}";
                            table.AddColumnHeaderWithKey(errorKey, text);
                        }

                        // Only the first count per key is kept, so repeating the same class and id
                        // within one row doesn't throw.
                        if (!rowDict.ContainsKey(errorKey))
                        {
                            rowDict.Add(errorKey, ExcelCell.Create(logError.Count.ToString(), CellStyle.Float));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each metadata cell is added only if its key is still missing. The first call for a row
        /// therefore decides the values, and later calls can only fill gaps. The device type cell
        /// holds the enum member's name.
        /// </summary>
        private static void AddMetaDataToRow(Dictionary<string, ExcelCell> row, string fileName, string sn, string ordernumber, string timestamp, ProductType productType)
        {
            if (!row.ContainsKey(FILENAME_KEY))
            {
                row.Add(FILENAME_KEY, ExcelCell.Create(fileName));
            }

            if (!row.ContainsKey(SN_KEY))
            {
                row.Add(SN_KEY, ExcelCell.Create(sn));
            }

            if (!row.ContainsKey(ORDER_KEY))
            {
                row.Add(ORDER_KEY, ExcelCell.Create(ordernumber, CellStyle.Float));
            }

            if (!row.ContainsKey(TIMESTAMP_KEY))
            {
                row.Add(TIMESTAMP_KEY, ExcelCell.Create(timestamp));
            }

            if (!row.ContainsKey(DEVICE_TYPE_KEY))
            {
                row.Add(DEVICE_TYPE_KEY, ExcelCell.Create(Enum.GetName(productType.GetType(), productType)));
            }
        }

        private void ProcessAc2DataObject(FileDatasetRenlanix datasetRenlanix, Dictionary<string, ExcelCell> row, List<Ac2DataObject> selectedDataObjects)
        {
            if (CancellationActive)
            {
                return;
            }
            // The alternative text type is used below to look up the long text of enum values.
            var alternativeTextType = datasetRenlanix.GetProductType().MapToAlternativeTextType();
            foreach (var dataObject in selectedDataObjects)
            {
                // The value is set on a clone of the repository definition rather than on the
                // repository entry itself.
                var ltrDataObject = _dataDefinitionService!.DataObjectRepositoryRenlanix.GetRenlanix(dataObject.Identifier)?.CloneWithInitialProperties();
                if (ltrDataObject != null)
                {
                    // Objects unknown to the repository or absent from the dataset get no cell.
                    var datasetDataObject = datasetRenlanix.DataObjects.FirstOrDefault(x => x.Id == dataObject.Identifier);
                    if (datasetDataObject != null)
                    {
                        // Setting the raw dataset value lets the definition produce its formatted
                        // DisplayValue.
                        ltrDataObject.ValueAbstract.SetValue(datasetDataObject.Value, OriginOfValue.AssetManagement);
                        var displayValue = ltrDataObject.ValueAbstract.DisplayValue;

                        // Numerical values become Float cells unless the display value is empty or
                        // the type is Mmss01. Enums become "text [value]", and everything else
                        // becomes the plain display text.
                        if (dataObject.PlotType == PlotType.Numerical && !string.IsNullOrEmpty(displayValue) && !DataTypeHelper.IsMmss01(dataObject.DataElement.DataObject.DataType))
                        {
                            row.Add(dataObject.Identifier, ExcelCell.Create(displayValue, CellStyle.Float));
                        }
                        else if (ltrDataObject.ValueAbstract is DataObjectValueEnum enumValue && !string.IsNullOrEmpty(displayValue))
                        {
                            string valueText = string.Empty;

                            // With no selected enum entry, the cell is an empty string.
                            if (enumValue.SelectedValue !=null)
                            {
                                
                                var text = LocalizationService.Instance.GetDataObjectText(enumValue.SelectedValue.ValueListItem.ID, TextType.LongText, alternativeTextType);
                                valueText = $"{text} [{enumValue.SelectedValue.ValueListItem.Value}]";
                            }

                            row.Add(dataObject.Identifier, ExcelCell.Create(valueText));
                        }
                        else
                        {
                            row.Add(dataObject.Identifier, ExcelCell.Create(displayValue));
                        }
                    }
                }
            }
        }

        #endregion

        #endregion

        #region UpdateSelectedFiles

        private async Task UpdateSelectedFiles(string? folderPath)
        {
            // The list and the duplicate count are cleared before the busy check, so a call while
            // busy empties the list and returns without scanning.
            SnapshotFileNames.Clear();
            DuplicatesCount = null;

            if (IsBusy) return;

            IsBusy = true;

            GettingFilesOngoing = true;

            // A missing or empty folder leaves the list empty and clears both flags.
            if (string.IsNullOrEmpty(folderPath) || !Directory.Exists(folderPath))
            {
                IsBusy = false;
                GettingFilesOngoing = false;
                return;
            }

            var searchOption = IncludeSubdirectories ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
            string[]? files = null;
            try
            {
                // The directory walk runs on a worker task, and all levels are searched when
                // IncludeSubdirectories is set. Errors such as access denied are shown and end the
                // scan.
                await Task.Run(() => files = Directory.GetFiles(folderPath!, "*.*", searchOption));
            }
            catch (Exception ex)
            {
                IsBusy = false;
                GettingFilesOngoing = false;
                MessageBoxEx.Show(ex.Message);
                return;
            }
            
            // Awaited so that IsBusy and GettingFilesOngoing are cleared only after duplicate
            // filtering has finished.
            await UpdateSelectedFiles(files!);
            
            IsBusy = false;
            GettingFilesOngoing = false;
        }

        private async Task UpdateSelectedFiles(string[]? files)
        {
            GettingFilesOngoing = true;

            SnapshotFileNames.Clear();
            DuplicatesCount = null;

            // Null or empty input leaves the list empty and skips the product type switch.
            if (files == null || !files.Any())
            {
                return;
            }

            // Matches ".csf", ".cst" and ".AC1" with exactly that case; other files are dropped
            // before duplicate filtering.
            var filesWithSupportedExtension = files.Where(s => s.EndsWith(".csf") || s.EndsWith(".cst") || s.EndsWith(".AC1")).ToList();

            var hasAc1Snapshots = filesWithSupportedExtension.Any(s => s.EndsWith(".AC1"));

            // Any AC1 file switches the whole analysis to AC1; otherwise LegacyAU is chosen.
            // Setting this reloads the data objects. Busy is cleared first, because the setter
            // ignores changes when busy, and set again after, so the file scan stays busy.
            var wasBusy = IsBusy;
            IsBusy = false;
            SelectedProductType = hasAc1Snapshots
                ? ProductTypes.Select(x => x.Value).First(y => y.ProductType == ProductType.AC1)
                : ProductTypes.Select(x => x.Value).First(y => y.ProductType == ProductType.AC2);
            if (wasBusy) IsBusy = true;

            try
            {
                // Starts at 0 so the count is shown even when there are no duplicates, while null
                // means no scan result.
                DuplicatesCount = 0;
                // The helper reports each file together with a duplicate flag. The callback
                // marshals to the UI thread with Invoke because SnapshotFileNames is bound to the
                // view and its CollectionChanged updates SnapshotFilesCount.
                await FileHelper.FilterDuplicatesAsync(filesWithSupportedExtension,
                    (file, duplicate) =>
                    {
                        Application.Current.Dispatcher.Invoke(() =>
                        {
                            if (duplicate)
                            {
                                DuplicatesCount++;
                            }
                            else
                            {
                                SnapshotFileNames.Add(file);
                            }
                        });
                    }, _cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
                // A cancel keeps the files added so far and leaves IsBusy as it was; the finally
                // still clears GettingFilesOngoing.
                return;
            }
            catch (Exception ex)
            {
                IsBusy = false;
                GettingFilesOngoing = false;
                MessageBoxEx.ShowError(ex);
                return;
            }
            finally
            {
                GettingFilesOngoing = false;
            }
        }
        #endregion

        private void ToggleSelect(IDataObject dataObject)
        {
            // Relies on Added being kept in step with SelectedDataObjects by its CollectionChanged
            // handler.
            if (dataObject.Added)
            {
                SelectedDataObjects.Remove(dataObject);
                return;
            }

            SelectedDataObjects.Add(dataObject);
        }

        private async void Open()
        {
            try
            {
                string? path = null;
                // The remembered collection folder is used as the start folder only while it still
                // exists; otherwise the dialog starts at the desktop.
                if (!string.IsNullOrEmpty(_snapshotAnalyzerSettings.CollectionPath) && Directory.Exists(_snapshotAnalyzerSettings.CollectionPath))
                {
                    path = _snapshotAnalyzerSettings.CollectionPath;
                }

                string? filePath = null;
                if (!OpenFileDialogEx.ShowDialog(ref filePath, new FileDialogSettings(path ?? Environment.GetFolderPath(Environment.SpecialFolder.Desktop), "SnapshotAnalyzerOpen", FileExtensionType.Sac, null, true)))
                {
                    return;
                }

                // The current selection is cleared before the file is read, so a failed load
                // leaves an empty selection.
                ClearAll();

                var collection = XmlHelper.DeserializeObject<SnapshotAnalyzerCollection>(filePath);

                // Ac1 and Ac2 collections map to the first entry of that product type. Other
                // collections look up their saved product type and variant.
                if (collection.CollectionType == CollectionType.Ac1)
                {
                    _selectedProductType = ProductTypes.First(x => x.Value.ProductType == ProductType.AC1).Value;
                }
                else if (collection.CollectionType == CollectionType.Ac2)
                {
                    _selectedProductType = ProductTypes.First(x => x.Value.ProductType == ProductType.AC2).Value;
                }
                else
                {
                    _selectedProductType = ProductVariantsFactory.GetProductVariant(ProductTypes, collection.ProductType, collection.Variant);
                }

                // The backing field was set directly and the change is raised by hand. This skips
                // the setter's busy check and its unawaited reload, so the reload below can be
                // awaited before identifiers are matched.
                RaisePropertyChanged(nameof(SelectedProductType));

                await ReloadDataObjects();

                CurrentCollectionDescription = collection.Description;

                IntegrateCloudKPIs = collection.IntegrateMotorEvaluation;
                IntegrateChartFileInfo = collection.IntegrateChartFileInfo;

                SelectedEventClassObjects = new List<object>(collection.EventClasses.Cast<object>());
                if (collection.DataObjects != null)
                {
                    foreach (var identifier in collection.DataObjects)
                    {
                        // Saved identifiers without a matching available object are skipped. If
                        // two available objects share an identifier, SingleOrDefault throws and
                        // the catch reports it.
                        var dataObject = AvailableDataObjects.SingleOrDefault(s => s.Identifier == identifier);

                        if (dataObject != null)
                        {
                            SelectedDataObjects.Add(dataObject);
                        }
                    }
                }

                // A stored 0 is treated as Xlsx. Going through OutputType also updates both
                // checkboxes.
                OutputType = (int)collection.OutputType == 0 ? OutputType.Xlsx : collection.OutputType;

                CurrentCollection = collection;
                CurrentCollectionFileName = filePath;

                // The folder is remembered only after a successful load.
                _snapshotAnalyzerSettings.CollectionPath = Path.GetDirectoryName(filePath);
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Open");
                // On failure the collection and its file name are cleared and the error is shown
                // over the view.
                CurrentCollection = null;
                CurrentCollectionFileName = null;

                MessageBoxEx.ShowError(View, $"{SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442} {ex.Message}");
            }
        }

        private void Save()
        {
            // The default name starts with the current time as a directory-safe string.
            var fileName = $"{DateTime.Now.ToDirectoryString()}_SnapshotAnalyzerCollection.sac";
            if (!SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "SnapshotAnalyzerSave", FileExtensionType.Sac, null, true)))
            {
                return;
            }

            // The folder is remembered as soon as a file is chosen, before serializing, so it is
            // kept even if the save fails.
            _snapshotAnalyzerSettings.CollectionPath = Path.GetDirectoryName(fileName);

            try
            {
                // Data objects are stored by Identifier only; Open resolves them against the
                // objects loaded for the saved product type.
                var collection = new SnapshotAnalyzerCollection
                {
                    ProductType = SelectedProductType!.ProductType,
                    Variant = SelectedProductType.Variant,
                    Timestamp = DateTime.Now,
                    Description = CurrentCollectionDescription,
                    DataObjects = SelectedDataObjects.Select(s => s.Identifier).ToList(),
                    IntegrateMotorEvaluation = IntegrateCloudKPIs,
                    IntegrateChartFileInfo = IntegrateChartFileInfo,
                    EventClasses = SelectedEventClasses,
                    OutputType = _outputType
                };

                XmlHelper.SerializeObject(collection, fileName);

                // The file name and collection are shown only after serialization succeeded.
                CurrentCollectionFileName = fileName;
                CurrentCollection = collection;
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Save");

                MessageBoxEx.ShowError(View, $"{SoftwareTexts.T_SnapshotAnalyzer_AFaultHasOccurred_4442} {ex.Message}");
            }
        }

        private void ClearAll()
        {
            // Resets the options that a collection sets, then the data objects, the progress and
            // the collection info.
            SelectedEventClassObjects?.Clear();
            IntegrateCloudKPIs = false;
            IntegrateChartFileInfo = false;
            ClearDataObjects();
        }

        private void ClearDataObjects()
        {
            // Used by ReloadDataObjects and ClearAll. Besides both lists, it resets progress and
            // forgets the current collection and its description.
            SelectedDataObjects?.Clear();
            AvailableDataObjects?.Clear();

            ResetProgress();

            CurrentCollectionFileName = null;
            CurrentCollection = null;
            CurrentCollectionDescription = null;
        }

        private void ResetProgress()
        {
            // Zeroes progress and counts. Setting ProgressString also rebuilds
            // DetailedProgressString through its setter.
            Progress = decimal.Zero;
            ProgressString = null;
            TotalCount = 0;
            CurrentCount = 0;
        }

        private async void AnalyzeSnapshots()
        {
            // A press while busy doesn't start a run but requests a cancel, which the running
            // analysis honours at its next check.
            if (IsBusy)
            {
                CancellationActive = true;
                return;
            }

            // XlsxChecked decides both the extension and the table type below.
            var fileExtension = XlsxChecked ? ".xlsx" : ".csv";

            // Each run writes a new timestamped file under the snapshot analyzer documents folder.
            SelectedTargetPath = Path.Combine(SpecialFolders.UserDocumentsSnapshotAnalyzer, DateTime.Now.ToDirectoryString() + "_SnapshotResult" + fileExtension);
            // An existing target that is write-protected or in use aborts the run before IsBusy is
            // set; TargetIsReadonly has already shown the message.
            if (File.Exists(SelectedTargetPath))
            {
                if (TargetIsReadonly(SelectedTargetPath))
                {
                    return;
                }
            }

            IsBusy = true;

            ResetProgress();

            if (!Directory.Exists(_tempExtractionPath))
            {
                Directory.CreateDirectory(_tempExtractionPath);
            }

            // Emptied at every start so that nothing from earlier runs remains.
            DirectoryHelper.ClearDirectory(_tempExtractionPath);

            // An ExcelTable for xlsx and a CSVTable otherwise, both writing to the target path.
            var table = XlsxChecked ? new ExcelTable(SelectedTargetPath) : (Table)new CSVTable(SelectedTargetPath);
            
            // The six metadata columns come first; the AC1 and AC2 paths append their own columns
            // after them.
            table.AddColumnHeaderWithKey(FILENAME_KEY, FILENAME_KEY);
            table.AddColumnHeaderWithKey(SN_KEY, "SerialNo");
            table.AddColumnHeaderWithKey(ORDER_KEY, "OrderNo");
            table.AddColumnHeaderWithKey(TIMESTAMP_KEY, TIMESTAMP_KEY);
            table.AddColumnHeaderWithKey(DEVICE_TYPE_KEY, DEVICE_TYPE_KEY);
            table.AddColumnHeaderWithKey(FW_KEY, FW_KEY);

            List<string> errorList = new();
            // Analysis and saving run off the UI thread. errorList is reassigned inside the task
            // and read only after the task is awaited.
            await Task.Run(async () =>
            {
                // SelectedDataObjects holds only objects of the loaded product's type, so the cast
                // matches the branch.
                if (SelectedProductType!.ProductType == ProductType.AC1)
                {
                    AnalyzeAc1Snapshots(table, SelectedDataObjects.Cast<Ac1DataObject>().ToList());
                }
                else
                {
                    errorList = await AnalyzeAc2Snapshots(table, SelectedDataObjects.Cast<Ac2DataObject>().ToList());
                }

                // Invoke waits until the saving notice is set on the UI thread before saving
                // starts.
                _dispatcher.Invoke(()  =>
                {
                    DetailedProgressString = SoftwareTexts.SnapshotAnalyzerViewModel_TheResultWillBeSavedInTheFile;
                });

                try
                {
                    if (AnalyzeOnlyLatest)
                    {
                        // Keeps one row per serial number, the one with the latest Timestamp; for
                        // example, two rows for serial 123 collapse to the later one.
                        // DateTime.Parse uses the current culture. A parse failure, like any save
                        // error, is logged and added to errorList.
                        var rows = table.Rows.GroupBy(row => row[SN_KEY].Content)
                            .Select(group => group.OrderByDescending(row => DateTime.Parse(row[TIMESTAMP_KEY].Content)).First()).ToList();
                        table.Rows = rows.Cast<IDictionary<string, ExcelCell>>().ToList();
                    }
                    table.Save();
                }
                catch(Exception ex) 
                {
                    Log.Error(ex, "AnalyzeSnapshots");
                    errorList.Add(ex.Message);
                }
            });

            // Errors go to a timestamped log next to the results, one message per entry separated
            // by a blank line, and the warning points the user to that folder.
            if (errorList.Any())
            {
                try
                {
                    StringBuilder sb = new StringBuilder();
                    errorList.ForEach(x => sb.Append(x).Append("\n\n"));
                    File.WriteAllText(Path.Combine(SpecialFolders.UserDocumentsSnapshotAnalyzer, DateTime.Now.ToDirectoryString() + "_SnapshotAnalyzer.log"), sb.ToString());
                    sb.Clear();
                    sb.Append(SoftwareTexts.T_SnapshotAnalyzerViewModel_AnErrorOccurredDuringAnalyzing).Append("\n\n").Append(SpecialFolders.UserDocumentsSnapshotAnalyzer);

                    MessageBoxEx.ShowWarning(View, sb.ToString());
                    
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowWarning(View, ex.InnerException != null ? ex.InnerException.Message : ex.Message);
                }
                
            }

            // The result file is opened with its associated application even when errors occurred.
            // If it can't be opened, the exception message is shown.
            try
            {
                Process.Start(new ProcessStartInfo(SelectedTargetPath) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex.Message);
            }


            // After a cancelled run the progress display is cleared and the analyze command is
            // enabled again.
            if (CancellationActive)
            {
                ResetProgress();
                CancellationActive = false;
            }

            IsBusy = false;

            // A target counts as blocked when it is write-protected or in use. Only then is the
            // message shown and true returned.
            bool TargetIsReadonly(string selectedTargetPath)
            {
                var destinationIsBlocked = FileHelper.IsFileWriteProtected(selectedTargetPath) ||
                                           FileHelper.IsFileInUse(new FileInfo(selectedTargetPath));

                if (destinationIsBlocked)
                {
                    var yourMessage =
                        $"{SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", "'" + SelectedTargetPath + "'")}";
                    MessageBoxEx.Show(View, yourMessage, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                    return true;
                }

                return false;
            }
        }

        private void SnapshotFilesOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs for every change, including Clear, so the count returns to 0 when the list is
            // emptied.
            SnapshotFilesCount = SnapshotFileNames.Count;
        }

        private void UpdateDetailedProgressString()
        {
            // Fills the count placeholders of the localized template: CurrentCount 3 and
            // TotalCount 8 replace $CURRENTCOUNT$ and $TOTALCOUNT$ with 3 and 8.
            DetailedProgressString = SoftwareTexts.T_SnapshotAnalyzer_CURRENTCOUNTSnapshotsOfTOTALCOU_4441.Replace("$CURRENTCOUNT$", CurrentCount.ToString()).Replace("$TOTALCOUNT$", TotalCount.ToString());
        }

        private void SelectedDataObjects_CollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            // Keeps each item's Added flag in step with its membership: added items get true and
            // removed items get false.
            if (e.NewItems != null)
            {
                foreach (IDataObject newItem in e.NewItems)
                {
                    newItem.Added = true;
                }
            }

            if (e.OldItems != null)
            {
                foreach (IDataObject oldItem in e.OldItems)
                {
                    oldItem.Added = false;
                }
            }
        }

        #endregion
    }
}
