/*
 * Drives the long-term recording panel: it imports recorded data series through modal dialogs,
 * arranges them in a stack of chart controls inside a WPF grid, and exports, converts, zips or
 * mails recording files. Imported SeriesWrapper objects live in Series, and charts pick from them;
 * AddChart inserts a chart row and a splitter row above the drop-area label and mirrors every
 * marker as an annotation, while RemoveChart undoes this and shifts the rows below. StartDate,
 * EndDate and XVisibleRange feed each other through ApplyDate and UpdateStartEndDate, and
 * _applyDateSuspended lets a caller move both ends while applying only once. InitChartGrid must
 * run before any chart is added or removed. Exports, conversions and point counting run on
 * thread-pool tasks and report back on the UI thread through IsBusy, BusyMessage and message
 * boxes.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration.Default;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import.Default;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Settings;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Settings.Default;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.ChartSelection;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Theme;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Data.Model;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using IDragSource = GongSolutions.Wpf.DragDrop.IDragSource;
using IDropTarget = GongSolutions.Wpf.DragDrop.IDropTarget;
using System.Linq;
using System.Windows.Input;
using DevExpress.Xpf.Grid;
using MarkerPositionDialog = Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker.TimeMarkerPositionDialog;
using MarkerPositionDialogViewModel = Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker.TimeMarkerPositionDialogViewModel;
using UiDataObject = Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration.UiDataObject;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main
{
    /// <summary>
    /// Panel view model that is also the drag source for the series list and the drop target for
    /// the chart grid. It owns the imported series, the chart controls and the markers, and it
    /// keeps the visible time window in sync with the charts.
    /// </summary>
    public class LongTermRecordingViewModel : DeviceDocumentPanelViewModel, IDragSource, IDropTarget
    {
        private readonly CDT2Settings _settings;
        private readonly PermissionService _permissionService;
        /// <summary>
        /// Charts in top-to-bottom grid order: AddChart always appends and always places the new
        /// chart directly above the drop area, so list order matches row order. RemoveChart relies
        /// on this when it shifts the rows of every chart that follows the removed one.
        /// </summary>
        private readonly List<ChartElementUserControl> _chartElementUserControls;
        private readonly ObservableCollectionEx<SeriesWrapper> _series;
        /// <summary>
        /// Captured in the constructor, so the view model must be created on the UI thread; it
        /// queues series additions until after a newly created chart has been placed in the grid.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// The same key is passed to every file dialog in this class, so opening and saving
        /// configurations, CSV/PDML exports and zip files all share one recent-files context.
        /// </summary>
        private readonly string _fileOpenSaveKey = "LTROpenZipped";

        /// <summary>
        /// Compared with Label.Name in DragOver and Drop; only a label carrying this name accepts
        /// dropped series.
        /// </summary>
        public static string DropAreaName = "DropArea";
        /// <summary>
        /// These three segments are joined under the roaming application-data folder by
        /// PrepareTempPath to form the scratch folder for extraction and mailing.
        /// </summary>
        public const string AlriniaPath = "ALRINIA";
        public const string LtrPath = "LongTermRecording";
        public const string TempPath = "Temp";
        /// <summary>
        /// Default name of the zip built for mailing and of the zip offered when converted files
        /// are packed.
        /// </summary>
        public const string DefaultLtrFileName = "LongTermRecording.zip";

        public DataDefinitionServiceRenlanix DataDefinitionServiceRenlanix { get; }
        public RelayCommand ImportLongTermRecordingCommand { get; }
        public RelayCommand ConfigureLongTermRecordingCommand { get; }
        public RelayCommand ResetChartsCommand { get; }
        public RelayCommand ResetImportCommand { get; }

        public RelayCommand SetMinDateCommand { get; }
        public RelayCommand SetMaxDateCommand { get; }
        public RelayCommand SetMinMaxDateCommand { get; }
        public RelayCommand<ChartElementUserControl> RemoveChartCommand { get; }
        public RelayCommand ShowSettingsCommand { get; }
        public RelayCommand ConvertToAsciiCommand { get; }
        public RelayCommand ConvertFromAsciiCommand { get; }
        public RelayCommand SendLtrAsMailCommand { get; }
        public RelayCommand OpenZippedLtrCommand { get; }
        public RelayCommand ExportCommand { get; }
        public RelayCommand<SeriesWrapper> AddToChartCommand { get; }
        public RelayCommand ScrollLeftCommand { get; }
        public RelayCommand ScrollRightCommand { get; }
        public RelayCommand<Marker> RemoveMarkerCommand { get; }
        public RelayCommand<Marker> EditMarkerCommand { get; }
        public RelayCommand SaveChartConfigurationCommand { get; }
        public RelayCommand LoadChartConfigurationCommand { get; }

        /// <summary>
        /// Raised from the XVisibleRange setter after StartDate and EndDate have been brought in
        /// line with the new range, so handlers read consistent values.
        /// </summary>
        public event EventHandler VisibleRangeChanged;


        public LongTermRecordingViewModel(DataDefinitionServiceRenlanix dataDefinitionServiceRenlanix, CDT2Settings settings, PermissionService permissionService) : base(dataDefinitionServiceRenlanix.ProductVariant.ProductType, false)
        {
            // Later BeginInvoke calls go through this dispatcher; ImportLongTermRecording instead
            // uses the dispatcher of whichever thread calls it.
            _dispatcher = Dispatcher.CurrentDispatcher;

            DataDefinitionServiceRenlanix = dataDefinitionServiceRenlanix;
            // Unsubscribed in OnDispose together with the series and marker collection handlers.
            LocalizationService.Instance.LanguageChanged += TextProviderOnLangIdChanged;

            _settings = settings;
            _permissionService = permissionService;

            _series = new ObservableCollectionEx<SeriesWrapper>();
            // Keeps AnySeries in step with the collection, so bindings can tell whether anything
            // has been imported.
            _series.CollectionChanged += SeriesOnCollectionChanged;

            _chartElementUserControls = new List<ChartElementUserControl>();

            Markers = new ObservableCollectionEx<Marker>();
            // Marker additions and removals subscribe to and unsubscribe from each marker's
            // position changes and re-sort the two ordered lists.
            Markers.CollectionChanged += MarkersOnCollectionChanged;
            // Numbers markers in creation order; within this class only the constructor resets it,
            // so ClearMarker does not restart the numbering.
            _markerCount = 0;

            // Two separately sorted copies of Markers, one for each of the Marker1 and Marker2
            // selections; both are rebuilt together by RefreshOrderedMarkers.
            OrderedMarkers1 = new ObservableCollectionEx<Marker>();
            OrderedMarkers2 = new ObservableCollectionEx<Marker>();

            // Commands
            ImportLongTermRecordingCommand = new RelayCommand(ImportLongTermRecording);
            ConfigureLongTermRecordingCommand = new RelayCommand(ConfigureLongTermRecording);
            RemoveChartCommand = new RelayCommand<ChartElementUserControl>(RemoveChart);
            ResetChartsCommand = new RelayCommand(ResetCharts);
            ResetImportCommand = new RelayCommand(ResetImport);
            ShowSettingsCommand = new RelayCommand(ShowSettings);
            // The min/max commands are enabled only while the matching edge differs from the data
            // bound, and scrolling only while there is room on that side.
            SetMinDateCommand = new RelayCommand(SetMinDate, () => StartDate != MinDate);
            SetMaxDateCommand = new RelayCommand(SetMaxDate, () => EndDate != MaxDate);
            SetMinMaxDateCommand = new RelayCommand(SetMinMaxDate);
            ConvertToAsciiCommand = new RelayCommand(ConvertToAscii);
            ConvertFromAsciiCommand = new RelayCommand(ConvertFromAscii);
            SendLtrAsMailCommand = new RelayCommand(SendLtrAsMail);
            OpenZippedLtrCommand = new RelayCommand(OpenZippedLtr);
            ExportCommand = new RelayCommand(Export);
            AddToChartCommand = new RelayCommand<SeriesWrapper>(AddToChart);
            ScrollLeftCommand = new RelayCommand(ScrollLeft, () => StartDate > MinDate);
            ScrollRightCommand = new RelayCommand(ScrollRight, () => EndDate < MaxDate);
            RemoveMarkerCommand = new RelayCommand<Marker>(RemoveMarker);
            EditMarkerCommand = new RelayCommand<Marker>(EditMarker);
            SaveChartConfigurationCommand = new RelayCommand(SaveChartConfiguration);
            LoadChartConfigurationCommand = new RelayCommand(LoadChartConfiguration);


            //Defaults
            ShowLegend = true;

            // Until a recording is imported, the window runs from midnight today to noon today.
            var now = DateTime.Now.Date;
            MinDate = now;
            MaxDate = now.AddHours(12);
            // StartDate is set while suspended so that ApplyDate runs once, when EndDate is set.
            // That first ApplyDate also fills XVisibleRangeLimit from MinDate/MaxDate, because the
            // limit is still null.
            _applyDateSuspended = true;
            StartDate = now;
            _applyDateSuspended = false;
            EndDate = now.AddHours(12);

            SelectedTheme = "Chrome";
            DisplayNameTextId = "T_Ribbon_LongTermRecording";

            ChartBusyViewModel = new ChartBusyViewModel();

            // XVisibleRange was set by the EndDate assignment above; with no charts yet, the count
            // finds no series and stays 0.
            UpdateVisiblePointsCount();
        }

        /// <summary>
        /// Recreates charts from a saved .ltrc file: one chart per saved entry with its plot type,
        /// then each listed data object is looked up among the imported Series by its id.
        /// </summary>
        private void LoadChartConfiguration()
        {
            var filePath = string.Empty;
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            // Falls back to the user's documents folder when no default directory is stored or it
            // no longer exists.
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (!OpenFileDialogEx.ShowDialog(ref filePath,
                new FileDialogSettings(defaultDirectory, _fileOpenSaveKey, new List<FileExtensionType> { FileExtensionType.Ltrc }, illegalChars: null, overrideRecentFiles: true)))
            { return; }

            // The chosen folder is remembered only when the user setting asks for it; the same
            // pattern recurs in every file dialog here.
            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(filePath);
                _settings.Save();
            }

            LongTermRecordingChartConfiguration chartConfiguration;
            try
            {
                // A file that cannot be read or deserialized is reported and nothing is created.
                chartConfiguration = XmlHelper.DeserializeObject<LongTermRecordingChartConfiguration>(filePath);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex);
                return;
            }

            // Add charts and series
            foreach (var singleChartConfiguration in chartConfiguration.SingleChartConfigurations)
            {
                // The chart is created even if none of its data objects is found later, so a
                // configuration can leave empty charts behind.
                var chart = AddChart(singleChartConfiguration.PlotType);
                foreach (var dataObjectId in singleChartConfiguration.DataObjectIds)
                {
                    // SingleOrDefault throws if two imported series share the same DataObjectId; a
                    // missing id gives null and a warning.
                    SeriesWrapper seriesWrapper = Series.SingleOrDefault(s => s.DataSeries.DataObjectId == dataObjectId);
                    if (seriesWrapper != null)
                    {
                        // The series is queued at Input priority instead of being added at once,
                        // so it reaches the chart on a later dispatcher pass after the chart
                        // control has been put into the grid.
                        _dispatcher.BeginInvoke(() => chart.ViewModel.AddSeries(seriesWrapper), DispatcherPriority.Input);
                    }
                    else
                    {
                        MessageBoxEx.ShowWarning(Application.Current.MainWindow, $"Das Datenobjekt '{dataObjectId}' wurde in der Aufzeichnung nicht gefunden.");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the current chart layout as XML: for each chart, in grid order, its plot type and
        /// the ids of the data objects it shows. Charts without series are saved too, but at least
        /// one chart must hold at least one series.
        /// </summary>
        private void SaveChartConfiguration()
        {
            if (!_chartElementUserControls.Any() ||
                !_chartElementUserControls.SelectMany(x => x.ViewModel.SeriesPackages).Any())
            {
                MessageBoxEx.ShowWarning(Application.Current.MainWindow, SoftwareTexts.T_LongTermRecording_NoDataseriesSelectedSavingChartConfigurationNotPossible);
                return;
            }

            // Only ids are stored, not data, so loading works only against a recording that
            // contains the same data object ids.
            var chartConfiguration = new LongTermRecordingChartConfiguration { SingleChartConfigurations = new List<LongTermRecordingSingleChartConfiguration>() };
            foreach (var chartElementUserControl in _chartElementUserControls)
            {
                var singleChartConfiguration = new LongTermRecordingSingleChartConfiguration
                {
                    PlotType = chartElementUserControl.ViewModel.PlotType,
                    DataObjectIds = chartElementUserControl.ViewModel.SeriesPackages
                                                            .Select(x => x.SeriesWrapper.DataSeries.DataObjectId)
                                                            .ToList(),
                };
                chartConfiguration.SingleChartConfigurations.Add(singleChartConfiguration);
            }

            var fileName = "LongTermRecordingConfiguration.ltrc";
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(defaultDirectory, _fileOpenSaveKey, new List<FileExtensionType> { FileExtensionType.Ltrc }, illegalChars: null, overrideRecentFiles: true)))
            { return; }

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                // After SaveFileDialogEx returns, fileName holds the full chosen path, so its
                // directory is what is remembered.
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(fileName);
                _settings.Save();
            }

            // An existing file locked by another process is reported before anything is written; a
            // file that does not exist yet skips this check.
            if (File.Exists(fileName) && FileHelper.IsFileInUse(new FileInfo(fileName)))
            {
                var error = SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", $"'{fileName}'");
                MessageBoxEx.Show(Application.Current.MainWindow, error, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            try
            {
                // Serialization errors are shown to the user and are not rethrown.
                XmlHelper.SerializeObject(chartConfiguration, fileName);
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, exception);
            }
        }

        private void ImportLongTermRecording()
        {
            // Opens the import dialog on the stored default directory, starting on its first page.
            ImportLongTermRecording(_settings.UserSettings.LongTermRecordingDefaultDirectory);
        }

        private bool _isLtrByFwVersionSupported;
        public bool IsLtrByFwVersionSupported
        {
            get { return _isLtrByFwVersionSupported; }
            set
            {
                if (value == _isLtrByFwVersionSupported) return;
                _isLtrByFwVersionSupported = value;
                RaisePropertyChanged(nameof(IsLtrByFwVersionSupported));
            }
        }

        /// <summary>
        /// Lets the user pick a new time for the marker within the current data bounds; the marker
        /// moves only when the dialog is confirmed.
        /// </summary>
        private void EditMarker(Marker marker)
        {
            var vm = new MarkerPositionDialogViewModel(marker.X, MinDate, MaxDate);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new MarkerPositionDialog(), vm);

            if (!vm.Result) { return; }
            marker.X = vm.SelectedDateTime;
        }

        /// <summary>
        /// For Add and Remove only the first item in NewItems/OldItems is subscribed or
        /// unsubscribed; Replace, Move and Reset only re-sort. Any other action value throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        private void MarkersOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems[0] is Marker addedMarker)
                    {
                        addedMarker.PositionChanged += AddedMarkerOnPositionChanged;
                    }
                    RefreshOrderedMarkers();
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems[0] is Marker removedMarker)
                    {
                        removedMarker.PositionChanged -= AddedMarkerOnPositionChanged;
                    }
                    RefreshOrderedMarkers();
                    break;
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Reset:
                    RefreshOrderedMarkers();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Rebuilds both ordered lists sorted by marker time. The current selections are saved
        /// first and written back afterwards, so they survive the rebuild.
        /// </summary>
        private void RefreshOrderedMarkers()
        {
            var selectedMarker1 = Marker1;
            var selectedMarker2 = Marker2;
            OrderedMarkers1.ClearAndAddRange(Markers.OrderBy(s => s.X));
            OrderedMarkers2.ClearAndAddRange(Markers.OrderBy(s => s.X));
            Marker1 = selectedMarker1;
            Marker2 = selectedMarker2;
        }

        /// <summary>
        /// A marker whose time changes can change the sort order, so both ordered lists are
        /// rebuilt.
        /// </summary>
        private void AddedMarkerOnPositionChanged(object sender, EventArgs eventArgs)
        {
            RefreshOrderedMarkers();
        }

        /// <summary>
        /// Shifts the window left by a twentieth of its width while keeping the width, stopping at
        /// MinDate. Example: a 10 h window from 08:00 to 18:00 gives a 30 min step; with MinDate at
        /// 07:45 the start is clamped to 07:45 and the end moves by the same 15 min to 17:45.
        /// </summary>
        private void ScrollLeft()
        {
            var visibleTimeSpan = EndDate - StartDate;

            // 5% of visible range
            var deltaTicks = visibleTimeSpan.Ticks / 20;
            var start = StartDate.AddTicks(-deltaTicks);
            if (start < MinDate)
            {
                start = MinDate;
            }
            // The end moves by the distance the start actually moved, so clamping keeps the width
            // unchanged.
            var end = EndDate.Add(-(StartDate - start));

            // StartDate is set while suspended so that ApplyDate runs once, when EndDate is set,
            // with both ends already moved. A window narrower than 20 ticks gives a step of 0 and
            // nothing changes.
            _applyDateSuspended = true;
            StartDate = start;
            _applyDateSuspended = false;
            EndDate = end;
        }

        /// <summary>
        /// Mirror of ScrollLeft: the end moves right by a twentieth of the window, clamped at
        /// MaxDate, and the start follows by the same distance.
        /// </summary>
        private void ScrollRight()
        {
            var visibleRange = EndDate - StartDate;

            // 5% of visible range
            var deltaTicks = visibleRange.Ticks / 20;
            var end = EndDate.AddTicks(+deltaTicks);
            if (end > MaxDate)
            {
                end = MaxDate;
            }
            var start = StartDate.Add(end - EndDate);

            // Here EndDate is set while suspended and StartDate applies, the reverse of
            // ScrollLeft, but the effect is the same single ApplyDate with both ends moved.
            _applyDateSuspended = true;
            EndDate = end;
            _applyDateSuspended = false;
            StartDate = start;
        }

        /// <summary>
        /// On a language change every chart's axes are notified, so their labels can be rebuilt in
        /// the new language.
        /// </summary>
        private void TextProviderOnLangIdChanged(object sender, EventArgs eventArgs)
        {
            foreach (var chart in _chartElementUserControls)
            {
                chart.ViewModel.Chart.NotifyAxes();
            }
        }

        /// <summary>
        /// Rejects series without points. If no chart has the series' plot type, a new chart is
        /// created. Otherwise the user chooses between an existing chart and a new one, and
        /// cancelling adds nothing.
        /// </summary>
        private void AddToChart(SeriesWrapper seriesWrapper)
        {
            if (seriesWrapper.DataSeries.Points.Count == 0)
            {
                MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_TheSelectedDataObjectDoe_4204,
                    SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (_chartElementUserControls.All(s => s.ViewModel.PlotType != seriesWrapper.DataSeries.PlotType))
            {
                AddChartAndSeries(seriesWrapper);
                return;
            }

            var vm = new ChartSelectionDialogViewModel(_chartElementUserControls, seriesWrapper);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new ChartSelectionDialog(), vm);

            if (!vm.Result) { return; }

            if (vm.AddToNewChart)
            {
                AddChartAndSeries(seriesWrapper);
            }
            else
            {
                vm.SelectedChart.UserControl.ViewModel.AddSeries(seriesWrapper);
            }
        }

        /// <summary>
        /// Creates a chart of the series' plot type and queues the series for it; used by
        /// AddToChart, and by Drop for series dropped on the drop area.
        /// </summary>
        private void AddChartAndSeries(SeriesWrapper seriesWrapper)
        {
            var chartElement = AddChart(seriesWrapper.DataSeries.PlotType);
            _dispatcher.BeginInvoke(() => chartElement.ViewModel.AddSeries(seriesWrapper), DispatcherPriority.Input);
        }

        /// <summary>
        /// Exports the window from StartDate to EndDate as CSV or PDML, chosen by the extension of
        /// the chosen file name. Any other extension writes nothing.
        /// </summary>
        private async void Export()
        {
            var fileName = "LongTermRecord.csv";
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(defaultDirectory, _fileOpenSaveKey, new List<FileExtensionType> { FileExtensionType.Csv, FileExtensionType.Pdml }, illegalChars: null, overrideRecentFiles: true)))
            { return; }

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(fileName);
                _settings.Save();
            }

            if (File.Exists(fileName) && FileHelper.IsFileInUse(new FileInfo(fileName)))
            {
                var error = SoftwareTexts.T_SnapshotAnalyzer_AccessToFileSELECTEDPATHIsNotPo_4443.Replace("$SELECTEDPATH$", $"'{fileName}'");
                MessageBoxEx.Show(Application.Current.MainWindow, error, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // Series shown in charts are exported once each, deduplicated by DataObjectId across
            // charts. Only when no chart exists are all imported series exported. If charts exist
            // but hold no series, the list stays empty and the file gets only its header.
            var exportingDataSeries = new List<SeriesWrapper>();
            // Filter user selection
            if (_chartElementUserControls.Any())
            {
                foreach (var chart in _chartElementUserControls)
                {
                    foreach (var series in chart.ViewModel.SeriesPackages)
                    {
                        if (exportingDataSeries.SingleOrDefault(s => s.DataSeries.DataObjectId == series.SeriesWrapper.DataSeries.DataObjectId) == null)
                        {
                            exportingDataSeries.Add(series.SeriesWrapper);
                        }
                    }
                }
            }
            else
            {
                // use all if none selected
                exportingDataSeries.AddRange(Series);
            }
            // IsBusy stays set across both awaits; each export method reports its own write
            // errors, so it is cleared after either format.
            IsBusy = true;
            if (fileName.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
            {
                await ExportAsCsv(fileName, exportingDataSeries);
            }
            else if (fileName.EndsWith(".pdml", StringComparison.OrdinalIgnoreCase))
            {
                await ExportAsPdml(fileName, exportingDataSeries);
            }
            IsBusy = false;
        }

        /// <summary>
        /// Writes a .defs file next to the target with the data object definitions, then a
        /// semicolon-separated PDML log of all points in the window sorted by time. The definitions
        /// file is written synchronously before the background task starts.
        /// </summary>
        private async Task ExportAsPdml(string fileName, IReadOnlyCollection<SeriesWrapper> dataSeries)
        {
            BusyMessage = SoftwareTexts.T_Global_PleaseWait_3505;
            LogFileService.PrintDefsFile(Path.ChangeExtension(fileName, ".defs"), dataSeries.Select(x => x.DataSeries.DataObject).ToList());
            Exception exception = null;
            await Task.Run(() =>
            {
                // add data points
                var dataPoints = new ConcurrentBag<PdmlProxyPoint>();
                Parallel.ForEach(dataSeries, series =>
                {
                    // Holds the last point before StartDate, which carries the value in effect at
                    // the window start. Unlike the CSV export it keeps its own earlier timestamp.
                    var pointsAfterStartTime = series.DataSeries.Points.FindLast(x => x.Timestamp < StartDate);
                    if (pointsAfterStartTime != null)
                    { dataPoints.Add(new PdmlProxyPoint(series.DataSeries.DataObject, pointsAfterStartTime)); }

                    // Points are tested in parallel and collected in a bag with no order; the
                    // inclusive bounds keep points lying exactly on StartDate or EndDate.
                    Parallel.For(0, series.DataSeries.Points.Count, index =>
                    {
                        var dataPoint = series.DataSeries.Points[index];
                        if (dataPoint.Timestamp < StartDate || dataPoint.Timestamp > EndDate) { return; }
                        dataPoints.Add(new PdmlProxyPoint(series.DataSeries.DataObject, dataPoint));
                    });
                });

                // The sort restores time order. Points with equal timestamps from different series
                // end up in no fixed order, because the bag gives them none.
                var orderedDataPoints = dataPoints.OrderBy(s => s.LtrDataPoint.Timestamp).ToList();

                var sb = new StringBuilder();
                string header =
                    $"DataObjectId;Timestamp;UnixTimestampInMilliseconds;Data;IsValid;Status;DetailedStatus;";
                sb.AppendLine(header);

                foreach (var pdmlProxyPoint in orderedDataPoints.Select(dataPoint => GetDataPointLog(dataPoint.DataObject.ID, dataPoint.LtrDataPoint)))
                {
                    sb.AppendLine(pdmlProxyPoint);
                }

                // Write errors are caught inside the task and shown after the await, back on the
                // calling UI thread.
                try
                {
                    File.WriteAllText(fileName, sb.ToString());
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            });

            if (exception != null)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, exception);
            }
        }

        /// <summary>
        /// Formats one PDML line: id, timestamp to milliseconds, Unix milliseconds, raw data, a
        /// validity column that is always True, the status flag, and the detailed status as two hex
        /// digits. Example: Status true and DetailedStatus 10 give the columns "True" and "0x0A".
        /// Status false leaves its column empty, and a missing detailed status leaves that column
        /// empty.
        /// </summary>
        public static string GetDataPointLog(string dataObjectIdentifier, LtrDataPoint dataPoint)
        {
            string statusBit0 = string.Empty;
            string statusBit1_7 = string.Empty;
            if (dataPoint.Status)
            {
                statusBit0 = dataPoint.Status.ToString(CultureInfo.InvariantCulture);
            }
            if (dataPoint.DetailedStatus.HasValue)
            {
                statusBit1_7 = $"0x{dataPoint.DetailedStatus.Value:X2}";
            }

            string isValid = true.ToString(CultureInfo.InvariantCulture);
            // DateTimeOffset built from a DateTime of Local or Unspecified kind takes the local
            // time-zone offset, so the Unix milliseconds depend on the machine's zone unless the
            // timestamp is UTC.
            return string.Format("{0};{1:yyyy-MM-dd HH:mm:ss.fff};{2};{3};{4};{5};{6};", dataObjectIdentifier,
                dataPoint.Timestamp, new DateTimeOffset(dataPoint.Timestamp).ToUnixTimeMilliseconds(), dataPoint.Data, isValid, statusBit0,
                statusBit1_7);
        }

        /// <summary>
        /// Runs in two background phases: the first collects and sorts points and numbers them, the
        /// second builds and writes the text. BusyMessage switches between them so the user sees
        /// which phase is running.
        /// </summary>
        private async Task ExportAsCsv(string fileName, IReadOnlyCollection<SeriesWrapper> dataSeries)
        {
            List<ExcelDataPoint> orderedDataPoints = null;

            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_ExcelExportIsInPreparati_4194;
            await Task.Run(() =>
            {
                //add data
                var excelDataPoints = new ConcurrentBag<ExcelDataPoint>();
                Parallel.ForEach(dataSeries, series =>
                {
                    //add point before Xvisible range
                    var pointOutsideLeft = series.DataSeries.Points.FindLast(x => x.Timestamp < StartDate);
                    if (pointOutsideLeft != null)
                    {
                        // IndexOf finds the point's position in Points, which GetExcelDataPoint
                        // uses to read the matching chart metadata.
                        var index = series.DataSeries.Points.IndexOf(pointOutsideLeft);
                        excelDataPoints.Add(GetExcelDataPoint(series, index, pointOutsideLeft, StartDate));
                    }

                    Parallel.For(0, series.DataSeries.Points.Count, index =>
                    {
                        var point = series.DataSeries.Points[index];
                        if (point.Timestamp < StartDate || point.Timestamp > EndDate) { return; }

                        var dataPoint = GetExcelDataPoint(series, index, point);
                        excelDataPoints.Add(dataPoint);
                    });
                });

                // After sorting, Index is numbered from 0 in time order across all series, so it
                // counts rows and not positions within one series.
                orderedDataPoints = excelDataPoints.OrderBy(s => s.Timestamp).ToList();

                //Set Index
                for (var i = 0; i < orderedDataPoints.Count; i++)
                {
                    orderedDataPoints[i].Index = i;
                }
            });


            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_ExcelExportIsInProgessPl_4195;
            Exception exception = null;
            await Task.Run(() =>
            {
                //Build Excel CSV
                var sb = new StringBuilder();

                // The header has nine columns. Rows for ids starting with "PZD" or "CHN" add the
                // status and the detailed status in hex; all other rows stop after the formatted
                // value. Every row ends with a semicolon.
                var header =
                    "Index;Identifier;Name;Unit;Timestamp;UnixTimeStampMilliseconds;RawData;FormattedData;Status (ProcessData only)";
                sb.AppendLine(header);

                foreach (var dataPoint in orderedDataPoints)
                {
                    var detailedStatus = string.Empty;
                    if (dataPoint.DetailedStatus.HasValue)
                    {
                        detailedStatus = $"0x{dataPoint.DetailedStatus.Value:X2}";
                    }

                    // Example: a "PZD" point with DetailedStatus 255 ends with the status value
                    // and "0x FF" written as "0xFF"; a point with any other id prefix has no
                    // status columns.
                    header = (dataPoint.DataObjectId.StartsWith("PZD") || dataPoint.DataObjectId.StartsWith("CHN")) ?
                        $"{dataPoint.Index};{dataPoint.DataObjectId};{dataPoint.Name};{dataPoint.Unit};{dataPoint.Timestamp:yyyy-MM-dd HH:mm:ss.fff};{new DateTimeOffset(dataPoint.Timestamp).ToUnixTimeMilliseconds()};{dataPoint.Data};{dataPoint.FormattedValue};{dataPoint.Status};{detailedStatus};" :
                        $"{dataPoint.Index};{dataPoint.DataObjectId};{dataPoint.Name};{dataPoint.Unit};{dataPoint.Timestamp:yyyy-MM-dd HH:mm:ss.fff};{new DateTimeOffset(dataPoint.Timestamp).ToUnixTimeMilliseconds()};{dataPoint.Data};{dataPoint.FormattedValue};";
                    sb.AppendLine(header);
                }

                try
                {
                    File.WriteAllText(fileName, sb.ToString());
                }
                catch (Exception ex)
                {
                    exception = ex;
                }
            });

            if (exception != null)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, exception);
            }
        }

        /// <summary>
        /// Builds one CSV row object from a data point. The formatted text is read from the
        /// SciChart series metadata at the same index, so Points and the SciChart series must line
        /// up index for index. Without metadata, or with a null entry or an entry of another type,
        /// it stays empty.
        /// </summary>
        private static ExcelDataPoint GetExcelDataPoint(SeriesWrapper series, int index, LtrDataPoint ltrDataPoint, DateTime? overrideTimeStamp = null)
        {
            var dataPointFormattedValue = string.Empty;

            if (series.SciChartDataSeries.HasMetadata && series.SciChartDataSeries.Metadata[index] != null)
            {
                if (series.SciChartDataSeries.Metadata[index] is DataPointMetadata metadata)
                {
                    dataPointFormattedValue = metadata.FormattedValue;
                }
            }

            var excelDataPoint = new ExcelDataPoint
            {
                Timestamp = ltrDataPoint.Timestamp,
                Data = ltrDataPoint.Data,
                Status = ltrDataPoint.Status,
                DetailedStatus = ltrDataPoint.DetailedStatus,
                DataObjectId = series.DataSeries.DataObjectId,
                Name = series.DataSeries.Name,
                Unit = series.DataSeries.Unit,
                FormattedValue = dataPointFormattedValue
            };
            // Used only for the point carried in from before the window, which is moved to
            // StartDate.
            if (overrideTimeStamp.HasValue)
            {
                excelDataPoint.Timestamp = overrideTimeStamp.Value;
            }

            return excelDataPoint;
        }

        /// <summary>
        /// Counts over the current visible range; a null range returns at once without changing the
        /// count.
        /// </summary>
        public void UpdateVisiblePointsCount()
        {
            UpdateVisiblePointsCount(XVisibleRange);
        }

        /// <summary>
        /// Counts the points inside the range, bounds included, across all series shown in charts,
        /// each data object counted once. The work runs on a background task and the result is
        /// written after the await. Because this is async void, callers cannot wait for it.
        /// </summary>
        public async void UpdateVisiblePointsCount(DateRange dateRange)
        {
            if (dateRange == null) return;
            var datapoints = new ConcurrentBag<LtrDataPoint>();

            await Task.Run(() =>
            {
                var allUsedDataseries = new List<LtrDataSeries>();

                // Both the chart list and each chart's series list are copied before being walked
                // on the background thread, so the loops do not run over the live lists.
                foreach (var chart in _chartElementUserControls.ToList())
                {
                    foreach (var series in chart.ViewModel.SeriesPackages.ToList())
                    {
                        if (allUsedDataseries.SingleOrDefault(s =>
                                s.DataObjectId == series.SeriesWrapper.DataSeries.DataObjectId) == null)
                        {
                            allUsedDataseries.Add(series.SeriesWrapper.DataSeries);
                        }
                    }
                }

                Parallel.ForEach(allUsedDataseries, f =>
                {
                    Parallel.ForEach(f.Points, ltrDataPoint =>
                    {
                        if (ltrDataPoint.Timestamp < dateRange.Min || ltrDataPoint.Timestamp > dateRange.Max) { return; }
                        datapoints.Add(ltrDataPoint);
                    });
                });
            });

            VisibleDataPointsCount = datapoints.Count;
        }

        /// <summary>
        /// Extracts a chosen zip into the scratch folder. If DiagCfg.ltr is present, all .ltr files
        /// there are converted back to .bin in place. The import dialog then opens on that folder
        /// at its folder page, but only if DiagCfg.bin exists afterwards.
        /// </summary>
        private async void OpenZippedLtr()
        {
            var zipPath = string.Empty;
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!OpenFileDialogEx.ShowDialog(ref zipPath,
                    new FileDialogSettings(defaultDirectory, _fileOpenSaveKey, new List<FileExtensionType> { FileExtensionType.Zip, FileExtensionType.All }, illegalChars: null, overrideRecentFiles: true)))
            { return; }

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(zipPath);
                _settings.Save();
            }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingExtractedPl_4153;

            // PrepareTempPath empties the shared scratch folder first, so files left by an earlier
            // extraction or mail are gone.
            var tempPath = PrepareTempPath();
            try
            {
                // An extraction failure shows only the exception message, clears the busy state
                // and stops.
                ZipUtilNative.UnZipFiles(zipPath, tempPath);
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow, ex.Message);
                IsBusy = false;
                return;
            }

            if (File.Exists(Path.Combine(tempPath, "DiagCfg.ltr")))
            {
                BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingConvertedPl_4154;
                await ConvertFromAscii(tempPath, tempPath);
            }

            // Busy is cleared before the import dialog opens, because that dialog is modal and has
            // its own progress.
            IsBusy = false;

            if (File.Exists(Path.Combine(tempPath, "DiagCfg.bin")))
            {
                ImportLongTermRecording(tempPath, true);
            }
            else
            {
                MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_ConfigurationFileWasNotF_4170, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        /// <summary>
        /// Returns the scratch folder under the roaming application-data folder, emptying it if it
        /// exists and creating it otherwise. OpenZippedLtr and SendLtrAsMail share it, so each call
        /// discards what the other left there.
        /// </summary>
        private string PrepareTempPath()
        {
            var path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), AlriniaPath, LtrPath, TempPath);

            if (Directory.Exists(path))
            {
                DirectoryHelper.ClearDirectory(path);
            }
            else
            {
                Directory.CreateDirectory(path);
            }

            return path;
        }

        /// <summary>
        /// Converts the .bin files of a chosen folder to .ltr in the scratch folder, zips them and
        /// opens a mail draft with the zip attached and no recipients. If the folder already holds
        /// .ltr files, those are zipped as they are.
        /// </summary>
        private async void SendLtrAsMail()
        {
            // The scratch folder is cleared before the folder dialog, so even a cancelled dialog
            // leaves it empty.
            var tempPath = PrepareTempPath();
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;

            if (!FolderBrowserEx.ShowDialog(ref defaultDirectory, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectDirectoryWithBinar_4093))
            { return; }

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                // Settings are reloaded before the directory is changed and saved, so only this
                // value is changed relative to the stored settings.
                _settings.Reload();
                _settings.UserSettings.LongTermRecordingDefaultDirectory = defaultDirectory;
                _settings.Save();
            }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingConvertedPl_4154;

            var convertedFiles = await ConvertToAscii(defaultDirectory, tempPath);
            // A null or empty result means there was nothing to convert; busy is cleared and no
            // mail is composed.
            if (convertedFiles != null && convertedFiles.Any())
            {
                var zippedFile = Path.Combine(tempPath, DefaultLtrFileName);
                IsBusy = true;
                BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingZippedPleas_4155;
                ZipUtilNative.ZipFiles(convertedFiles, zippedFile);
                IsBusy = false;
                var attachmentFiles = new[] { zippedFile };
                var recipients = new string[] { };
                try
                {
                    // Mail errors are shown to the user; the zip stays in the scratch folder until
                    // the next PrepareTempPath.
                    new EmailOverMapi().ComposeMail(recipients,
                        SoftwareTexts.T_LangzeitaufzeichnungNeu_ALRINIALongtermRecording_4175,
                        SoftwareTexts.T_LangzeitaufzeichnungNeu_TheAttachmentContainsAnA_4176,
                        attachmentFiles);
                }
                catch (Exception ex)
                {
                    MessageBoxEx.ShowError(ex);
                }

            }
            else
            {
                IsBusy = false;
            }
        }

        /// <summary>
        /// Asks for a source folder with binary files and a target folder, converts, and optionally
        /// zips the results. Cancelling either folder dialog stops before anything is converted.
        /// </summary>
        private async void ConvertToAscii()
        {
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (!FolderBrowserEx.ShowDialog(ref defaultDirectory, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectDirectoryWithBinar_4093))
            { return; }

            // The target dialog starts at the default directory as it was before this run, read
            // before the setting may be overwritten with the source folder.
            var defaultOutputDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.Reload();
                _settings.UserSettings.LongTermRecordingDefaultDirectory = defaultDirectory;
                _settings.Save();
            }
            if (!FolderBrowserEx.ShowDialog(ref defaultOutputDirectory, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectTargetDirectory_4095))
            { return; }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingConvertedPl_4154;
            var convertedFiles = await ConvertToAscii(defaultDirectory, defaultOutputDirectory);
            IsBusy = false;
            // No converted files means there is nothing to zip, so the zip question is skipped.
            if (convertedFiles == null || !convertedFiles.Any())
            {
                return;
            }

            var result = MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_LangzeitaufzeichnungNeu_WouldYouLikeToZipTheConv_4156,
                SoftwareTexts.T_LangzeitaufzeichnungNeu_ZipFiles_4157, MessageBoxButton.YesNo,
                MessageBoxImage.Question);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            // Read again because the stored directory may have just become the source folder.
            defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (string.IsNullOrEmpty(defaultDirectory) || !Directory.Exists(defaultDirectory))
            {
                defaultDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            var zipPath = DefaultLtrFileName;
            if (
                !SaveFileDialogEx.ShowDialog(ref zipPath, new FileDialogSettings(defaultDirectory, _fileOpenSaveKey, FileExtensionType.Zip, illegalChars: null, overrideRecentFiles: true)))
            { return; }

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(zipPath);
                _settings.Save();
            }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingZippedPleas_4155;
            // An existing zip is deleted first, so the result holds only the files from this
            // conversion.
            if (File.Exists(zipPath))
            {
                File.Delete(zipPath);
            }

            ZipUtilNative.ZipFiles(convertedFiles, zipPath);
            IsBusy = false;
        }

        /// <summary>
        /// Asks for a folder with .ltr files and a target folder, then converts every .ltr file
        /// there to .bin. Cancelling either dialog stops before conversion.
        /// </summary>
        private async void ConvertFromAscii()
        {
            var defaultDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (!FolderBrowserEx.ShowDialog(ref defaultDirectory, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectDirectoryWithLtrFi_4094))
            { return; }

            var defaultOutputDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.Reload();
                _settings.UserSettings.LongTermRecordingDefaultDirectory = defaultDirectory;
                _settings.Save();
            }

            if (!FolderBrowserEx.ShowDialog(ref defaultOutputDirectory, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectTargetDirectory_4095))
            { return; }

            IsBusy = true;
            BusyMessage = SoftwareTexts.T_LangzeitaufzeichnungNeu_FilesAreBeingConvertedPl_4154;

            await ConvertFromAscii(defaultDirectory, defaultOutputDirectory);

            IsBusy = false;
        }

        /// <summary>
        /// Looks only at the top level of sourcePath. If any .ltr file is there, nothing is
        /// converted and the .ltr source paths themselves are returned. Otherwise each .bin becomes
        /// a .ltr of the same base name in targetPath. Example: a.bin, b.bin and c.txt give
        /// targetPath/a.ltr and targetPath/b.ltr; a.ltr with b.bin gives only sourcePath/a.ltr, and
        /// b.bin is left alone. The list comes back in no fixed order.
        /// </summary>
        public static async Task<IList<string>> ConvertToAscii(string sourcePath, string targetPath)
        {
            var convertedFiles = new ConcurrentBag<string>();
            var files = Directory.GetFiles(sourcePath);
            var zipLtr = files.Any(s => Path.GetExtension(s).ToLower() == ".ltr");
            await Task.Run(() =>
            {
                Parallel.ForEach(files, sourceFileName =>
                {
                    var fileExtension = Path.GetExtension(sourceFileName);
                    if (zipLtr)
                    {
                        // Extensions are compared after ToLower, so ".LTR" and ".Bin" match too.
                        if (fileExtension?.ToLower() != ".ltr") return;
                        convertedFiles.Add(sourceFileName);
                    }
                    else
                    {
                        if (fileExtension?.ToLower() != ".bin") return;
                        var targetFileName = Path.Combine(targetPath, Path.GetFileNameWithoutExtension(sourceFileName) + ".ltr");
                        FileConverter.ConvertToAscii(sourceFileName, targetFileName);
                        convertedFiles.Add(targetFileName);
                    }
                });
            });
            return convertedFiles.ToList();
        }

        /// <summary>
        /// Converts every top-level .ltr file in sourcePath to a .bin of the same base name in
        /// targetPath, in parallel; other files are skipped and the returned paths come in no fixed
        /// order. OpenZippedLtr passes the same folder as source and target.
        /// </summary>
        public static async Task<IList<string>> ConvertFromAscii(string sourcePath, string targetPath)
        {
            var convertedFiles = new ConcurrentBag<string>();

            await Task.Run(() =>
            {
                Parallel.ForEach(Directory.GetFiles(sourcePath), sourceFileName =>
                {
                    var fileExtension = Path.GetExtension(sourceFileName);
                    if (fileExtension?.ToLower() != ".ltr") return;
                    var targetFileName = Path.Combine(targetPath, Path.GetFileNameWithoutExtension(sourceFileName) + ".bin");
                    FileConverter.ConvertFromAscii(sourceFileName, targetFileName);
                    convertedFiles.Add(targetFileName);
                });
            });
            return convertedFiles.ToList();
        }

        /// <summary>
        /// Shows the settings dialog modally over the main window, editing the shared settings
        /// object.
        /// </summary>
        private void ShowSettings()
        {
            var viewModel = new LongTermRecordingSettingsViewModel(_settings);
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new SettingsDialog(), viewModel);
        }

        /// <summary>
        /// Opens the recording configuration dialog modally with the data definitions, permissions
        /// and settings.
        /// </summary>
        private void ConfigureLongTermRecording()
        {
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, new ConfigurationDialog(),
                 new ConfigurationViewModel(DataDefinitionServiceRenlanix, _permissionService, _settings));
        }

        /// <summary>
        /// Runs the import dialog and, on a completed import with a result, replaces everything in
        /// the panel. The new data is applied in a deferred block at ContextIdle priority, which
        /// runs on a later pass of the calling thread's dispatcher, after the modal dialog has
        /// returned.
        /// </summary>
        private void ImportLongTermRecording(string directory, bool startWithFolderSelectionPage = false)
        {
            var importVm = new ImportViewModel(DataDefinitionServiceRenlanix, _settings);
            importVm.ApplySelectedFolder(directory);

            var dialog = new ImportDialog();
            if (startWithFolderSelectionPage)
            {
                importVm.GoToFolderSelectionPage();
                // When started from an extracted zip, the dialog skips straight to the folder page
                // with the file list of the folder that was passed in already loaded.
                importVm.LoadFileList(importVm.SelectedPath);
            }
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, dialog, importVm);

            if (!importVm.ImportCompleted || importVm.Result == null)
                return;
            
            // Markers, charts and earlier series are cleared first. The bounds are then widened to
            // the full DateTime range until the deferred block sets the imported ones.
            ResetImport();
            MinDate = DateTime.MinValue;
            MaxDate = DateTime.MaxValue;
            Dispatcher.CurrentDispatcher.BeginInvoke(() =>
            {
                if (importVm.TotalPointsCount.HasValue)
                    DataPointsCount = importVm.TotalPointsCount.Value;
                if (importVm.TotalDataSeriesBuildCount.HasValue)
                    DataObjectsCount = importVm.TotalDataSeriesBuildCount.Value;
                LtrSerialNumber = importVm.SerialNumber;
                LtrOrderNumber = importVm.OrderNumber;
                Version = importVm.Version;

                // Start is set while suspended so that setting the end applies both at once; the
                // visible limit is then narrowed to exactly the imported span.
                _applyDateSuspended = true;
                StartDate = importVm.MinDate;
                _applyDateSuspended = false;
                EndDate = importVm.MaxDate;

                MinDate = importVm.MinDate;
                MaxDate = importVm.MaxDate;

                XVisibleRangeLimit = new SciChart.Data.Model.DateRange(importVm.MinDate, importVm.MaxDate);

                // The wrappers now belong to Series, which ResetImport disposes later; the import
                // view model's list is only emptied.
                Series.ClearAndAddRange(importVm.Result);
                importVm.Result.Clear();
            }, DispatcherPriority.ContextIdle);
        }

        private void SeriesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AnySeries = Series.Any();
        }

        /// <summary>
        /// The limit is filled from MinDate/MaxDate only while it is still null, which happens on
        /// the first call; after that only ImportLongTermRecording replaces it. The visible range
        /// is then rebuilt from StartDate and EndDate.
        /// </summary>
        private void ApplyDate()
        {
            if (XVisibleRangeLimit == null)
            {
                XVisibleRangeLimit = new SciChart.Data.Model.DateRange(MinDate, MaxDate);
            }

            XVisibleRange = new SciChart.Data.Model.DateRange(StartDate, EndDate);
        }

        /// <summary>
        /// Setting only the start applies it at once, because the date setters call ApplyDate when
        /// not suspended.
        /// </summary>
        private void SetMinDate()
        {
            StartDate = MinDate;
        }

        private void SetMaxDate()
        {
            EndDate = MaxDate;
        }

        /// <summary>
        /// Both edges move, with a single apply at the end.
        /// </summary>
        private void SetMinMaxDate()
        {
            _applyDateSuspended = true;
            StartDate = MinDate;
            _applyDateSuspended = false;
            EndDate = MaxDate;
        }

        /// <summary>
        /// Must be called with the chart grid before any chart is added or removed. The drop-area
        /// label must be the grid's first child; otherwise this throws.
        /// </summary>
        public void InitChartGrid(Grid chartGrid)
        {
            _chartGrid = chartGrid ?? throw new ArgumentNullException(nameof(chartGrid));
            _dropArea = _chartGrid.Children[0] as Label;
            if (_dropArea == null)
            {
                throw new InvalidOperationException("DropArea not found");
            }
        }

        /// <summary>
        /// Adds a chart in the row just above the drop area, followed by a 4 px splitter row.
        /// Example: with only the drop row (index 0), the rows become chart, splitter and drop, and
        /// the drop area moves to row 2; a second chart then takes rows 2 and 3 and pushes the drop
        /// area to row 4.
        /// </summary>
        private ChartElementUserControl AddChart(PlotType plotType)
        {
            var currentRow = _chartGrid.RowDefinitions.Count - 1;

            var chartRowDefinition = new RowDefinition
            {
                Height = new GridLength(300, GridUnitType.Pixel),
                MinHeight = 10
            };

            var gridSplitterRowDefinition = new RowDefinition
            {
                Height = new GridLength(4, GridUnitType.Pixel)
            };

            // Inserting the splitter row first and then the chart row at the same index leaves the
            // chart row on top and the splitter row below it.
            _chartGrid.RowDefinitions.Insert(currentRow, gridSplitterRowDefinition);
            _chartGrid.RowDefinitions.Insert(currentRow, chartRowDefinition);

            Grid.SetRow(_dropArea, _chartGrid.RowDefinitions.Count - 1);

            var chartElementViewModel = new ChartElementViewModel(plotType, this);

            var splitter = new GridSplitter
            {
                Height = 4,
                Background = ThemeColors.Instance.CompanyBrush,
                ResizeBehavior = GridResizeBehavior.PreviousAndNext,
                ResizeDirection = GridResizeDirection.Rows,
                HorizontalAlignment = HorizontalAlignment.Stretch
            };

            var chart = new ChartElementUserControl
            {
                ViewModel = chartElementViewModel,
                ChartRowDefinition = chartRowDefinition,
                GridSplitterRowDefinition = gridSplitterRowDefinition,
                GridSplitter = splitter
            };

            Grid.SetRow(chart, currentRow);
            currentRow++;
            Grid.SetRow(splitter, currentRow);

            _chartGrid.Children.Add(chart);
            _chartGrid.Children.Add(splitter);

            _chartElementUserControls.Add(chart);

            // Every existing marker gets an annotation in the new chart, so markers show in all
            // charts whenever they were created.
            foreach (var marker in Markers)
            {
                var annotation = new CustomVerticalLineAnnotation(marker);
                chart.ViewModel.Annotations.Add(annotation);
            }

            return chart;
        }

        /// <summary>
        /// Clears the panel: markers go first, while the charts still exist, so their annotations
        /// are removed and disposed. Then charts are removed without asking, the series are
        /// disposed and the list cleared, and the bounds are reset to now and now plus one day.
        /// </summary>
        public void ResetImport()
        {
            ClearMarker();
            ForceResetCharts();
            foreach (var series in Series)
            {
                series.Dispose();
            }
            Series.Clear();

            MinDate = DateTime.Now;
            MaxDate = MinDate.AddDays(1);
            ApplyDate();
        }

        /// <summary>
        /// Removes every chart without asking, letting each chart's view model dispose without
        /// forcing. The list is copied because RemoveChart changes it.
        /// </summary>
        public void ResetCharts()
        {
            foreach (var currentChart in _chartElementUserControls.ToList())
            {
                RemoveChart(currentChart, forceDelete: false, withMessage: false);
            }
        }

        /// <summary>
        /// Same as ResetCharts but with forceDelete set, as ResetImport needs.
        /// </summary>
        public void ForceResetCharts()
        {
            foreach (var currentChart in _chartElementUserControls.ToList())
            {
                RemoveChart(currentChart, forceDelete: true, withMessage: false);
            }
        }

        /// <summary>
        /// Single throws if no chart has this view model. The removal asks the user for
        /// confirmation.
        /// </summary>
        public void RemoveChart(ChartElementViewModel chartElementViewModel)
        {
            var chart = _chartElementUserControls.Single(s => s.ViewModel == chartElementViewModel);
            RemoveChart(chart);
        }

        private void RemoveChart(ChartElementUserControl chartElementUserControl)
        {
            RemoveChart(chartElementUserControl, forceDelete: false, withMessage: true);
        }

        /// <summary>
        /// Removes the chart and its splitter and both of their rows. Removing row definitions does
        /// not change the Grid.Row already set on other children, so each chart below, and its
        /// splitter, moves up by two rows. Example: with charts at rows 0, 2 and 4, removing the
        /// middle one moves the last to row 2 and its splitter to row 3. The shift runs before the
        /// chart is removed from the list, so IndexOf still finds it.
        /// </summary>
        private void RemoveChart(ChartElementUserControl chartElementUserControl, bool forceDelete, bool withMessage)
        {
            if (withMessage && MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_WouldYouReallyLikeToDele_4167, SoftwareTexts.T_LangzeitaufzeichnungNeu_DeleteChart_4168, MessageBoxButton.OKCancel, MessageBoxImage.Question) != MessageBoxResult.OK)
            {
                return;
            }

            chartElementUserControl.ViewModel.Dispose(forceDelete);
            _chartGrid.Children.Remove(chartElementUserControl.GridSplitter);
            _chartGrid.Children.Remove(chartElementUserControl);

            _chartGrid.RowDefinitions.Remove(chartElementUserControl.GridSplitterRowDefinition);
            _chartGrid.RowDefinitions.Remove(chartElementUserControl.ChartRowDefinition);

            for (var i = _chartElementUserControls.IndexOf(chartElementUserControl) + 1; i < _chartElementUserControls.Count; i++)
            {
                var followingElement = _chartElementUserControls[i];
                var chartRow = Grid.GetRow(followingElement);
                var splitterRow = Grid.GetRow(followingElement.GridSplitter);

                Grid.SetRow(followingElement, chartRow - 2);
                Grid.SetRow(followingElement.GridSplitter, splitterRow - 2);
            }

            _chartElementUserControls.Remove(chartElementUserControl);

            Grid.SetRow(_dropArea, _chartGrid.RowDefinitions.Count - 1);
        }

        /// <summary>
        /// Starts a drag from a grid or list of series. Clicks on a column header start nothing.
        /// The payload is the grid's selected item if there is one, otherwise the clicked source
        /// item, which must then be a UiDataObject.
        /// </summary>
        public void StartDrag(IDragInfo dragInfo)
        {
            //ignore grid header
            if (dragInfo.MouseButtonEventArgs.OriginalSource is FrameworkElement frameworkElement)
            {
                if (frameworkElement.DataContext is GridColumn)
                {
                    return;
                }
            }

            // Check if real item has been selected
            var gridControl = dragInfo.VisualSource as GridControl;
            if (gridControl?.SelectedItem == null)
            {
                if (dragInfo.SourceItem is not UiDataObject)
                {
                    return;
                }
            }

            dragInfo.Data = gridControl != null ? gridControl.SelectedItem : dragInfo.SourceItem;
            dragInfo.Effects = DragDropEffects.Copy;
        }

        /// <summary>
        /// Allows a drag when a grid row is selected or the pressed item is a UiDataObject.
        /// </summary>
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            return (dragInfo.VisualSource as GridControl)?.SelectedItem != null ||
                   dragInfo.SourceItem is UiDataObject;
        }

        public void Dropped(IDropInfo dropInfo)
        {
        }

        public void DragCancelled()
        {
        }

        /// <summary>
        /// Shows the copy cursor only over the drop-area label; anywhere else a drop is refused.
        /// </summary>
        public void DragOver(IDropInfo dropInfo)
        {
            var label = dropInfo.VisualTarget as Label;
            if (label == null || label.Name != DropAreaName)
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
        /// Only a SeriesWrapper dropped on the drop-area label is accepted, and it always goes into
        /// a new chart; any other payload is ignored.
        /// </summary>
        public void Drop(IDropInfo dropInfo)
        {
            var label = dropInfo.VisualTarget as Label;
            if (label == null || label.Name != DropAreaName)
            {
                return;
            }

            if (!(dropInfo.Data is SeriesWrapper series))
            {
                return;
            }

            AddChartAndSeries(series);
        }

        public ObservableCollectionEx<SeriesWrapper> Series => _series;

        private bool _anySeries;
        public bool AnySeries
        {
            get { return _anySeries; }
            private set
            {
                if (value == _anySeries) return;
                _anySeries = value;
                RaisePropertyChanged(nameof(AnySeries));
            }
        }

        private SciChart.Data.Model.DateRange _xVisibleRange;
        /// <summary>
        /// Bound to the charts' visible X range. Each change updates StartDate/EndDate within the
        /// limit, reapplies them, and then raises VisibleRangeChanged.
        /// </summary>
        public SciChart.Data.Model.DateRange XVisibleRange
        {
            get { return _xVisibleRange; }
            set
            {
                if (Equals(value, _xVisibleRange)) return;
                _xVisibleRange = value;
                RaisePropertyChanged(nameof(XVisibleRange));
                UpdateStartEndDate();
                InvokeVisibleRangeChanged();
            }
        }

        private SciChart.Data.Model.DateRange _xVisibleRangeLimit;
        public SciChart.Data.Model.DateRange XVisibleRangeLimit
        {
            get { return _xVisibleRangeLimit; }
            set
            {
                if (Equals(value, _xVisibleRangeLimit)) return;
                _xVisibleRangeLimit = value;
                RaisePropertyChanged(nameof(XVisibleRangeLimit));
            }
        }

        /// <summary>
        /// Copies each edge of the visible range into StartDate/EndDate only if that edge lies
        /// inside XVisibleRangeLimit; an edge outside keeps its old value. ApplyDate then rebuilds
        /// the visible range from the dates, which pulls an out-of-limit range back. It needs the
        /// limit to be non-null, which the first ApplyDate guarantees.
        /// </summary>
        private void UpdateStartEndDate()
        {
            var xVisibleRange = XVisibleRange;
            if (xVisibleRange != null && xVisibleRange.IsDefined)
            {
                // Suspension stops each date setter from calling ApplyDate on its own; one
                // ApplyDate follows after both dates are set.
                _applyDateSuspended = true;
                if (XVisibleRange.Min >= XVisibleRangeLimit.Min && XVisibleRange.Min <= XVisibleRangeLimit.Max)
                {
                    StartDate = XVisibleRange.Min;
                }
                if (XVisibleRange.Max >= XVisibleRangeLimit.Min && XVisibleRange.Max <= XVisibleRangeLimit.Max)
                {
                    EndDate = XVisibleRange.Max;
                }
                _applyDateSuspended = false;
                ApplyDate();
            }
        }

        private bool _showLegend;
        public bool ShowLegend
        {
            get { return _showLegend; }
            set
            {
                if (value == _showLegend) return;
                _showLegend = value;
                RaisePropertyChanged(nameof(ShowLegend));
            }
        }

        private string _selectedTheme;
        public string SelectedTheme
        {
            get { return _selectedTheme; }
            set
            {
                if (value == _selectedTheme) return;
                _selectedTheme = value;
                RaisePropertyChanged(nameof(SelectedTheme));
            }
        }

        /// <summary>
        /// Left edge of the window. Unless _applyDateSuspended is set, any change rebuilds
        /// XVisibleRange at once.
        /// </summary>
        private DateTime _startDate;
        public DateTime StartDate
        {
            get { return _startDate; }
            set
            {
                if (value == _startDate) return;
                _startDate = value;
                RaisePropertyChanged(nameof(StartDate));
                if (!_applyDateSuspended)
                {
                    ApplyDate();
                }
            }
        }

        private DateTime _endDate;
        public DateTime EndDate
        {
            get { return _endDate; }
            set
            {
                if (value == _endDate) return;
                _endDate = value;
                RaisePropertyChanged(nameof(EndDate));
                if (!_applyDateSuspended)
                {
                    ApplyDate();
                }
            }
        }

        private DateTime _minDate;
        /// <summary>
        /// Set around a date assignment by callers that move both edges, so ApplyDate runs once
        /// after both are in place.
        /// </summary>
        private bool _applyDateSuspended;
        private Grid _chartGrid;
        private Label _dropArea;

        /// <summary>
        /// Lower data bound used by scrolling, the min commands and the marker dialog; it does not
        /// itself limit StartDate.
        /// </summary>
        public DateTime MinDate
        {
            get { return _minDate; }
            set
            {
                if (value == _minDate) return;
                _minDate = value;
                RaisePropertyChanged(nameof(MinDate));
            }
        }

        private DateTime _maxDate;
        public DateTime MaxDate
        {
            get { return _maxDate; }
            set
            {
                if (value == _maxDate) return;
                _maxDate = value;
                RaisePropertyChanged(nameof(MaxDate));
            }
        }

        private string _ltrSerialNumber;
        public string LtrSerialNumber
        {
            get { return _ltrSerialNumber; }
            set
            {
                if (value == _ltrSerialNumber) return;
                _ltrSerialNumber = value;
                RaisePropertyChanged(nameof(LtrSerialNumber));
            }
        }

        private string _ltrOrderNumber;
        public string LtrOrderNumber
        {
            get { return _ltrOrderNumber; }
            set
            {
                if (value == _ltrOrderNumber) return;
                _ltrOrderNumber = value;
                RaisePropertyChanged(nameof(LtrOrderNumber));
            }
        }

        private string _serialNumber;
        public string SerialNumber
        {
            get { return _serialNumber; }
            set
            {
                if (value == _serialNumber) return;
                _serialNumber = value;
                RaisePropertyChanged(nameof(SerialNumber));
            }
        }

        private string _orderNumber;
        public string OrderNumber
        {
            get { return _orderNumber; }
            set
            {
                if (value == _orderNumber) return;
                _orderNumber = value;
                RaisePropertyChanged(nameof(OrderNumber));
            }
        }

        private string _firmwareVersion;
        public string FirmwareVersion
        {
            get { return _firmwareVersion; }
            set
            {
                if (value == _firmwareVersion) return;
                _firmwareVersion = value;
                RaisePropertyChanged(nameof(FirmwareVersion));
            }
        }

        private int _dataObjectsCount;
        public int DataObjectsCount
        {
            get { return _dataObjectsCount; }
            set
            {
                if (value == _dataObjectsCount) return;
                _dataObjectsCount = value;
                RaisePropertyChanged(nameof(DataObjectsCount));
            }
        }

        private int _dataPointsCount;
        public int DataPointsCount
        {
            get { return _dataPointsCount; }
            set
            {
                if (value == _dataPointsCount) return;
                _dataPointsCount = value;
                RaisePropertyChanged(nameof(DataPointsCount));
            }
        }

        /// <summary>
        /// Filled by UpdateVisiblePointsCount; counts each point in the range once per distinct
        /// data object shown in charts.
        /// </summary>
        private int _visibleDataPointsCount;
        public int VisibleDataPointsCount
        {
            get { return _visibleDataPointsCount; }
            set
            {
                if (value == _visibleDataPointsCount) return;
                _visibleDataPointsCount = value;
                RaisePropertyChanged(nameof(VisibleDataPointsCount));
            }
        }

        private Version _version;
        public Version Version
        {
            get { return _version; }
            set
            {
                if (value == _version) return;
                _version = value;
                RaisePropertyChanged(nameof(Version));
            }
        }

        public ChartBusyViewModel ChartBusyViewModel { get; }

        public ObservableCollectionEx<Marker> Markers { get; }

        /// <summary>
        /// Source of Marker.Counter; it only goes up.
        /// </summary>
        private int _markerCount;

        private Marker _marker1;

        /// <summary>
        /// Selections picked from OrderedMarkers1 and OrderedMarkers2; RefreshOrderedMarkers writes
        /// them back after each re-sort.
        /// </summary>
        public Marker Marker1
        {
            get { return _marker1; }
            set
            {
                if (value == _marker1) return;
                _marker1 = value;
                RaisePropertyChanged(nameof(Marker1));
            }
        }

        private Marker _marker2;

        public Marker Marker2
        {
            get { return _marker2; }
            set
            {
                if (value == _marker2) return;
                _marker2 = value;
                RaisePropertyChanged(nameof(Marker2));
            }
        }

        public ObservableCollectionEx<Marker> OrderedMarkers1 { get; }
        public ObservableCollectionEx<Marker> OrderedMarkers2 { get; }

        /// <summary>
        /// Clears the import, series and charts through ResetImport, blanks the recording info, and
        /// unhooks the handlers attached in the constructor before the base disposes.
        /// </summary>
        protected override void OnDispose()
        {
            ResetImport();

            Version = null;
            DataObjectsCount = default(int);
            DataPointsCount = default(int);
            LtrOrderNumber = string.Empty;
            LtrSerialNumber = string.Empty;

            LocalizationService.Instance.LanguageChanged -= TextProviderOnLangIdChanged;
            _series.CollectionChanged -= SeriesOnCollectionChanged;
            Markers.CollectionChanged -= MarkersOnCollectionChanged;

            base.OnDispose();
        }

        /// <summary>
        /// Works on a copy, because RemoveMarker changes Markers.
        /// </summary>
        public void ClearMarker()
        {
            var markersToRemove = Markers.ToList();
            foreach (var marker in markersToRemove)
            {
                RemoveMarker(marker);
            }
        }

        /// <summary>
        /// Creates a numbered marker at the given time and adds a line annotation for it to every
        /// existing chart before adding it to Markers. The add then subscribes to its position
        /// changes and re-sorts the ordered lists.
        /// </summary>
        public void AddMarker(DateTime timeStamp)
        {
            _markerCount++;
            var marker = new Marker { X = timeStamp, Counter = _markerCount };

            foreach (var chart in _chartElementUserControls.ToList())
            {
                var annotation = new CustomVerticalLineAnnotation(marker);
                chart.ViewModel.Annotations.Add(annotation);
            }
            Markers.Add(marker);
        }

        /// <summary>
        /// Ignores markers not in the list. For each chart, the annotation tied to this marker is
        /// disposed and removed, and then the marker is removed, which unsubscribes it and
        /// re-sorts.
        /// </summary>
        private void RemoveMarker(Marker marker)
        {
            if (Markers.Contains(marker))
            {
                foreach (var chart in _chartElementUserControls.ToList())
                {
                    var annotation = chart.ViewModel.Annotations.SingleOrDefault(s => s is CustomVerticalLineAnnotation customVerticalLineAnnotation && customVerticalLineAnnotation.Marker == marker);
                    if (annotation != null)
                    {
                        (annotation as CustomVerticalLineAnnotation)?.Dispose();
                        chart.ViewModel.Annotations.Remove(annotation);
                    }
                }
                Markers.Remove(marker);
            }
        }

        /// <summary>
        /// Virtual so derived classes can add to or replace how the range change is announced.
        /// </summary>
        protected virtual void InvokeVisibleRangeChanged()
        {
            VisibleRangeChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
