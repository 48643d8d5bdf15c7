/*
 * Runs a process-data monitor panel that records data objects from a connected device, or loads
 * them from files when offline, and plots them in a stack of charts built at run time inside a WPF
 * grid. AvailableDataObjects is filled from the device's definition repository. Objects moved into
 * LoggedDataObjects get a palette color and, while logging runs, are registered with the logger
 * service, whose start, stop, interrupt and min/max date events drive the busy flags, the time
 * axis and the chart refresh. The time axis is held twice: XVisibleRangeLimit sets
 * MinDate/MaxDate, and XVisibleRange is clamped into StartDate/EndDate, whose setters feed back
 * into XVisibleRange. Opening a record or configuration first clears pins, markers, charts and
 * logged objects. InitChartGrid must run before any chart is added, and OnViewLoaded loads the
 * data objects and catalogs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Journal;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.ChartSelection;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Logger;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Settings.Default;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using GongSolutions.Wpf.DragDrop;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Core.Framework;
using SciChart.Data.Model;
using Color = System.Windows.Media.Color;
using Grid = System.Windows.Controls.Grid;
using Label = System.Windows.Controls.Label;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using PreciseDateTime = Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper.PreciseDateTime;
using MarkerPositionDialog = Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker.TimeMarkerPositionDialog;
using MarkerPositionDialogViewModel = Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker.TimeMarkerPositionDialogViewModel;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main
{
    /// <summary>
    /// Serves as both drag source and drop target: a data object dragged from a grid and dropped on
    /// the drop-area label gets a new chart of its own.
    /// </summary>
    public class ProcessDataMonitorViewModel : DeviceDocumentPanelViewModel, IDragSource, IDropTarget
    {
        private readonly CDT2Settings _settings;
        private readonly RecentFilesService _recentFilesService;
        /// <summary>
        /// Both logger services are created per instance in the private constructor and disposed in
        /// OnDispose after any running recording has been stopped.
        /// </summary>
        private readonly ILoggerService _loggerService;
        private readonly ILogFileService _logFileService;
        /// <summary>
        /// Set only by the online constructor and read by UpdateIsConnectedState for serial and
        /// order numbers; it stays null in offline mode.
        /// </summary>
        private readonly RenlanixService _renlanixService;

        /// <summary>
        /// The single key passed to every file dialog in this class, for records, exports and
        /// configurations alike.
        /// </summary>
        private const string FILE_OPEN_SAVE_KEY = "PDMFileKey";

        /// <summary>
        /// Charts in on-screen order. The position in this list follows the row order in
        /// _chartGrid, which RemoveChart relies on when it moves later charts up.
        /// </summary>
        private readonly ObservableCollectionEx<ChartElementUserControl> _chartElementUserControls;
        /// <summary>
        /// Dispatcher of the creating thread; add/remove work and command re-query are sent through
        /// it so they run on that thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// Running marker number; it only grows, so numbering continues after ClearMarker.
        /// </summary>
        private int _markerCount;
        /// <summary>
        /// Index of the next palette color handed out by GetColor.
        /// </summary>
        private int _colorIndexCount;

        /// <summary>
        /// Notification sent through the MVVM Light Messenger when a record or configuration has
        /// been opened and when logging starts.
        /// </summary>
        public const string SelectLoggedDataObjectsTabMessage = "SelectLoggedDataObjectsTab";

        /// <summary>
        /// Offline constructor: no device connection, so _renlanixService and
        /// PhysicalDeviceViewModel stay null, IsConnected is never set true, and
        /// StartLoggingCommand can never run; only files can be loaded.
        /// </summary>
        public ProcessDataMonitorViewModel(CDT2Settings settings, RecentFilesService recentFilesService, RenlanixDeviceInfoService renlanixDeviceInfoService, JournalViewModel journalViewModel)
            : this(settings, recentFilesService, journalViewModel, renlanixDeviceInfoService.ProductVariant.ProductType, false)
        {
            OfflineMode = true;
            RenlanixDeviceInfoService = renlanixDeviceInfoService;
        }

        /// <summary>
        /// Online constructor: subscribes to the device view model so connection changes reach
        /// UpdateIsConnectedState; OnDispose removes that subscription.
        /// </summary>
        public ProcessDataMonitorViewModel(CDT2Settings settings, RecentFilesService recentFilesService, PhysicalDeviceViewModel physicalDeviceViewModel, JournalViewModel journalViewModel)
            : this(settings, recentFilesService, journalViewModel, physicalDeviceViewModel.RenlanixDeviceInfoService.ProductVariant.ProductType, true)
        {
            OfflineMode = false;
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            RenlanixDeviceInfoService = physicalDeviceViewModel.RenlanixDeviceInfoService;
            PhysicalDeviceViewModel = physicalDeviceViewModel;
            PhysicalDeviceViewModel.PropertyChanged += PhysicalDeviceViewModelOnPropertyChanged;
            // The logger service already exists at this point, because the chained private
            // constructor runs first.
            _loggerService.PhysicalDeviceViewModel = PhysicalDeviceViewModel;
        }

        /// <summary>
        /// Predefined catalogs, rebuilt by LoadPredefinedDataObjectCatalogs; choosing one through
        /// SelectedCatalog replaces the logged objects with its contents.
        /// </summary>
        public List<ProcDataCatalog> Catalogs { get; } = new List<ProcDataCatalog>();

        /// <summary>
        /// Shared setup. The order matters: the logger service is created before LoadDefaults
        /// because the TimerInterval setter writes straight into it, and the color palette is
        /// loaded before any object asks GetColor for a color.
        /// </summary>
        private ProcessDataMonitorViewModel(CDT2Settings settings, RecentFilesService recentFilesService, JournalViewModel journalViewModel, ProductType productType, bool hasPhysicalDeviceConnection)
            : base(productType, hasPhysicalDeviceConnection)
        {
            // Captured at construction, so the view model has to be created on the UI thread for
            // the BeginInvoke calls below to reach the UI.
            _dispatcher = Dispatcher.CurrentDispatcher;
            LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;

            _settings = settings;
            _recentFilesService = recentFilesService;

            _logFileService = new LogFileService(_settings) { UseInternalTimer = true };
            _loggerService = new LoggerService(_logFileService, _settings, journalViewModel);
            _loggerService.LoggingStarted += LoggerServiceOnLoggingStarted;
            _loggerService.LoggingStopped += LoggerServiceOnLoggingStopped;
            _loggerService.LoggingInterrupted += LoggerServiceOnLoggingInterrupted;
            _loggerService.MinDateChanged += LoggerServiceOnMinDateChanged;
            _loggerService.MaxDateChanged += LoggerServiceOnMaxDateChanged;

            AvailableDataObjects = new ObservableCollectionEx<UiDataObject>();
            LoggedDataObjects = new ObservableCollection<UiDataObject>();
            LoggedDataObjects.CollectionChanged += LoggedDataObjectsOnCollectionChanged;

            _chartElementUserControls = new ObservableCollectionEx<ChartElementUserControl>();
            _chartElementUserControls.CollectionChanged += ChartElementUserControlsOnCollectionChanged;
            Markers = new ObservableCollectionEx<Marker>();
            Markers.CollectionChanged += MarkersOnCollectionChanged;
            _markerCount = 0;
            OrderedMarkers1 = new ObservableCollectionEx<Marker>();
            OrderedMarkers2 = new ObservableCollectionEx<Marker>();

            OrderedDataPoints1 = new ObservableCollectionEx<DataPointPinMetaData>();
            OrderedDataPoints2 = new ObservableCollectionEx<DataPointPinMetaData>();
            PinnedDataPoints = new ObservableCollectionEx<DataPointPinMetaData>();
            PinnedDataPoints.CollectionChanged += DataPointsOnCollectionChanged;

            RemoveChartCommand = new RelayCommand<ChartElementUserControl>(RemoveChart);
            // Logging needs a connection, no busy state, no running recording and at least one
            // logged object; reset and settings are blocked while recording.
            StartLoggingCommand = new RelayCommand(StartLogging, () => !IsBusy && IsConnected && !IsLoggingActive && LoggedDataObjects.Any());
            StopLoggingCommand = new RelayCommand(StopLogging, () => !IsBusy && IsConnected && IsLoggingActive);
            ResetLoggingCommand = new RelayCommand(ResetLogging, () => !IsBusy && !IsLoggingActive);
            ShowSettingsCommand = new RelayCommand(ShowSettings, () => !IsBusy && !IsLoggingActive);

            // Each of these is enabled only when the visible edge is not already at the limit.
            SetMinDateCommand = new RelayCommand(SetMinDate, () => StartDate != MinDate);
            SetMaxDateCommand = new RelayCommand(SetMaxDate, () => EndDate != MaxDate);
            SetMinMaxDateCommand = new RelayCommand(SetMinMaxDate);

            AddToChartCommand = new RelayCommand<UiDataObject>(AddToChart, o => o != null && !o.IsBusy);
            ToggleSelectCommand = new RelayCommand<UiDataObject>(ToggleSelect, o => o != null && !o.IsBusy);

            ScrollLeftCommand = new RelayCommand(ScrollLeft, () => StartDate > MinDate);
            ScrollRightCommand = new RelayCommand(ScrollRight, () => EndDate < MaxDate);

            RemoveMarkerCommand = new RelayCommand<Marker>(RemoveMarker);
            EditMarkerCommand = new RelayCommand<Marker>(EditMarker);

            OpenRecordCommand = new RelayCommand(OpenRecord, () => !IsBusy && !IsLoggingActive);
            // Saving and exporting also need at least one data point across all logged objects,
            // not just a logged object.
            SaveRecordCommand = new RelayCommand(SaveRecord, () => !IsBusy && !IsLoggingActive && LoggedDataObjects.Any() && LoggedDataObjects.SelectMany(s => s.DataPoints).Any());
            ExportRecordCommand = new RelayCommand(ExportRecord, () => !IsBusy && !IsLoggingActive && LoggedDataObjects.Any() && LoggedDataObjects.SelectMany(s => s.DataPoints).Any());

            OpenConfigurationCommand = new RelayCommand(OpenConfiguration, () => !IsBusy && !IsLoggingActive);
            SaveConfigurationCommand = new RelayCommand(SaveConfiguration, () => !IsBusy && !IsLoggingActive && LoggedDataObjects.Any());

            OpenLogFilesDirectoryCommand = new RelayCommand(OpenLogFilesDirectory);

            // Pin and unpin exclude each other through IsPinned, which matches points by series
            // and data index rather than by instance.
            PinDataPointCommand = new RelayCommand<DataPointPinMetaData>(PinDataPoint, o => o != null && !IsPinned(o, out DataPointPinMetaData _));
            UnpinDataPointCommand = new RelayCommand<DataPointPinMetaData>(UnpinDataPoint, o => o != null && IsPinned(o, out DataPointPinMetaData _));

            ResetImportCommand = new RelayCommand(ResetImport);

            _colorPalette = ColorHelper.GetColorPalette();

            ChartBusyViewModel = new ChartBusyViewModel();
            LoadDefaults();
            DisplayNameTextId = "T_Ribbon_ProcDataMonitor";

            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Reacts only to SelectedCatalog. Every logged object is removed, then each catalog object
        /// is looked up in AvailableDataObjects by reference to its DataObject and added if found
        /// and not already added; catalog objects that are not available are skipped, and a null
        /// catalog just leaves the list empty.
        /// </summary>
        private async void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "SelectedCatalog")
            {
                IsBusy = true;
                BusyMessage = SoftwareTexts.T_DataObjectsAreBeingAddedPleaseWait;
                if (LoggedDataObjects.Any())
                {
                    // Iterates a copy because RemoveDataObject takes items out of
                    // LoggedDataObjects.
                    foreach (var d in LoggedDataObjects.ToList())
                    {
                        await RemoveDataObject(d);
                    }
                }
                if (SelectedCatalog != null)
                {
                    foreach (var dataObject in SelectedCatalog.UiDataObjects)
                    {
                        // SingleOrDefault throws if two available wrappers hold the same
                        // DataObject.
                        UiDataObject dataObjectToAdd = AvailableDataObjects.SingleOrDefault(x => x.DataObject == dataObject);
                        if (dataObjectToAdd != null && !dataObjectToAdd.Added)
                        {
                            await AddDataObject(dataObjectToAdd);
                        }
                    }
                }
                IsBusy = false;
            }
        }

        /// <summary>
        /// Data objects are loaded first because the catalog factory is built from
        /// AvailableDataObjects; the connection state is read last to fill serial and order
        /// numbers.
        /// </summary>
        public async void OnViewLoaded()
        {
            await LoadDataObjects();
            LoadPredefinedDataObjectCatalogs();
            UpdateIsConnectedState();
        }

        private void LoadPredefinedDataObjectCatalogs()
        {
            // Catalogs are rebuilt from the DataObjects of the current available list, so they
            // only cover what this device offers.
            var catalogFactory =
                new ProcDataCatalogFactory(
                    AvailableDataObjects.Select(x => x.DataObject)
                        .ToList());
            Catalogs.Clear();
            Catalogs.AddRange(catalogFactory.GetAllCatalogs());
        }

        /// <summary>
        /// Same teardown as before opening a file: pins and markers first, then all charts and data
        /// points, then every logged object is removed and the available list reloaded.
        /// </summary>
        private async void ResetImport()
        {
            ClearPins();
            ClearMarker();
            ResetLogging();
            await RemoveAllDataObjects();
        }

        /// <summary>
        /// Two pin requests match when they name the same renderable series and the same index in
        /// its data series, so a fresh DataPointPinMetaData for an already pinned point finds the
        /// stored one, which is returned through pinned.
        /// </summary>
        private bool IsPinned(DataPointPinMetaData p, out DataPointPinMetaData pinned)
        {
            pinned = PinnedDataPoints.FirstOrDefault(x =>
                    x.RenderableSeries == p.RenderableSeries && x.HitTestResult.DataSeriesIndex == p.HitTestResult.DataSeriesIndex);
            return pinned != null;
        }

        /// <summary>
        /// The annotation is found through the stored pin rather than the argument, since IsPinned
        /// lets the two be different instances; First throws if the chart holds no PinAnnotation
        /// for it. A point that is not pinned is ignored.
        /// </summary>
        public void UnpinDataPoint(DataPointPinMetaData pinMetaData)
        {
            if (IsPinned(pinMetaData, out DataPointPinMetaData pinned))
            {
                PinAnnotation pinAnnotation = pinMetaData.ChartViewModel.Annotations.Where(x => x is PinAnnotation).Cast<PinAnnotation>().First(x => x.DataPointPinMetaData == pinned);
                pinMetaData.ChartViewModel.Annotations.Remove(pinAnnotation);
                PinnedDataPoints.Remove(pinned);
            }
        }

        /// <summary>
        /// Places a PinAnnotation at the hit point on the same X and Y axes as its series, anchored
        /// at its bottom-left corner, and links annotation and metadata both ways: AdjustPins
        /// follows metadata to annotation, UnpinDataPoint follows annotation to metadata.
        /// </summary>
        private void PinDataPoint(DataPointPinMetaData pinMetaData)
        {
            if (!IsPinned(pinMetaData, out DataPointPinMetaData pinned))
            {
                double yValue = pinMetaData.MetaData.YValue;
                PinAnnotation pinAnnotation = new PinAnnotation
                {
                    DataPointPinMetaData = pinMetaData,
                    HorizontalAnchorPoint = HorizontalAnchorPoint.Left,
                    VerticalAnchorPoint = VerticalAnchorPoint.Bottom,
                    X1 = pinMetaData.MetaData.XValue,
                    Y1 = yValue,
                    YAxisId = pinMetaData.RenderableSeries.YAxisId,
                    XAxisId = pinMetaData.RenderableSeries.XAxisId
                };
                pinAnnotation.DataContext = pinMetaData;
                pinMetaData.ChartViewModel.Annotations.Add(pinAnnotation);
                pinMetaData.Annotation = pinAnnotation;
                PinnedDataPoints.Add(pinMetaData);
            }
        }

        /// <summary>
        /// Moves the pins of one series package to MetaData.AdjustedValue; pins on other packages
        /// keep their Y position.
        /// </summary>
        public void AdjustPins(SeriesPackage package)
        {
            foreach (var p in PinnedDataPoints.ToList().Where(x => x.SeriesPackage == package))
            {
                p.Annotation.Y1 = p.MetaData.AdjustedValue;
            }
        }

        /// <summary>
        /// Only IsConnected changes matter; nameof yields the string "IsConnected", which the
        /// device view model must use as its property name.
        /// </summary>
        private void PhysicalDeviceViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!e.PropertyName.Equals(nameof(IsConnected)))
            {
                return;
            }
            UpdateIsConnectedState();
        }

        /// <summary>
        /// Keeps the info-box counter in step and re-queries commands whose can-execute checks
        /// LoggedDataObjects.Any().
        /// </summary>
        private void LoggedDataObjectsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            LoggedDataObjectsCount = LoggedDataObjects.Count;
            InvalidateRequerySuggested();
        }

        /// <summary>
        /// Defaults for view and logging: a 30-second scope window, padding of 20 percent of that
        /// window ahead of the newest point, and 500 passed to the logger service as timer
        /// interval.
        /// </summary>
        private void LoadDefaults()
        {
            ResetDateRange();
            SelectedTheme = "Chrome";
            ShowLegend = true;
            UpdateDiagram = true;
            ScopeEffect = true;
            WindowSize = 30;
            MeasurementPadding = 20;
            TimerInterval = 500;
        }

        /// <summary>
        /// Shows a 60-second window starting now. The limit is first widened to the full DateTime
        /// range because the XVisibleRange setter clamps StartDate/EndDate into the current limit,
        /// which is also null on the first call; then the limit is narrowed to the same window,
        /// which sets MinDate and MaxDate.
        /// </summary>
        private void ResetDateRange()
        {
            DateTime now = PreciseDateTime.Now;
            DateTime end = now.AddSeconds(60d);
            XVisibleRangeLimit = new DateRange(DateTime.MinValue, DateTime.MaxValue);
            XVisibleRange = new DateRange(now, end);
            XVisibleRangeLimit = new DateRange(now, end);
        }

        /// <summary>
        /// Set at the start of OnDispose; LoggerServiceOnMaxDateChanged checks it and skips chart
        /// updates during shutdown.
        /// </summary>
        public bool IsClosing { get; set; }

        /// <summary>
        /// Waits for a pending start or stop of the logger service, stops a running recording, then
        /// disposes the services, detaches every handler and resets the view state to its defaults.
        /// </summary>
        protected override async void OnDispose()
        {
            IsClosing = true;
            LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;

            if (PhysicalDeviceViewModel != null)
            {
                PhysicalDeviceViewModel.PropertyChanged -= PhysicalDeviceViewModelOnPropertyChanged;
            }

            if (_loggerService.IsLoggingStarting)
            {
                // Polls about once per millisecond on the thread pool so the UI thread stays free
                // while the logger finishes starting.
                while (_loggerService.IsLoggingStarting)
                {
                    await Task.Run(() => { Thread.Sleep(1); });
                }
            }

            if (_loggerService.IsLoggingStopping)
            {
                while (_loggerService.IsLoggingStopping)
                {
                    await Task.Run(() => { Thread.Sleep(1); });
                }
            }

            // Stopping happens while the logger event handlers are still attached, so
            // LoggingStopped still updates the charts.
            if (_loggerService.IsLoggingActive)
            {
                await StopLoggingAsync();
            }

            _logFileService.Dispose();

            _loggerService.LoggingStarted -= LoggerServiceOnLoggingStarted;
            _loggerService.LoggingStopped -= LoggerServiceOnLoggingStopped;
            _loggerService.LoggingInterrupted -= LoggerServiceOnLoggingInterrupted;
            _loggerService.MinDateChanged -= LoggerServiceOnMinDateChanged;
            _loggerService.MaxDateChanged -= LoggerServiceOnMaxDateChanged;
            _loggerService.Dispose();

            // The available wrappers are disposed here and again in ReloadAvailableDataObjects,
            // reached through RemoveAllDataObjects below, which also builds a fresh list.
            foreach (UiDataObject dataObject in AvailableDataObjects)
            {
                dataObject.Dispose();
            }

            ClearPins();
            ClearMarker();
            ResetLogging();
            await RemoveAllDataObjects();

            LoggedDataObjects.CollectionChanged -= LoggedDataObjectsOnCollectionChanged;
            _chartElementUserControls.CollectionChanged -= ChartElementUserControlsOnCollectionChanged;
            Markers.CollectionChanged -= MarkersOnCollectionChanged;
            PinnedDataPoints.CollectionChanged -= DataPointsOnCollectionChanged;

            LoggedDataPointsCount = 0;
            LoggingDuration = null;

            LoadDefaults();

            base.OnDispose();
        }

        private void OpenLogFilesDirectory()
        {
            _logFileService.OpenLogFilesDirectory();
        }

        /// <summary>
        /// Default file name is order number, serial number and local time, e.g. order A and serial
        /// B give A_B_yyyyMMdd_HHmmss.pdml.
        /// </summary>
        private async void SaveRecord()
        {
            if (!LoggedDataObjects.Any())
            {
                // Not reachable through SaveRecordCommand, whose can-execute already requires
                // logged objects.
                throw new InvalidOperationException("No DataObjects selected");
            }

            string defaultFileName = string.Format("{0}_{1}_{2:yyyyMMdd_HHmmss}{3}", OrderNumber, SerialNumber, DateTime.Now, ".pdml");

            string defaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            // Falls back to the user's Personal folder when no directory is stored or it no longer
            // exists.
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            // The chosen path comes back through the ref argument; cancelling ends the save.
            if (!SaveFileDialogEx.ShowDialog(ref defaultFileName, new FileDialogSettings(defaultDirectory, FILE_OPEN_SAVE_KEY, FileExtensionType.Pdml, saveRecentlySelectedDirectory: true)))
            {
                return;
            }

            // The chosen folder is stored only when the user setting asks for it.
            if (_settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.ProcessDataMonitorDefaultDirectory = Path.GetDirectoryName(defaultFileName);
                _settings.Save();
            }

            // The definitions file goes next to the record, with .defs in place of .pdml.
            string defsFileName = defaultFileName.Replace(".pdml", ".defs");
            // A target file held open elsewhere is reported and left untouched.
            if (File.Exists(defaultFileName) && FileHelper.IsFileInUse(new FileInfo(defaultFileName)))
            {
                string warningMassage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", $"'{defaultFileName}'");
                MessageBoxEx.Show(Application.Current.MainWindow, warningMassage, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // CurrentFileName and the recent-files list change only after the write has finished.
            IsBusy = true;
            await SaveRecord(LoggedDataObjects.ToList(), defaultFileName, defsFileName, false);
            CurrentFileName = defaultFileName;
            _recentFilesService.Add(defaultFileName);
            IsBusy = false;
        }

        /// <summary>
        /// Runs on the thread pool. Each object contributes one log line per data point, plus one
        /// for its dummy point if it has one; all lines are sorted by timestamp across objects,
        /// written after a fixed header line, and then the .defs file describing the objects is
        /// written. An existing file is overwritten.
        /// </summary>
        public async Task SaveRecord(List<UiDataObject> dataObjects, string fileName, string defsFileName, bool useUiValue)
        {
            await Task.Run(() =>
            {
                List<DataPointLog> dataPointLogs = new List<DataPointLog>();
                foreach (UiDataObject dataObject in dataObjects)
                {
                    dataPointLogs.AddRange(dataObject.DataPoints.Select(dataPoint => new DataPointLog
                    {
                        TimeStamp = dataPoint.Timestamp,
                        Log = useUiValue ? LoggerService.GetUiDataPointLog(dataObject.Identifier, dataPoint) : LoggerService.GetDataPointLog(dataObject.Identifier, dataPoint)
                    }));

                    if (dataObject.DummyPoint != null)
                    {
                        dataPointLogs.Add(new DataPointLog
                        {
                            TimeStamp = dataObject.DummyPoint.Timestamp,
                            Log = useUiValue ? LoggerService.GetUiDataPointLog(dataObject.Identifier, dataObject.DummyPoint) : LoggerService.GetDataPointLog(dataObject.Identifier, dataObject.DummyPoint)
                        });
                    }
                }

                // OrderBy is stable, so lines with equal timestamps keep the object order of the
                // input list.
                dataPointLogs = dataPointLogs.OrderBy(s => s.TimeStamp).ToList();

                using (StreamWriter writer = File.CreateText(fileName))
                {
                    writer.WriteLine("DataObjectId;Timestamp;UnixTimestampInMilliseconds;Data;IsValid;Status;DetailedStatus;");
                    foreach (DataPointLog dataPointLog in dataPointLogs)
                    {
                        writer.WriteLine(dataPointLog.Log);
                    }
                }

                LogFileService.PrintDefsFile(defsFileName, dataObjects.Select(x => x.DataObject).ToList());
            });
        }

        /// <summary>
        /// Same flow as SaveRecord but writes .csv lines with UI values, and leaves CurrentFileName
        /// and the recent-files list unchanged.
        /// </summary>
        private async void ExportRecord()
        {
            if (!LoggedDataObjects.Any())
            {
                throw new InvalidOperationException("No DataObjects selected");
            }

            string defaultFileName = string.Format("{0}_{1}_{2:yyyyMMdd_HHmmss}{3}", OrderNumber, SerialNumber, DateTime.Now, ".csv");

            string defaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!SaveFileDialogEx.ShowDialog(ref defaultFileName, new FileDialogSettings(defaultDirectory, FILE_OPEN_SAVE_KEY, FileExtensionType.Csv, saveRecentlySelectedDirectory: true)))
            {
                return;
            }

            if (_settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.ProcessDataMonitorDefaultDirectory = Path.GetDirectoryName(defaultFileName);
                _settings.Save();
            }

            string defsFileName = defaultFileName.Replace(".csv", ".defs");
            if (File.Exists(defaultFileName) && FileHelper.IsFileInUse(new FileInfo(defaultFileName)))
            {
                string warningMassage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", $"'{defaultFileName}'");
                MessageBoxEx.Show(Application.Current.MainWindow, warningMassage, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            IsBusy = true;
            await SaveRecord(LoggedDataObjects.ToList(), defaultFileName, defsFileName, true);
            IsBusy = false;
        }

        /// <summary>
        /// Accepts .pdml and .log files; the chosen folder is remembered as in SaveRecord before
        /// OpenRecordImpl loads the file.
        /// </summary>
        private void OpenRecord()
        {
            string fileName = string.Empty;

            string defaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!OpenFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(defaultDirectory, FILE_OPEN_SAVE_KEY, new List<FileExtensionType> { FileExtensionType.Pdml, FileExtensionType.Log }, saveRecentlySelectedDirectory: true)))
            {
                return;
            }

            if (_settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.ProcessDataMonitorDefaultDirectory = Path.GetDirectoryName(fileName);
                _settings.Save();
            }

            OpenRecordImpl(fileName);
        }
        /// <summary>
        /// Loads a record: optionally keeps the current chart layout, clears everything, parses the
        /// file off the UI thread, fits the time axis to the data, adds each known object with its
        /// points and rebuilds the charts.
        /// </summary>
        public async void OpenRecordImpl(string fileName)
        {
            List<ChartConfiguration> chartConfiguration = null;

            // The layout is captured before the reset removes the charts. If the user says no, or
            // there are no charts, the record is shown without any, because configuration.Charts
            // is overwritten with null further down.
            List<ChartConfiguration> existingChartConfigurations = GetChartConfiguration();
            if (existingChartConfigurations.Any() && MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.T_ProcessDataMonitor_QuestionMaintainChartConfiguration, SoftwareTexts.T_ProcessDataMonitor_ChartConfiguration, MessageBoxResult.Yes, MessageBoxImage.Question, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                chartConfiguration = existingChartConfigurations;
            }

            IsBusy = true;
            BusyMessage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_RecordingIsReadinPleaseWai_4248;

            ClearPins();
            ClearMarker();
            ResetLogging();
            // The current state is cleared before parsing, so a file that fails to load leaves an
            // empty monitor.
            await RemoveAllDataObjects();

            ProcessDataMonitorConfiguration configuration = null;
            try
            {
                await Task.Run(() =>
                {
                    // The dictionary is keyed by DataObject ID, so ToDictionary throws on
                    // duplicate IDs, which the catch below reports.
                    configuration = ConfigurationFileFactory.Load(fileName, AvailableDataObjects.Select(x => x.DataObject)
                                                                                                .ToDictionary(x => x.ID), true);
                });
                // Non-fatal loader errors are shown one by one and loading carries on.
                if (configuration.Errors != null)
                {
                    foreach (string error in configuration.Errors)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, error);
                    }
                }

                configuration.Charts = chartConfiguration;
            }
            catch (Exception e)
            {
                // Shows the inner exception when there is one, otherwise the exception itself.
                MessageBoxEx.ShowError(Application.Current.MainWindow, e.InnerException ?? e);
                IsBusy = false;
                return;
            }

            // A file without data objects stops here, after the reset.
            if (!configuration.DataObjects.Any())
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_TheFileDoesNotContainAnyRe_4287);
                IsBusy = false;
                return;
            }

            if (configuration.DataObjects.Where(s => s.DataPoints != null).SelectMany(s => s.DataPoints).Any())
            {
                // First() and Last() assume each object's points are in time order. Objects with a
                // null or empty DataPoints list are skipped.
                DateTime min = configuration.DataObjects.Where(s => s.DataPoints != null && s.DataPoints.Any()).Select(s => s.DataPoints.First()).Min(s => s.Timestamp);
                DateTime max = configuration.DataObjects.Where(s => s.DataPoints != null && s.DataPoints.Any()).Select(s => s.DataPoints.Last()).Max(s => s.Timestamp);

                // Pads the range by 5 percent on each side: a record from 10:00:00 to 10:01:40
                // spans 100 seconds, giving 5 seconds of padding, so the axis runs from 09:59:55
                // to 10:01:45, truncated to whole milliseconds.
                long ticks = (max - min).Ticks / 20;

                var newMin = DateTimeHelper.Truncate(min.AddTicks(-ticks), TimeSpan.FromMilliseconds(1));
                var newMax = DateTimeHelper.Truncate(max.AddTicks(ticks), TimeSpan.FromMilliseconds(1));

                // Same widen-then-narrow order as ResetDateRange, so the new window is not clamped
                // by the previous limit.
                XVisibleRangeLimit = new DateRange(DateTime.MinValue, DateTime.MaxValue);
                XVisibleRange = new DateRange(newMin, newMax);
                XVisibleRangeLimit = new DateRange(newMin, newMax);

                // The duration uses the unpadded first and last timestamps.
                LoggingDuration = TimeHelper.GetTimeDifferenceString(min, max);
            }
            foreach (DataObjectConfiguration item in configuration.DataObjects)
            {
                // Objects in the file that are not available on the current device are skipped.
                UiDataObject dataObject = AvailableDataObjects.SingleOrDefault(s => s.Identifier == item.Identifier);
                if (dataObject != null)
                {
                    // Adding first assigns the color and registers the object; its points are then
                    // appended one by one.
                    await AddDataObject(dataObject);

                    if (item.DataPoints != null && item.DataPoints.Any())
                    {
                        foreach (var dataPoint in item.DataPoints)
                        {
                            dataObject.DataPoints.Add(dataPoint);
                        }
                    }
                }
            }

            // Non-null only when the user chose to keep the existing chart layout.
            if (configuration.Charts != null)
            {
                LoadChartConfiguration(configuration.Charts);
            }

            OrderNumber = configuration.OrderNumber;
            SerialNumber = configuration.SerialNumber;
            CurrentFileName = fileName;

            Messenger.Default.Send(new ProcessDataMonitorMessage { Notification = SelectLoggedDataObjectsTabMessage });
            _recentFilesService.Add(fileName);

            IsBusy = false;
        }

        /// <summary>
        /// Resets the color index, removes each logged object together with its series and pins,
        /// then rebuilds AvailableDataObjects, which disposes the old wrappers.
        /// </summary>
        private async System.Threading.Tasks.Task RemoveAllDataObjects()
        {
            ResetColorIndex();
            foreach (UiDataObject d in LoggedDataObjects.ToList())
            {
                await RemoveDataObject(d);
            }

            await ReloadAvailableDataObjects();
        }
        /// <summary>
        /// Stores only the identifiers of the logged objects and the current chart layout, no data
        /// points.
        /// </summary>
        private void SaveConfiguration()
        {
            if (!LoggedDataObjects.Any())
            {
                throw new InvalidOperationException("No DataObjects selected");
            }
            List<IdentifierSplit> configurationDataObjects = LoggedDataObjects.Select(loggedDataObject => new IdentifierSplit(loggedDataObject.Identifier)).ToList();
            List<ChartConfiguration> charts = GetChartConfiguration();

            SaveConfiguration(configurationDataObjects, charts);
        }

        /// <summary>
        /// Offers .pdmc, .ltr and .bin; after saving as .ltr or .bin a note is shown with the file
        /// name filled into the localized text. Write errors are shown to the user rather than
        /// thrown.
        /// </summary>
        public void SaveConfiguration(List<IdentifierSplit> dataObjects, List<ChartConfiguration> charts)
        {
            string defaultFileName = "ProcessDataMonitorConfiguration.pdmc";

            string defaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!SaveFileDialogEx.ShowDialog(ref defaultFileName, new FileDialogSettings(defaultDirectory, FILE_OPEN_SAVE_KEY, new List<FileExtensionType> { FileExtensionType.Pdmc, FileExtensionType.Ltr, FileExtensionType.Bin }, saveRecentlySelectedDirectory: true)))
            {
                return;
            }

            if (_settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.ProcessDataMonitorDefaultDirectory = Path.GetDirectoryName(defaultFileName);
                _settings.Save();
            }

            if (File.Exists(defaultFileName) && FileHelper.IsFileInUse(new FileInfo(defaultFileName)))
            {
                string warningMassage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", $"'{defaultFileName}'");
                MessageBoxEx.Show(Application.Current.MainWindow, warningMassage, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }
            
            try
            {
                ConfigurationFileFactory.Create(defaultFileName, dataObjects, charts);
                _recentFilesService.Add(defaultFileName);

                if (defaultFileName.EndsWith(".ltr") || defaultFileName.EndsWith(".bin"))
                {
                    MessageBoxEx.Show(Application.Current.MainWindow, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_NoteSinceThisIsAConfigurat_4252.Replace("$FILENAME$", Path.GetFileName(defaultFileName)), Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Messages_Note_866, MessageBoxButton.OK, MessageBoxImage.Information);
                }
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, e);
            }
        }

        /// <summary>
        /// One entry per chart in on-screen order, listing the identifiers of its series in series
        /// order; LoadChartConfiguration turns this back into charts.
        /// </summary>
        private List<ChartConfiguration> GetChartConfiguration()
        {
            List<ChartConfiguration> charts = new List<ChartConfiguration>();

            foreach (ChartElementUserControl chartElementUserControl in _chartElementUserControls)
            {
                ChartConfiguration chartConfiguration = new ChartConfiguration { DataObjects = new List<DataObjectConfiguration>() };

                foreach (SeriesPackage seriesPackage in chartElementUserControl.ViewModel.SeriesPackages)
                {
                    chartConfiguration.DataObjects.Add(new DataObjectConfiguration
                    {
                        Identifier = seriesPackage.DataSource.DataObject.Identifier
                    });
                }

                charts.Add(chartConfiguration);
            }

            return charts;
        }

        /// <summary>
        /// Lists all files, with the configuration file group as filter.
        /// </summary>
        private void OpenConfiguration()
        {
            string fileName = string.Empty;

            string defaultDirectory = _settings.UserSettings.ProcessDataMonitorDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!OpenFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(defaultDirectory, FILE_OPEN_SAVE_KEY, new List<FileExtensionType> { FileExtensionType.All }, new List<FileGroupExtensionType> { FileGroupExtensionType.ConfigFiles }, saveRecentlySelectedDirectory: true)))
            {
                return;
            }

            if (_settings.UserSettings.ProcessDataMonitorSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.ProcessDataMonitorDefaultDirectory = Path.GetDirectoryName(fileName);
                _settings.Save();
            }
            OpenConfigurationImpl(fileName);
        }

        /// <summary>
        /// Parses on the UI thread first and clears the current state only after parsing succeeded,
        /// so a file that fails to load leaves the monitor as it was. Then each configured object
        /// found in AvailableDataObjects is added and the charts are rebuilt from the file.
        /// </summary>
        public async void OpenConfigurationImpl(string fileName)
        {
            ProcessDataMonitorConfiguration configuration;
            try
            {
                configuration = ConfigurationFileFactory.Load(fileName, AvailableDataObjects.Select(x => x.DataObject).ToDictionary(x => x.ID), false);
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, e);
                return;
            }

            ClearPins();
            ClearMarker();
            ResetLogging();
            await RemoveAllDataObjects();

            foreach (DataObjectConfiguration config in configuration.DataObjects)
            {
                UiDataObject dataObject = AvailableDataObjects.SingleOrDefault(s => s.Identifier == config.Identifier);
                if (dataObject != null)
                {
                    await AddDataObject(dataObject);
                }
            }
            if (configuration.Charts != null)
            {
                LoadChartConfiguration(configuration.Charts);
            }

            CurrentFileName = fileName;
            _recentFilesService.Add(fileName);
            Messenger.Default.Send(new ProcessDataMonitorMessage { Notification = SelectLoggedDataObjectsTabMessage });
        }

        /// <summary>
        /// Objects are looked up in LoggedDataObjects, so they must be added before this runs, and
        /// identifiers that are not logged are dropped. Each saved chart is split by PlotType: a
        /// chart holding two plot types becomes two charts, one per type, in first-seen order.
        /// </summary>
        private void LoadChartConfiguration(IEnumerable<ChartConfiguration> chartConfigurations)
        {
            foreach (var chartConfiguration in chartConfigurations)
            {
                // Gruppieren nach Diagrammtyp
                IEnumerable<IGrouping<PlotType, UiDataObject>> groups = chartConfiguration.DataObjects
                                                                                          .Select(
                                                                                              dataObjectConfiguration =>
                                                                                                  LoggedDataObjects.SingleOrDefault(s => s.Identifier == dataObjectConfiguration.Identifier))
                                                                                          .Where(dataObject => dataObject != null)
                                                                                          .ToList()
                                                                                          .GroupBy(s => s.PlotType);

                foreach (var group in groups)
                {
                    // Diagramm erstellen
                    ChartElementUserControl chartElementUserControlLogic = AddChart(group.First().PlotType);

                    // Datenreihen hinzufügen
                    foreach (UiDataObject dataObject in group)
                    {
                        // Series are created with the current MinDate and MaxDate, which
                        // OpenRecordImpl sets before this is called.
                        SeriesWrapper seriesWrapper = SeriesWrapperFactory.Create(dataObject, TextHelper.GetAlternativeTextType(ProductType), MinDate, MaxDate);
                        chartElementUserControlLogic.ViewModel.AddSeries(seriesWrapper);
                    }
                }
            }
        }

        /// <summary>
        /// AnySeries tracks whether at least one chart exists.
        /// </summary>
        private void ChartElementUserControlsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            AnySeries = _chartElementUserControls.Any();
        }

        /// <summary>
        /// With UpdateDiagram off only the per-object point counts are refreshed. Otherwise the
        /// axis start snaps to the logger's new minimum; if that minimum lies past the current
        /// maximum, the end moves to minimum plus WindowSize. Example: MaxDate 10:00:00, new
        /// minimum 10:05:00 and WindowSize 30 give the range 10:05:00 to 10:05:30.
        /// </summary>
        private void LoggerServiceOnMinDateChanged(object sender, EventArgs eventArgs)
        {
            if (!UpdateDiagram)
            {
                foreach (UiDataObject dataObject in LoggedDataObjects)
                {
                    dataObject.UpdateDataPointsCount();
                }
                return;
            }

            DateTime minDate = MinDate;
            DateTime maxDate = MaxDate;
            DateTime endDate = EndDate;
            DateTime startDate = StartDate;

            if (_loggerService.MinDate.HasValue)
            {
                if (maxDate < _loggerService.MinDate.Value)
                {
                    maxDate = _loggerService.MinDate.Value.AddSeconds(WindowSize);
                    endDate = maxDate;
                }

                minDate = _loggerService.MinDate.Value;
                startDate = minDate;
            }

            // The limit is set before the visible range, so the range is clamped against the new
            // bounds.
            XVisibleRangeLimit = new DateRange(minDate, maxDate);
            XVisibleRange = new DateRange(startDate, endDate);
        }

        /// <summary>
        /// Extends the axis to the logger's new maximum and pushes the new values into the charts;
        /// ignored during shutdown, and only counts are refreshed when UpdateDiagram is off.
        /// </summary>
        private void LoggerServiceOnMaxDateChanged(object sender, EventArgs eventArgs)
        {
            if (IsClosing)
            {
                return;
            }

            if (!UpdateDiagram)
            {
                foreach (UiDataObject dataObject in LoggedDataObjects)
                {
                    dataObject.UpdateDataPointsCount();
                }
                return;
            }

            if (!_loggerService.MaxDate.HasValue)
            {
                return;
            }

            DateTime minDate = MinDate;
            DateTime startDate = StartDate;
            DateTime endDate = EndDate;
            DateTime maxDate = _loggerService.MaxDate.Value;

            // A maximum earlier than the current minimum collapses the start onto it.
            if (MinDate > _loggerService.MaxDate.Value)
            {
                minDate = maxDate;
                startDate = minDate;
            }

            DateTime growByPointTimestamp = maxDate;
            // Scope mode keeps a moving window of WindowSize seconds whose right edge runs
            // MeasurementPadding percent of the window ahead of the newest time: 30 s and 20
            // percent put the edge 6 s past maxDate, so maxDate 10:00:00 shows 09:59:36 to
            // 10:00:06, and the start never goes before minDate.
            if (ScopeEffect)
            {
                growByPointTimestamp = maxDate.AddSeconds((double)WindowSize * MeasurementPadding / 100d);

                endDate = growByPointTimestamp;
                startDate = endDate.AddSeconds(-WindowSize);
                if (startDate < minDate)
                {
                    startDate = minDate;
                }
            }

            // Without scope mode growByPointTimestamp equals maxDate and the visible start and end
            // keep their current values.
            UpdateCharts(maxDate, growByPointTimestamp);

            XVisibleRangeLimit = new DateRange(minDate, growByPointTimestamp);
            XVisibleRange = new DateRange(startDate, endDate);
        }

        /// <summary>
        /// Passes the newest timestamp and the grow-to timestamp to each logged object, then
        /// recomputes per-chart and total point counts and the duration from MinDate to the logger
        /// maximum. An object drawn in two charts counts in both chart totals and twice in the
        /// overall total.
        /// </summary>
        private void UpdateCharts(DateTime dummyPointTimestamp, DateTime growByPointTimestamp)
        {
            foreach (UiDataObject dataObject in LoggedDataObjects)
            {
                dataObject.Update(dummyPointTimestamp, growByPointTimestamp);
            }
            foreach (ChartElementUserControl chart in _chartElementUserControls)
            {
                chart.ViewModel.TotalPointCount = chart.ViewModel.SeriesPackages.Sum(s => s.DataSource.DataObject.DataPointsCount);
            }
            LoggedDataPointsCount = _chartElementUserControls.Sum(s => s.ViewModel.TotalPointCount);
            if (!_loggerService.MaxDate.HasValue)
            {
                throw new InvalidOperationException("Invalid MaxDate");
            }
            LoggingDuration = TimeHelper.GetTimeDifferenceString(MinDate, _loggerService.MaxDate.Value);
        }

        /// <summary>
        /// Final refresh with no look-ahead, then trims the axis to the last timestamp: the limit
        /// is widened so the visible end can be pulled back to maxDate, then set to run from the
        /// previous minimum to maxDate.
        /// </summary>
        private void LoggerServiceOnLoggingStopped(object sender, EventArgs eventArgs)
        {
            if (!_loggerService.MaxDate.HasValue)
            {
                throw new InvalidOperationException("Invalid MaxDate");
            }

            IsLoggingActive = false;
            DateTime maxDate = _loggerService.MaxDate.Value;

            UpdateCharts(maxDate, maxDate);

            DateRange xVisibleRangeLimit = XVisibleRangeLimit;
            DateRange xVisibleRange = XVisibleRange;

            XVisibleRangeLimit = new DateRange(DateTime.MinValue, DateTime.MaxValue);

            if (xVisibleRange.Max > maxDate)
            {
                XVisibleRange = new DateRange(xVisibleRange.Min, maxDate);
            }

            XVisibleRangeLimit = new DateRange(xVisibleRangeLimit.Min, maxDate);
            IsBusy = false;
        }

        /// <summary>
        /// The message may fail when raised off the UI thread; the finally block resets the flags
        /// in every case.
        /// </summary>
        private void LoggerServiceOnLoggingInterrupted(object sender, EventArgs eventArgs)
        {
            try
            {
                MessageBoxEx.Show(Application.Current.MainWindow, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_TheConnectionWasUnexpected_4244, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
            }
            catch (Exception)
            {
                // Ignore since execution is not guaranteed on UI thread
            }
            finally
            {
                IsLoggingActive = false;
                IsBusy = false;
            }
        }

        /// <summary>
        /// Ends the busy state that StartLogging entered before calling the logger service.
        /// </summary>
        private void LoggerServiceOnLoggingStarted(object sender, EventArgs eventArgs)
        {
            IsLoggingActive = true;
            IsBusy = false;
        }

        /// <summary>
        /// Adds or removes depending on Added, so the same command toggles membership in
        /// LoggedDataObjects.
        /// </summary>
        private async void ToggleSelect(UiDataObject dataObject)
        {
            if (dataObject.Added)
            {
                await RemoveDataObject(dataObject);
            }
            else
            {
                await AddDataObject(dataObject);
            }
        }

        /// <summary>
        /// Marks the object busy at once, which disables its commands, and does the rest on the UI
        /// thread: assigns the next palette color, adds it to LoggedDataObjects and, while logging
        /// runs, registers it with the logger service before setting Added.
        /// </summary>
        public async Task AddDataObject(UiDataObject dataObject)
        {
            dataObject.IsBusy = true;
            await _dispatcher.BeginInvoke(new Action(async () =>
            {
                dataObject.Color = GetColor();
                LoggedDataObjects.Add(dataObject);

                if (IsLoggingActive)
                {
                    IsBusy = true;
                    await _loggerService.Add(dataObject);
                    IsBusy = false;
                }

                dataObject.Added = true;
                dataObject.IsBusy = false;
            }));
        }

        /// <summary>
        /// Reverse of AddDataObject on the UI thread: unregisters from the logger when recording,
        /// removes the object's series and pins from every chart, deletes without asking any chart
        /// whose only series it was, clears its points and takes it out of LoggedDataObjects.
        /// </summary>
        private async Task RemoveDataObject(UiDataObject dataObject)
        {
            dataObject.IsBusy = true;
            await _dispatcher.BeginInvoke(new Action(async () =>
            {
                if (IsLoggingActive)
                {
                    IsBusy = true;
                    await _loggerService.Remove(dataObject);
                    IsBusy = false;
                }

                // Iterates a copy because RemoveChart takes charts out of
                // _chartElementUserControls.
                foreach (ChartElementUserControl chartElementUserControl in _chartElementUserControls.ToList())
                {
                    // SingleOrDefault throws if one chart holds the same identifier twice.
                    var series = chartElementUserControl.ViewModel.SeriesPackages.SingleOrDefault(s => s.DataSource.DataObject.Identifier == dataObject.Identifier);
                    if (series != null)
                    {
                        // Alle DataPointPins entfernen
                        foreach (DataPointPinMetaData p in PinnedDataPoints.ToList().Where(x => x.SeriesPackage == series && x.ChartViewModel == chartElementUserControl.ViewModel))
                        {
                            UnpinDataPoint(p);
                        }

                        if (chartElementUserControl.ViewModel.SeriesPackages.Count == 1)
                        {
                            RemoveChart(chartElementUserControl, true);
                        }
                        else
                        {
                            chartElementUserControl.ViewModel.RemoveSeries(series);

                            // Evtl. wurde die minDate geändert
                            chartElementUserControl.ViewModel.AdjustOffsets();
                        }
                    }
                }

                dataObject.ClearDataPoints();

                LoggedDataObjects.Remove(dataObject);
                dataObject.Added = false;
                dataObject.IsBusy = false;
            }));
        }

        /// <summary>
        /// Hands out palette colors in turn. ResetColorIndex sets the index to 1, not 0: with 8
        /// colors the order after a reset is entries 1 to 7, then 1 again.
        /// </summary>
        private Color GetColor()
        {
            Color color = _colorPalette[_colorIndexCount];

            _colorIndexCount++;
            if (_colorIndexCount > _colorPalette.Count - 1)
            {
                ResetColorIndex();
            }

            return color;
        }

        /// <summary>
        /// Stops a running recording before the available wrappers, which the logger may hold, are
        /// disposed and rebuilt.
        /// </summary>
        private async System.Threading.Tasks.Task LoadDataObjects()
        {
            IsBusy = true;
            BusyMessage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_DataObjectsAreBeingLoadedP_4249;

            if (IsLoggingActive)
            {
                // The stop task started inside Task.Run is awaited, so loading continues
                // only after logging has ended.
                await Task.Run(() => _loggerService.StopLoggingAsync());
            }

            await ReloadAvailableDataObjects();

            IsBusy = false;
        }

        /// <summary>
        /// Disposes and clears the old wrappers, then queries the repository on the thread pool and
        /// adds the new wrappers back on the calling thread.
        /// </summary>
        private async Task ReloadAvailableDataObjects()
        {
            foreach (UiDataObject dataObject in AvailableDataObjects)
            {
                dataObject.Dispose();
            }

            AvailableDataObjects.Clear();

            ResetColorIndex();

            List<UiDataObject> dataObjects = new List<UiDataObject>();

            await Task.Run(() =>
            {
                // Leaves the list empty when the definition service is already disposed.
                if (RenlanixDeviceInfoService.DefinitionService.IsDisposed)
                {
                    return;
                }
                IList<DataObjectRenlanix> dataObjectsXml = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetAllRenlanix();

                // Only online, and only on devices without parameter subscription, the list is
                // limited to monitoring and status objects.
                if (PhysicalDeviceViewModel != null && !PhysicalDeviceViewModel.RenlanixDeviceInfoService.IsParameterSubscriptionSupported)
                {
                    dataObjectsXml = dataObjectsXml.Where(x => x.DataObjectType == DataObjectType.CD_Monitoring || x.DataObjectType == DataObjectType.CD_Status).ToList();
                }

                // Monitoring objects come first, then status objects, then the rest, each group
                // ordered by DataObjectId.
                dataObjects.AddRange(dataObjectsXml.Select(CreateUiDataObject).Where(x => x != null)
                                                   .OrderByDescending(x => x.DataObjectType == DataObjectType.CD_Monitoring)
                                                   .ThenByDescending(x => x.DataObjectType == DataObjectType.CD_Status)
                                                   .ThenBy(x => x.DataObjectId)
                                                   .ToList());
            });

            AvailableDataObjects.AddRange(dataObjects);
        }

        private void ResetColorIndex()
        {
            _colorIndexCount = 1;
        }

        private UiDataObject CreateUiDataObject(DataObjectRenlanix dataObject)
        {
            return new UiDataObject(dataObject);
        }

        private async void StopLogging()
        {
            await StopLoggingAsync();
        }

        /// <summary>
        /// Also reached from OnDispose; the LoggingStopped handler updates the charts when the
        /// logger reports the stop.
        /// </summary>
        private async Task StopLoggingAsync()
        {
            IsBusy = true;
            await _loggerService.StopLoggingAsync();
            IsBusy = false;
        }

        /// <summary>
        /// Posted to the dispatcher so it also works from logger events on other threads; the
        /// CommandWpf RelayCommand listens to CommandManager, so every can-execute rule is
        /// re-evaluated.
        /// </summary>
        private void InvalidateRequerySuggested()
        {
            _dispatcher.BeginInvoke(new Action(CommandManager.InvalidateRequerySuggested));
        }

        /// <summary>
        /// Starts a fresh recording: old pins, markers, points and chart data are cleared and the
        /// axis reset to a 60-second window before the logger starts with a snapshot of
        /// LoggedDataObjects. IsBusy stays true until LoggingStarted or LoggingInterrupted clears
        /// it.
        /// </summary>
        private async void StartLogging()
        {
            ClearPins();
            ClearMarker();
            ResetDateRange();
            // Turned back on so the logger's min/max events move the axis and charts again.
            UpdateDiagram = true;

            ClearAllDataPoints();

            foreach (ChartElementUserControl chartElementUserControl in _chartElementUserControls.ToList())
            {
                // Every chart control is expected to have its ChartElementViewModel as
                // DataContext; anything else throws.
                if (!(chartElementUserControl.DataContext is ChartElementViewModel viewModel))
                {
                    throw Alrinia.Client.Modules.Utils.Common.Logic.Helper.CastExceptionHelper.CreateFormattedInvalidOperationException(chartElementUserControl.DataContext, typeof(ChartElementViewModel));
                }

                foreach (SeriesPackage seriesPackage in viewModel.SeriesPackages)
                {
                    seriesPackage.DataSource.SciChartDataSeries.Clear(false);
                }
            }

            Messenger.Default.Send(new ProcessDataMonitorMessage { Notification = SelectLoggedDataObjectsTabMessage });

            IsBusy = true;
            await _loggerService.StartLoggingAsync(LoggedDataObjects.ToList(), SerialNumber, OrderNumber);
        }

        /// <summary>
        /// The objects stay logged; only their queued and stored values are reset.
        /// </summary>
        private void ClearAllDataPoints()
        {
            foreach (UiDataObject dataObject in LoggedDataObjects)
            {
                dataObject.ResetQueue();
                dataObject.ClearDataPoints();
                dataObject.CurrentValue = null;
            }
        }

        /// <summary>
        /// The dialog is limited to MinDate..MaxDate; the marker moves only when the dialog is
        /// confirmed.
        /// </summary>
        private void EditMarker(Marker marker)
        {
            MarkerPositionDialogViewModel vm = new MarkerPositionDialogViewModel(marker.X, MinDate, MaxDate);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new MarkerPositionDialog(), vm);
            if (!vm.Result)
            {
                return;
            }
            marker.X = vm.SelectedDateTime;
        }

        private void MarkersOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // AddMarker and RemoveMarker change one marker at a time, so the first new or old item
            // is the one to subscribe or unsubscribe.
            switch (e.Action)
            {
                case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                    if (e.NewItems[0] is Marker m)
                    {
                        m.PositionChanged += AddedMarkerOnPositionChanged;
                    }
                    break;

                case System.Collections.Specialized.NotifyCollectionChangedAction.Remove:
                    if (e.OldItems[0] is Marker mm)
                    {
                        mm.PositionChanged -= AddedMarkerOnPositionChanged;
                    }
                    break;
                // These actions need no subscription change; the ordered lists are still rebuilt
                // below.
                case System.Collections.Specialized.NotifyCollectionChangedAction.Replace:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Move:
                case System.Collections.Specialized.NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            RefreshOrderedMarkers();
        }

        private void DataPointsOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            RefreshOrderedDataPoints();
        }

        /// <summary>
        /// Two lists sorted by X back DataPoint1 and DataPoint2; both selections are saved before
        /// the rebuild and written back afterwards.
        /// </summary>
        private void RefreshOrderedDataPoints()
        {
            var dataPoint1 = DataPoint1;
            var dataPoint2 = DataPoint2;
            OrderedDataPoints1.ClearAndAddRange(PinnedDataPoints.OrderBy(s => s.MetaData.XValue).ToList());
            OrderedDataPoints2.ClearAndAddRange(PinnedDataPoints.OrderBy(s => s.MetaData.XValue).ToList());
            DataPoint1 = dataPoint1;
            DataPoint2 = dataPoint2;
        }

        /// <summary>
        /// Same pattern for markers: two lists sorted by X back Marker1 and Marker2, whose
        /// selections are kept across the rebuild.
        /// </summary>
        private void RefreshOrderedMarkers()
        {
            var marker1 = Marker1;
            var marker2 = Marker2;
            OrderedMarkers1.ClearAndAddRange(Markers.OrderBy(s => s.X).ToList());
            OrderedMarkers2.ClearAndAddRange(Markers.OrderBy(s => s.X).ToList());
            Marker1 = marker1;
            Marker2 = marker2;
        }

        /// <summary>
        /// Re-sorts whenever a marker moves, so the ordered lists follow X.
        /// </summary>
        private void AddedMarkerOnPositionChanged(object sender, EventArgs eventArgs)
        {
            RefreshOrderedMarkers();
        }

        /// <summary>
        /// Shifts the window left by 5 percent of its width, stopping at MinDate: a 60-second
        /// window moves 3 seconds; with only 1 second left before MinDate it moves 1 second and the
        /// end follows by the same amount.
        /// </summary>
        private void ScrollLeft()
        {
            TimeSpan span = EndDate - StartDate;
            long ticks = span.Ticks / 20;

            DateTime startDate = StartDate.AddTicks(-ticks);
            if (startDate < MinDate)
            {
                startDate = MinDate;
            }

            DateTime endDate = EndDate.Add(-(StartDate - startDate));

            // Start is set first; it moves left, so the intermediate range never has its start
            // after its end.
            StartDate = startDate;
            EndDate = endDate;
        }

        /// <summary>
        /// Mirror of ScrollLeft: 5 percent to the right, stopping at MaxDate, with the start
        /// following by the distance actually moved.
        /// </summary>
        private void ScrollRight()
        {
            TimeSpan span = EndDate - StartDate;
            long ticks = span.Ticks / 20;

            DateTime endDate = EndDate.AddTicks(ticks);
            if (endDate > MaxDate)
            {
                endDate = MaxDate;
            }

            DateTime startDate = StartDate.Add(endDate - EndDate);

            // End is set first; it moves right, so the intermediate range never has its start
            // after its end.
            EndDate = endDate;
            StartDate = startDate;
        }

        /// <summary>
        /// Lets each chart refresh its axes when the UI language changes.
        /// </summary>
        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            foreach (var chart in _chartElementUserControls)
            {
                chart.ViewModel.Chart.NotifyAxes();
            }
        }

        /// <summary>
        /// If some chart already has the same PlotType, a dialog lets the user pick it or ask for a
        /// new chart; otherwise a new chart is created directly. Cancelling the dialog adds
        /// nothing.
        /// </summary>
        private void AddToChart(UiDataObject dataObject)
        {
            SeriesWrapper seriesWrapper = SeriesWrapperFactory.Create(dataObject, TextHelper.GetAlternativeTextType(ProductType), MinDate, MaxDate);

            // Bestehende "kompatible" Charts
            if (!_chartElementUserControls.All(s => s.ViewModel.PlotType != seriesWrapper.DataObject.PlotType))
            {
                // Reached when at least one chart has the same PlotType.
                ChartSelectionDialogViewModel vm = new ChartSelectionDialogViewModel(_chartElementUserControls, seriesWrapper);
                WindowHelper.ShowWindowModal(Application.Current.MainWindow, new ChartSelectionDialog(), vm);

                if (!vm.Result)
                {
                    return;
                }

                if (vm.AddToNewChart)
                {
                    AddChartAndSeries(seriesWrapper);
                }
                else
                {
                    vm.SelectedChart.UserControl.ViewModel.AddSeries(seriesWrapper);
                }
                return;
            }

            AddChartAndSeries(seriesWrapper);
        }

        /// <summary>
        /// Existing charts stay suspended until the new chart and its series are in place;
        /// disposing the suspenders resumes them.
        /// </summary>
        private void AddChartAndSeries(SeriesWrapper seriesWrapper)
        {
            // die folgende Vorgehensweise ist notwendig, da sonst das Diagramm nicht mehr gerendert wird
            List<IUpdateSuspender> chartElementUserControlLogics = _chartElementUserControls.Select(chartElementUserControl => chartElementUserControl.ViewModel.Chart.SuspendUpdates()).ToList();

            // The new chart is created after the suspenders, so it is not suspended itself.
            AddChart(seriesWrapper.DataObject.PlotType).ViewModel.AddSeries(seriesWrapper);

            foreach (var chartElementUserControlLogic in chartElementUserControlLogics)
            {
                chartElementUserControlLogic.Dispose();
            }
        }

        /// <summary>
        /// Without a device view model (offline) logging is forced off. Online, a connection reads
        /// serial and order numbers from the device, and a lost connection marks logging as
        /// stopped.
        /// </summary>
        public void UpdateIsConnectedState()
        {
            if (PhysicalDeviceViewModel == null)
            {
                IsLoggingActive = false;
                return;
            }

            IsConnected = PhysicalDeviceViewModel.IsConnected;
            if (IsConnected)
            {
                SerialNumber = _renlanixService.CurrentDeviceValues.SerialNumber;
                OrderNumber = _renlanixService.CurrentDeviceValues.OrderNumer;
            }
            else
            {
                IsLoggingActive = false;
            }
        }

        private void ShowSettings()
        {
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new SettingsDialog(), new SettingsViewModel(_settings));
        }

        /// <summary>
        /// Pushes StartDate/EndDate into XVisibleRange; a start after the end collapses the range
        /// onto the start. The inequality check ends the loop through XVisibleRange's setter, which
        /// writes StartDate and EndDate back.
        /// </summary>
        private void ApplyDate()
        {
            DateTime min = StartDate;
            DateTime max = EndDate;
            if (min > max)
            {
                max = min;
            }

            if (XVisibleRange == null || min != XVisibleRange.Min || max != XVisibleRange.Max)
            {
                XVisibleRange = new DateRange(min, max);
            }
        }

        private void SetMinDate()
        {
            StartDate = MinDate;
        }

        private void SetMaxDate()
        {
            EndDate = MaxDate;
        }

        private void SetMinMaxDate()
        {
            StartDate = MinDate;
            EndDate = MaxDate;
        }

        /// <summary>
        /// Must run before AddChart. The grid's first child must be the drop-area label, which
        /// AddChart and RemoveChart keep in the last row.
        /// </summary>
        public void InitChartGrid(Grid chartGrid)
        {
            _chartGrid = chartGrid ?? throw new ArgumentNullException("chartGrid");

            _dropArea = _chartGrid.Children[0] as Label;
            if (_dropArea == null)
            {
                throw new InvalidOperationException("DropArea not found");
            }
        }

        /// <summary>
        /// Adds a chart row of 300 pixels and a splitter row of 4 pixels just above the drop-area
        /// row and places a new chart control and splitter in them.
        /// </summary>
        private ChartElementUserControl AddChart(PlotType plotType)
        {
            int rowIndex = _chartGrid.RowDefinitions.Count - 1;

            RowDefinition chartRowDefinition = new RowDefinition { Height = new GridLength(300d, GridUnitType.Pixel), MinHeight = 10d };
            RowDefinition gridSplitterRowDefinition = new RowDefinition { Height = new GridLength(4d, GridUnitType.Pixel) };
            _chartGrid.RowDefinitions.Insert(rowIndex, gridSplitterRowDefinition);
            // Both rows are inserted at the same index, chart row second, so the chart lands above
            // its splitter: with only the drop-area row 0, the rows become chart 0, splitter 1,
            // drop area 2.
            _chartGrid.RowDefinitions.Insert(rowIndex, chartRowDefinition);

            // Label muss immer letzte Zeile sein
            Grid.SetRow(_dropArea, _chartGrid.RowDefinitions.Count - 1);

            ChartElementViewModel chartElementViewModel = new ChartElementViewModel(plotType, this);
            GridSplitter gridSplitter = new GridSplitter
            {
                Height = 4d,
                ResizeBehavior = GridResizeBehavior.PreviousAndNext,
                ResizeDirection = GridResizeDirection.Rows,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            ChartElementUserControl chartElementUserControl = new ChartElementUserControl
            {
                ViewModel = chartElementViewModel,
                ChartRowDefinition = chartRowDefinition,
                GridSplitterRowDefinition = gridSplitterRowDefinition,
                GridSplitter = gridSplitter
            };

            Grid.SetRow(chartElementUserControl, rowIndex);
            rowIndex++;
            Grid.SetRow(gridSplitter, rowIndex);

            _chartGrid.Children.Add(chartElementUserControl);
            _chartGrid.Children.Add(gridSplitter);

            _chartElementUserControls.Add(chartElementUserControl);

            // A new chart shows every existing marker as a vertical line.
            foreach (Marker marker in Markers)
            {
                CustomVerticalLineAnnotation customVerticalLineAnnotation = new CustomVerticalLineAnnotation(marker);
                chartElementUserControl.ViewModel.Annotations.Add(customVerticalLineAnnotation);
            }

            return chartElementUserControl;
        }

        /// <summary>
        /// Removes every chart without asking and clears the points of all logged objects; the
        /// objects themselves stay logged.
        /// </summary>
        public void ResetLogging()
        {
            foreach (ChartElementUserControl chartElementUserControl in _chartElementUserControls.ToList())
            {
                RemoveChart(chartElementUserControl, true);
            }

            ClearAllDataPoints();
        }

        // Wird von dem Command wegen Translation gebraucht.
        public void RemoveChart(ChartElementViewModel chartElementViewModel)
        {
            // Single throws when the view model belongs to no chart.
            ChartElementUserControl chartElementUserControl = _chartElementUserControls.Single(s => s.ViewModel == chartElementViewModel);
            RemoveChart(chartElementUserControl);
        }

        private void RemoveChart(ChartElementUserControl chartElementUserControl)
        {
            RemoveChart(chartElementUserControl, false);
        }
        /// <summary>
        /// Unless forced, asks OK/Cancel. Removes the chart's pins, disposes its view model,
        /// removes its controls and two rows, then moves every later chart and splitter up two
        /// rows: removing the first of two charts moves the second from rows 2 and 3 to rows 0 and
        /// 1.
        /// </summary>
        public void RemoveChart(ChartElementUserControl chartElementUserControl, bool forceDelete)
        {
            if (!forceDelete && MessageBoxEx.Show(Application.Current.MainWindow, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_LangzeitaufzeichnungNeu_WouldYouReallyLikeToDele_4167, Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_LangzeitaufzeichnungNeu_DeleteChart_4168, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }
            // Alle DataPointPins entfernen
            foreach (DataPointPinMetaData p in PinnedDataPoints.ToList().Where(x => x.ChartViewModel == chartElementUserControl.ViewModel))
            {
                UnpinDataPoint(p);
            }

            chartElementUserControl.ViewModel.Dispose();

            _chartGrid.Children.Remove(chartElementUserControl.GridSplitter);
            _chartGrid.Children.Remove(chartElementUserControl);
            _chartGrid.RowDefinitions.Remove(chartElementUserControl.GridSplitterRowDefinition);
            _chartGrid.RowDefinitions.Remove(chartElementUserControl.ChartRowDefinition);

            // Runs before the chart leaves _chartElementUserControls, because IndexOf is what
            // finds the later charts.
            for (int i = _chartElementUserControls.IndexOf(chartElementUserControl) + 1; i < _chartElementUserControls.Count; i++)
            {
                ChartElementUserControl cleUc = _chartElementUserControls[i];

                int rowIndex = Grid.GetRow(cleUc);
                int splitterRowIndex = Grid.GetRow(cleUc.GridSplitter);

                Grid.SetRow(cleUc, rowIndex - 2);
                Grid.SetRow(cleUc.GridSplitter, splitterRowIndex - 2);
            }

            _chartElementUserControls.Remove(chartElementUserControl);

            // Label muss immer letzte Zeile sein
            Grid.SetRow(_dropArea, _chartGrid.RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Dragging a column header starts nothing. The dragged data is the grid's selected item
        /// when the source is a GridControl, otherwise the source item, which must then be a
        /// UiDataObject; the drag always copies.
        /// </summary>
        public void StartDrag(IDragInfo dragInfo)
        {
            // Kein Drag, wenn die Spalte gedraggt wird
            if (dragInfo.MouseButtonEventArgs.OriginalSource is FrameworkElement fe && fe.DataContext is GridColumn)
            {
                return;
            }

            GridControl sourceItems = dragInfo.VisualSource as GridControl;
            // läuft in einen Fehler, falls dragInfo.SourceItem == null, also kein Matchen möglich ist
            if (sourceItems?.SelectedItem == null && !(dragInfo.SourceItem is UiDataObject))
            {
                return;
            }

            dragInfo.Data = sourceItems != null ? sourceItems.SelectedItem : dragInfo.SourceItem;

            dragInfo.Effects = DragDropEffects.Copy;
        }

        /// <summary>
        /// Same condition as StartDrag, without the column-header check.
        /// </summary>
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            return (dragInfo.VisualSource as GridControl)?.SelectedItem != null || dragInfo.SourceItem is UiDataObject;
        }

        /// <summary>
        /// Clears the drag data once the drop has been handled.
        /// </summary>
        public void Dropped(IDropInfo dropInfo)
        {
            dropInfo.DragInfo.Data = null;
        }

        public void DragCancelled()
        {
        }

        /// <summary>
        /// Only the label named DropAreaName accepts drops; every other target refuses them.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            Label visualTarget = dropInfo.VisualTarget as Label;

            if (visualTarget == null || visualTarget.Name != DropAreaName)
            {
                dropInfo.Effects = DragDropEffects.None;
                return;
            }

            dropInfo.Effects = DragDropEffects.Copy;
        }

        public void DragLeave(IDropInfo dropInfo)
        {
        }

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// The dropped object is added to LoggedDataObjects when needed and then always gets a new
        /// chart of its own.
        /// </summary>
        public async void Drop(IDropInfo dropInfo)
        {
            Label visualTarget = dropInfo.VisualTarget as Label;
            if (visualTarget == null || visualTarget.Name != DropAreaName)
            {
                return;
            }

            if (!(dropInfo.Data is UiDataObject dataObject))
            {
                return;
            }

            if (!_chartElementUserControls.Any())
            {
                IsBusy = true;
                BusyMessage = Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_ProcessDataMonitorNeu_PleaseWait_4250;
                // Yields to the dispatcher so the busy message can render before the first chart
                // is built.
                await System.Threading.Tasks.Task.Delay(10);
            }

            if (!dataObject.Added)
            {
                await AddDataObject(dataObject);
            }

            SeriesWrapper seriesWrapper = SeriesWrapperFactory.Create(dataObject, TextHelper.GetAlternativeTextType(ProductType), MinDate, MaxDate);

            AddChartAndSeries(seriesWrapper);
            IsBusy = false;
        }

        #region Properties

        private bool _anySeries;
        private DateRange _xVisibleRange;
        private DateRange _xVisibleRangeLimit;
        private bool _showLegend;
        private bool _isTouchEnabled;
        private string _selectedTheme;
        private DateTime _startDate;
        private DateTime _endDate;
        private DateTime _minDate;
        private DateTime _maxDate;
        private bool _isLoggingActive;
        private bool _isConnected;
        private bool _offlineMode;
        private int _userLevel;
        private string _serialNumber;
        private string _orderNumber;
        private bool _updateDiagram;
        private bool _scopeEffect;
        private int _windowSize;
        private int _measurementPadding;

        private Grid _chartGrid;
        private Label _dropArea;

        /// <summary>
        /// Filled once in the constructor; GetColor indexes into it.
        /// </summary>
        private readonly List<Color> _colorPalette;

        /// <summary>
        /// Must equal the Name of the drop-area label; DragOver and Drop compare against it.
        /// </summary>
        public const string DropAreaName = "DropArea";

        public const int FwVersionPrm = 1759;
        public const int SerialNoPrm = 1762;
        public const int OrderNoPrm = 1760;

        public bool AnySeries
        {
            get => _anySeries;
            private set
            {
                if (value == _anySeries)
                {
                    return;
                }
                _anySeries = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Setting it clamps the range into XVisibleRangeLimit and writes the result to StartDate
        /// and EndDate, whose setters call ApplyDate; ApplyDate then finds nothing changed.
        /// </summary>
        public DateRange XVisibleRange
        {
            get => _xVisibleRange;
            set
            {
                if (Equals(value, _xVisibleRange))
                {
                    return;
                }
                _xVisibleRange = value;
                RaisePropertyChanged();
                UpdateStartEndDate(_xVisibleRange, XVisibleRangeLimit);
            }
        }

        /// <summary>
        /// Also sets MinDate and MaxDate; it does not clamp the current StartDate/EndDate, which
        /// happens only when XVisibleRange is set.
        /// </summary>
        public DateRange XVisibleRangeLimit
        {
            get => _xVisibleRangeLimit;
            set
            {
                if (Equals(value, _xVisibleRangeLimit))
                {
                    return;
                }
                _xVisibleRangeLimit = value;

                MinDate = _xVisibleRangeLimit.Min;
                MaxDate = _xVisibleRangeLimit.Max;

                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Clamps each end into the limit: a limit of 10:00:00 to 10:01:00 and a range of 09:59:30
        /// to 10:00:30 give StartDate 10:00:00 and EndDate 10:00:30; a range wholly outside the
        /// limit collapses onto one edge.
        /// </summary>
        private void UpdateStartEndDate(DateRange visibleRange, DateRange visibleRangeLimit)
        {
            if (visibleRange == null)
            {
                throw new ArgumentNullException("visibleRange");
            }

            DateTime min = visibleRange.Min;
            DateTime max = visibleRange.Max;

            if (min < visibleRangeLimit.Min)
            {
                min = visibleRangeLimit.Min;
            }
            if (min > visibleRangeLimit.Max)
            {
                min = visibleRangeLimit.Max;
            }

            if (max < visibleRangeLimit.Min)
            {
                max = visibleRangeLimit.Min;
            }
            if (max > visibleRangeLimit.Max)
            {
                max = visibleRangeLimit.Max;
            }

            StartDate = min;
            EndDate = max;
        }

        public bool ShowLegend
        {
            get => _showLegend;
            set
            {
                if (value == _showLegend)
                {
                    return;
                }
                _showLegend = value;
                RaisePropertyChanged();
            }
        }

        public bool IsTouchEnabled
        {
            get => _isTouchEnabled;
            set
            {
                if (value == _isTouchEnabled)
                {
                    return;
                }
                _isTouchEnabled = value;
                RaisePropertyChanged();
            }
        }

        public string SelectedTheme
        {
            get => _selectedTheme;
            set
            {
                if (value == _selectedTheme)
                {
                    return;
                }
                _selectedTheme = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each change is pushed back into XVisibleRange through ApplyDate.
        /// </summary>
        public DateTime StartDate
        {
            get => _startDate;
            set
            {
                if (value == _startDate)
                {
                    return;
                }
                _startDate = value;
                RaisePropertyChanged();
                ApplyDate();
            }
        }

        public DateTime EndDate
        {
            get => _endDate;
            set
            {
                if (value == _endDate)
                {
                    return;
                }
                _endDate = value;
                RaisePropertyChanged();
                ApplyDate();
            }
        }

        public DateTime MinDate
        {
            get => _minDate;
            set
            {
                if (value == _minDate)
                {
                    return;
                }
                _minDate = value;
                RaisePropertyChanged();
            }
        }

        public DateTime MaxDate
        {
            get => _maxDate;
            set
            {
                if (value == _maxDate)
                {
                    return;
                }
                _maxDate = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Re-queries commands because most can-execute rules check it.
        /// </summary>
        public bool IsLoggingActive
        {
            get => _isLoggingActive;
            set
            {
                if (value == _isLoggingActive)
                {
                    return;
                }
                _isLoggingActive = value;
                RaisePropertyChanged();
                InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// Re-queries commands because starting and stopping need a connection.
        /// </summary>
        public bool IsConnected
        {
            get => _isConnected;
            set
            {
                if (value == _isConnected)
                {
                    return;
                }
                _isConnected = value;
                RaisePropertyChanged();
                InvalidateRequerySuggested();
            }
        }

        public bool OfflineMode
        {
            get => _offlineMode;
            private set
            {
                if (value == _offlineMode)
                {
                    return;
                }
                _offlineMode = value;
                RaisePropertyChanged();
            }
        }

        public int UserLevel
        {
            get => _userLevel;
            set
            {
                if (value == _userLevel)
                {
                    return;
                }
                _userLevel = value;
                RaisePropertyChanged();
            }
        }

        public string SerialNumber
        {
            get => _serialNumber;
            set
            {
                if (value == _serialNumber)
                {
                    return;
                }
                _serialNumber = value;
                RaisePropertyChanged();
            }
        }

        public string OrderNumber
        {
            get => _orderNumber;
            set
            {
                if (value == _orderNumber)
                {
                    return;
                }
                _orderNumber = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// When false, the logger's min/max events only refresh point counts and leave the axis and
        /// charts alone.
        /// </summary>
        public bool UpdateDiagram
        {
            get => _updateDiagram;
            set
            {
                if (value == _updateDiagram)
                {
                    return;
                }
                _updateDiagram = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Turns on the moving window used in LoggerServiceOnMaxDateChanged.
        /// </summary>
        public bool ScopeEffect
        {
            get => _scopeEffect;
            set
            {
                if (value == _scopeEffect)
                {
                    return;
                }
                _scopeEffect = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Window width in seconds, used with AddSeconds for the scope window and for a jump to a
        /// new minimum.
        /// </summary>
        public int WindowSize
        {
            get => _windowSize;
            set
            {
                if (value == _windowSize)
                {
                    return;
                }
                _windowSize = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Percent of WindowSize that the visible end runs ahead of the newest timestamp.
        /// </summary>
        public int MeasurementPadding
        {
            get => _measurementPadding;
            set
            {
                if (value == _measurementPadding)
                {
                    return;
                }
                _measurementPadding = value;
                RaisePropertyChanged();
            }
        }

        public ChartBusyViewModel ChartBusyViewModel { get; }

        #endregion Properties

        #region DataPoints/Markers

        public ObservableCollectionEx<Marker> Markers { get; }

        #region Pin funktion

        private DataPointPinMetaData _dataPoint1;
        private DataPointPinMetaData _dataPoint2;

        public DataPointPinMetaData DataPoint1
        {
            get => _dataPoint1;
            set
            {
                if (value == _dataPoint1)
                {
                    return;
                }

                _dataPoint1 = value;
                RaisePropertyChanged();
            }
        }

        public DataPointPinMetaData DataPoint2
        {
            get => _dataPoint2;
            set
            {
                if (value == _dataPoint2)
                {
                    return;
                }

                _dataPoint2 = value;
                RaisePropertyChanged();
            }
        }

        #endregion Pin funktion

        private Marker _marker1;
        private Marker _marker2;

        private ProcDataCatalog _selectedCatalog;

        public Marker Marker1
        {
            get => _marker1;
            set
            {
                if (value == _marker1)
                {
                    return;
                }

                _marker1 = value;
                RaisePropertyChanged();
            }
        }

        public Marker Marker2
        {
            get => _marker2;
            set
            {
                if (value == _marker2)
                {
                    return;
                }

                _marker2 = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Changing it triggers OnPropertyChanged, which replaces the logged objects with the
        /// catalog's objects.
        /// </summary>
        public ProcDataCatalog SelectedCatalog
        {
            get => _selectedCatalog;
            set
            {
                if (value == _selectedCatalog)
                {
                    return;
                }

                _selectedCatalog = value;
                RaisePropertyChanged(nameof(SelectedCatalog));
            }
        }

        public ObservableCollectionEx<Marker> OrderedMarkers1 { get; }
        public ObservableCollectionEx<Marker> OrderedMarkers2 { get; }

        public ObservableCollectionEx<DataPointPinMetaData> OrderedDataPoints1 { get; }
        public ObservableCollectionEx<DataPointPinMetaData> OrderedDataPoints2 { get; }

        public ObservableCollectionEx<UiDataObject> AvailableDataObjects { get; }
        public ObservableCollection<UiDataObject> LoggedDataObjects { get; }

        /// <summary>
        /// Iterates a copy because RemoveMarker takes items out of Markers.
        /// </summary>
        public void ClearMarker()
        {
            foreach (Marker m in Markers.ToList())
            {
                RemoveMarker(m);
            }
        }

        public void ClearPins()
        {
            foreach (var p in PinnedDataPoints.ToList())
            {
                UnpinDataPoint(p);
            }
        }

        /// <summary>
        /// Adds a vertical line to each existing chart; charts created later get it from AddChart.
        /// Adding to Markers last subscribes the marker's PositionChanged and rebuilds the ordered
        /// lists.
        /// </summary>
        public void AddMarker(DateTime timeStamp)
        {
            _markerCount++;
            Marker marker = new Marker { X = timeStamp, Counter = _markerCount };

            foreach (var c in _chartElementUserControls)
            {
                CustomVerticalLineAnnotation customVerticalLineAnnotation = new CustomVerticalLineAnnotation(marker);
                c.ViewModel.Annotations.Add(customVerticalLineAnnotation);
            }

            Markers.Add(marker);
        }

        /// <summary>
        /// Markers not in the collection are ignored; otherwise each chart's line for it is
        /// disposed and removed before the marker leaves Markers.
        /// </summary>
        private void RemoveMarker(Marker marker)
        {
            if (Markers.Contains(marker))
            {
                foreach (var c in _chartElementUserControls)
                {
                    var m1 = c.ViewModel.Annotations.SingleOrDefault(s => s is CustomVerticalLineAnnotation a && a.Marker == marker);
                    if (m1 != null)
                    {
                        (m1 as CustomVerticalLineAnnotation)?.Dispose();
                        c.ViewModel.Annotations.Remove(m1);
                    }
                }
                Markers.Remove(marker);
            }
        }

        /// <summary>
        /// Every pin held here also has an annotation on its chart; PinDataPoint and UnpinDataPoint
        /// keep the two in step.
        /// </summary>
        public ObservableCollectionEx<DataPointPinMetaData> PinnedDataPoints { get; }
        #endregion DataPoints/Markers

        #region InfoBox

        private int _loggedDataPointsCount;
        private string _loggingDuration;
        private int _loggedDataObjectsCount;

        /// <summary>
        /// Total points across all charts, recomputed in UpdateCharts.
        /// </summary>
        public int LoggedDataPointsCount
        {
            get => _loggedDataPointsCount;
            set
            {
                if (value == _loggedDataPointsCount)
                {
                    return;
                }

                _loggedDataPointsCount = value;
                RaisePropertyChanged();
            }
        }

        public string LoggingDuration
        {
            get => _loggingDuration;
            set
            {
                if (value == _loggingDuration)
                {
                    return;
                }

                _loggingDuration = value;
                RaisePropertyChanged();
            }
        }

        public int LoggedDataObjectsCount
        {
            get => _loggedDataObjectsCount;
            set
            {
                if (value == _loggedDataObjectsCount)
                {
                    return;
                }

                _loggedDataObjectsCount = value;
                RaisePropertyChanged();
            }
        }

        #endregion InfoBox

        #region CurrentFileName

        private string _currentFileName;

        public string CurrentFileName
        {
            get => _currentFileName;
            private set
            {
                if (value == _currentFileName)
                {
                    return;
                }

                _currentFileName = value;
                RaisePropertyChanged();
            }
        }

        #endregion CurrentFileName

        #region Settings

        /// <summary>
        /// Has no backing field: reads and writes the logger service's timer interval, so it only
        /// works once the constructor has created _loggerService.
        /// </summary>
        public int TimerInterval
        {
            get => _loggerService.GetTimerInterval();
            set
            {
                if (value == _loggerService.GetTimerInterval())
                {
                    return;
                }
                _loggerService.SetTimerInterval(value);
                RaisePropertyChanged();
            }
        }
        #endregion Settings

        #region RenlanixDeviceInfoService

        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; }

        #endregion RenlanixDeviceInfoService

        #region physicalDeviceViewModel

        /// <summary>
        /// Null in offline mode; UpdateIsConnectedState and ReloadAvailableDataObjects check for
        /// that.
        /// </summary>
        public PhysicalDeviceViewModel PhysicalDeviceViewModel { get; }
        #endregion physicalDeviceViewModel

        #region Commands

        /// <summary>
        /// Created in the constructor with their can-execute rules and refreshed through
        /// InvalidateRequerySuggested.
        /// </summary>
        public RelayCommand StartLoggingCommand { get; }
        public RelayCommand StopLoggingCommand { get; }
        public RelayCommand ResetLoggingCommand { get; }
        public RelayCommand ResetImportCommand { get; }
        public RelayCommand SetMinDateCommand { get; }
        public RelayCommand SetMaxDateCommand { get; }
        public RelayCommand SetMinMaxDateCommand { get; }
        public RelayCommand<ChartElementUserControl> RemoveChartCommand { get; }
        public RelayCommand ShowSettingsCommand { get; }
        public RelayCommand<UiDataObject> ToggleSelectCommand { get; }
        public RelayCommand<UiDataObject> AddToChartCommand { get; }
        public RelayCommand ScrollLeftCommand { get; }
        public RelayCommand ScrollRightCommand { get; }
        public RelayCommand<Marker> RemoveMarkerCommand { get; }
        public RelayCommand<Marker> EditMarkerCommand { get; }
        public RelayCommand OpenRecordCommand { get; }
        public RelayCommand SaveRecordCommand { get; }
        public RelayCommand ExportRecordCommand { get; }
        public RelayCommand OpenConfigurationCommand { get; }
        public RelayCommand SaveConfigurationCommand { get; }
        public RelayCommand OpenLogFilesDirectoryCommand { get; }
        public RelayCommand<DataPointPinMetaData> PinDataPointCommand { get; }
        public RelayCommand<DataPointPinMetaData> UnpinDataPointCommand { get; }
        #endregion Commands
    }
}
