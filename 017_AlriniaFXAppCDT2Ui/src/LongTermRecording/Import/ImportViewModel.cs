/*
 * Drives a wizard that imports long-term recording files from a chosen folder and turns them into
 * chart series. Picking a folder clears the file list and loads it on a background task, marking
 * each file starting with "DIAGD" as selected and checking for a matching DiagCfg config file.
 * Moving past the folder page runs four steps on a worker thread: read the config, read the
 * selected data files in parallel, group their points into one series per config action, then
 * build one chart series wrapper per group. Each step updates its own counters, and their setters
 * recompute percentage and "current of total" strings for binding. A CancellationTokenSource
 * shared by all steps is cancelled by the cancel command or by closing the window while an import
 * runs.
 */
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using SciChart.Core.Extensions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Core;


namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    /// <summary>
    /// View model for the import wizard. It depends on an external View being set before Import or
    /// LoadFileList show message boxes or hook window closing.
    /// </summary>
    public class ImportViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Notification text sent through the MvvmLight Messenger by GoToFolderSelectionPage.
        /// </summary>
        public const string SelectFolderSelectionMessage = "SelectFolderSelectionMessage";

        private readonly DataDefinitionServiceRenlanix _dataDefinitionService;
        private readonly CDT2Settings _settings;
        /// <summary>
        /// Dispatcher of the thread that constructed the view model. LoadFileList uses it to show
        /// its error box from inside the background task.
        /// </summary>
        private readonly Dispatcher _dispatcher;

        /// <summary>
        /// Files offered for import. Both the collection and each item's PropertyChanged feed
        /// UpdateAnyFilesForImportSelected.
        /// </summary>
        private readonly ObservableCollectionEx<FileInfoWrapper> _dataFiles;
        /// <summary>
        /// Created fresh by NextPage for each import run. CancelImport and ViewOnClosing cancel it,
        /// and every import step checks its token.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private List<SeriesWrapper> _result;
        private FileInfo _configFile;
        /// <summary>
        /// Null means not checked yet for the current folder; true or false is set by LoadFileList
        /// after scanning.
        /// </summary>
        private bool? _configFileExists;
        private bool? _dataFilesFound;
        private string _selectedPath;
        private WizardPage _currentPage;
        /// <summary>
        /// Null after a folder change until the list is reloaded, then true when at least one
        /// listed file is selected.
        /// </summary>
        private bool? _anyFilesForImportSelected;

        /// <summary>
        /// Sum of items over all read data files. It stays null until the read step finishes.
        /// </summary>
        private int? _totalPointsCount;
        private bool _importCompleted;
        private bool _importCanceled;
        private double _importProgress;
        private string _importProgressString;
        private int _totalImportCount;
        private int _currentImportCount;
        private string _currentImportCountString;

        private double _sortProgress;
        private string _sortProgressString;
        private int? _totalSortCount;
        private int _currentSortCount;
        private string _currentSortCountString;

        private double _dataSeriesBuildProgress;
        private string _dataSeriesBuildProgressString;
        private int? _totalDataSeriesBuildCount;
        private int _currentDataSeriesBuildCount;
        private string _currentDataSeriesBuildCountString;

        private string _serialNumber;
        private string _orderNumber;
        private Version _version;

        /// <summary>
        /// Picks the file extension LoadFileList looks for: ".ltr" when true, ".bin" when false.
        /// Changing it reloads the current folder.
        /// </summary>
        private bool _includeMailCompatibleFiles;

        public RelayCommand SelectFolderCommand { get; }
        public RelayCommand CancelImportCommand { get; }
        public RelayCommand SelectAllFilesCommand { get; }
        public RelayCommand SelectNoFilesCommand { get; }
        public RelayCommand<CancelRoutedEventArgs> NextPageCommand { get; }

        /// <summary>
        /// Captures the current dispatcher first, so the constructor must run on the UI thread that
        /// later shows error boxes.
        /// </summary>
        public ImportViewModel(DataDefinitionServiceRenlanix dataDefinitionService, CDT2Settings settings)
        {
            _dispatcher = Dispatcher.CurrentDispatcher;

            _dataDefinitionService = dataDefinitionService;
            _settings = settings;
            SelectFolderCommand = new RelayCommand(SelectFolder);
            NextPageCommand = new RelayCommand<CancelRoutedEventArgs>(NextPage);
            CancelImportCommand = new RelayCommand(CancelImport);

            SelectAllFilesCommand = new RelayCommand(SelectAllFiles);
            SelectNoFilesCommand = new RelayCommand(SelectNoFiles);

            _dataFiles = new ObservableCollectionEx<FileInfoWrapper>();
            // Any add, remove or clear on the file list recomputes AnyFilesForImportSelected.
            _dataFiles.CollectionChanged += DataFilesOnCollectionChanged;
        }

        private void SelectNoFiles()
        {
            DataFiles.ForEachDo(s => s.IsSelected = false);
        }

        private void SelectAllFiles()
        {
            DataFiles.ForEachDo(s => s.IsSelected = true);
        }

        /// <summary>
        /// Asks any registered Messenger recipient to switch to the folder-selection page. The view
        /// model itself does not change CurrentPage here.
        /// </summary>
        public void GoToFolderSelectionPage()
        {
            Messenger.Default.Send(new NotificationMessage(this, SelectFolderSelectionMessage));
        }

        /// <summary>
        /// Signals the shared token and flags the run as cancelled. The flag is what lets Import's
        /// catch block tell a user cancel from a real error.
        /// </summary>
        private void CancelImport()
        {
            _cancellationTokenSource.Cancel();
            ImportCanceled = true;
        }

        /// <summary>
        /// Acts on the page being left, identified by its Name. Leaving "IntroPage" applies and
        /// loads the current SelectedPath; leaving "SelectFolderPage" starts the import. Any other
        /// page does nothing.
        /// </summary>
        private void NextPage(CancelRoutedEventArgs e)
        {
            if (CurrentPage == null)
            {
                return;
            }

            if (CurrentPage.Name == "IntroPage")
            {
                ApplySelectedFolder(SelectedPath);
                LoadFileList(SelectedPath);
            }
            else if (CurrentPage.Name == "SelectFolderPage")
            {
                // A new token source per run, because a cancelled source cannot be reset and would
                // cancel the next run at once.
                _cancellationTokenSource = new CancellationTokenSource();

                ImportCanceled = false;
                ImportCompleted = false;
                IsBusy = true;
                Import();
            }
        }

        /// <summary>
        /// Runs as async void from NextPage, so every failure must be caught here. It resets all
        /// progress state, copies the selected files, runs the pipeline on the thread pool, then
        /// sets ImportCompleted or reports the error. IsBusy is cleared in both cases.
        /// </summary>
        private async void Import()
        {
            // Closing the window during the run calls ViewOnClosing, which cancels the token. The
            // handler is removed again at the end of this method.
            View.Closing += ViewOnClosing;

            // Totals are set to null, so the sort and build progress setters report 0 until the
            // worker sets real totals.
            ImportProgress = 0;
            SortProgress = 0;
            DataSeriesBuildProgress = 0;

            TotalPointsCount = null;
            TotalSortCount = null;
            TotalDataSeriesBuildCount = null;

            CurrentImportCount = 0;
            CurrentSortCount = 0;
            CurrentDataSeriesBuildCount = 0;

            // A snapshot of the selection, so ticking boxes during the run does not change what is
            // imported. TotalImportCount then drives the first progress bar.
            var dataFilesToImport = DataFiles.Where(s => s.IsSelected).ToList();

            TotalImportCount = dataFilesToImport.Count;

            try
            {
                // Everything below runs on a pool thread and sets bound properties from there. The
                // token is also passed to Task.Run, so a source cancelled before the task starts
                // means the body never runs.
                await Task.Run(() =>
                {
                    // Throws when no config file was found for the folder, which ends the run
                    // through the catch block below.
                    var config = ImportConfigFile();

                    // 1 Read ConfigFile
                    TotalSortCount = config.Actions.Length;
                    // One series is built per config action, so the sort and build steps share the
                    // same total.
                    TotalDataSeriesBuildCount = TotalSortCount;

                    // 2 Read Files
                    var ltrDataFiles = ImportDataFiles(dataFilesToImport, _dataDefinitionService, _cancellationTokenSource.Token);
                    // Read step. It throws if the files carry different serial numbers or a file
                    // name's index part is not numeric.
                    TotalPointsCount = ltrDataFiles.Sum(s => s.Items.Count());

                    // 3 Sort Files ( Group Data )
                    var ltrDataSeries = GroupData(config, ltrDataFiles, _dataDefinitionService, _cancellationTokenSource.Token);

                    // 4 build SciChart DataSeries
                    Result = BuildSciChartDataSeries(ltrDataSeries, _cancellationTokenSource.Token);
                }, _cancellationTokenSource.Token);

                // Only reached when all four steps finished without throwing.
                ImportCompleted = true;
            }
            catch (Exception e)
            {
                // A failure that was not a user cancel also cancels the token, so parallel work
                // still running in other steps stops.
                if (!ImportCanceled)
                {
                    CancelImport();
                }

                // A cancel inside the Parallel.ForEach loops of the read and grouping steps
                // reaches here as an AggregateException wrapping an OperationCanceledException.
                // That case is silent and leaves Result as it was.
                if (e is AggregateException ae && ae.InnerException is OperationCanceledException ae2)
                {
                    // Canceled
                }
                else
                {
                    // The inner exception's message is preferred, so a failure wrapped in an
                    // AggregateException shows the message of its first inner exception.
                    var message = e.Message;
                    if (e.InnerException != null)
                    {
                        message = e.InnerException.Message;
                    }

                    MessageBoxEx.ShowError(View, message);
                    // Clears any earlier result so a failed run does not leave stale series bound
                    // to the chart.
                    Result = null;
                }
            }

            IsBusy = false;

            // Unhooked here because ViewOnClosing only unhooks itself when the window actually
            // closes.
            View.Closing -= ViewOnClosing;
        }

        /// <summary>
        /// Output of the last successful import, sorted by data object type and then id. It is null
        /// after a failed run. Only set on change, so assigning the same list instance again raises
        /// no notification.
        /// </summary>
        public List<SeriesWrapper> Result
        {
            get { return _result; }
            private set
            {
                if (Equals(value, _result))
                {
                    return;
                }

                _result = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Finds the overall time range of all points and stores it in MinDate and MaxDate. Then it
        /// walks the series in type/id order and builds each with a wrapper factory chosen by its
        /// plot type, giving every factory the latest timestamp and the product type.
        /// </summary>
        private List<SeriesWrapper> BuildSciChartDataSeries(ConcurrentBag<LtrDataSeries> ltrDataSeries, CancellationToken token)
        {
            var series = new ConcurrentBag<SeriesWrapper>();
            // Palette index 0 is never used: the counter starts at 1 and wraps back to 1 past the
            // last index. With 5 colors the series get indices 1, 2, 3, 4, 1, 2 and so on.
            var colors = ColorHelper.GetColorPalette();
            int colorCounter = 1;

            // Enumerable.Min and Max throw on an empty sequence, so a run whose grouped series
            // hold no points at all fails here with an error message.
            var minDate = ltrDataSeries.SelectMany(s => s.Points).Min(s => s.Timestamp);
            var maxDate = ltrDataSeries.SelectMany(s => s.Points).Max(s => s.Timestamp);

            MinDate = minDate;
            MaxDate = maxDate;

            var currentCount = 0;
            CurrentDataSeriesBuildCount = currentCount;
            // Colors are handed out in this sorted order, so a given config gets the same colors
            // each time.
            foreach (var dataSerie in ltrDataSeries.OrderBy(s => s.Type).ThenBy(s => s.Id))
            {
                token.ThrowIfCancellationRequested();

                // Wraps before use, so colorCounter always indexes inside the palette.
                if (colorCounter > colors.Count - 1)
                {
                    colorCounter = 1;
                }

                SeriesWrapper series2;
                // Each plot type has its own factory, and all four get the same arguments.
                switch (dataSerie.PlotType)
                {
                    case PlotType.Numerical:
                        series2 = DoubleSeriesWrapperFactory.Create(dataSerie, colors[colorCounter], maxDate,
                            _dataDefinitionService.ProductVariant.ProductType);
                        break;
                    case PlotType.Boolean:
                        series2 = BooleanSeriesWrapperFactory.Create(dataSerie, colors[colorCounter], maxDate,
                            _dataDefinitionService.ProductVariant.ProductType);
                        break;
                    case PlotType.Enumeration:
                        series2 = EnumSeriesWrapperFactory.Create(dataSerie, colors[colorCounter], maxDate,
                            _dataDefinitionService.ProductVariant.ProductType);
                        break;
                    case PlotType.ConstantLine:
                        series2 = ConstantSeriesWrapperFactory.Create(dataSerie, colors[colorCounter], maxDate,
                            _dataDefinitionService.ProductVariant.ProductType);
                        break;
                    default:
                        // A plot type outside the four handled values aborts the whole build and
                        // surfaces as an error message in Import.
                        throw new ArgumentOutOfRangeException();
                }

                series.Add(series2);

                colorCounter++;

                currentCount++;
                CurrentDataSeriesBuildCount = currentCount;
            }

            // The bag does not keep insertion order, so the result is sorted by type and id again
            // before it is returned.
            return new List<SeriesWrapper>(series.OrderBy(s => s.DataSeries.Type).ThenBy(s => s.DataSeries.Id));
        }

        /// <summary>
        /// Runs only while an import is in progress, because Import adds and removes this handler
        /// around the run. So the token source it cancels has already been created.
        /// </summary>
        void ViewOnClosing(object sender, CancelEventArgs cancelEventArgs)
        {
            foreach (var file in DataFiles)
            {
                file.PropertyChanged -= WrapperOnPropertyChanged;
            }
            // Detaching these handlers lets the closed window's wrappers and collection stop
            // calling back into this view model.
            _dataFiles.CollectionChanged -= DataFilesOnCollectionChanged;

            View.Closing -= ViewOnClosing;

            // Cancels the running import. Import's catch block then sees ImportCanceled already
            // set.
            CancelImport();
        }

        /// <summary>
        /// Makes one empty series per config action, resolving its data object by type and id. It
        /// then fills the series in parallel, one series per parallel body, from every data file.
        /// </summary>
        private ConcurrentBag<LtrDataSeries> GroupData(LtrConfigFile configFile, ConcurrentBag<LtrDataFile> dataFiles,
            DataDefinitionServiceRenlanix dataDefinitionService, CancellationToken token)
        {
            var series = new ConcurrentBag<LtrDataSeries>();

            foreach (var action in configFile.Actions)
            {
                // The config stores the object type as a raw value, which is cast to the
                // DataDefinition DataObjectType before building the lookup identifier.
                var identifier = DataObjectHelper.GetIdentifier((DataObjectType)action.DoType, action.DoId);
                var dataObject = _dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(identifier);
                if (dataObject != null)
                {
                    var dataserie = new LtrDataSeries(dataObject, action, dataDefinitionService);
                    series.Add(dataserie);
                }
                else
                {
                    // One unknown object stops the whole import, because the loaded definitions do
                    // not match the recording.
                    throw new InvalidOperationException($"DataObject not found in definitions: {identifier}. Wrong definitions loaded.");
                }
            }

            var currentSortCount = 0;
            CurrentSortCount = currentSortCount;
            // Each body writes only to its own series, so appending to that series' Points needs
            // no lock. The progress counter is shared, so it is updated with Interlocked.
            Parallel.ForEach(series, dataserie =>
            {
                token.ThrowIfCancellationRequested();

                foreach (var dataFile in dataFiles)
                {
                    // Scans every item of every file once per series, so the cost grows with
                    // series count times total items.
                    var items = dataFile.Items.Where(s => s.Id == dataserie.Id && s.Type == dataserie.Type);
                    List<LtrDataPoint> points = new List<LtrDataPoint>();

                    foreach (var item in items)
                    {
                        token.ThrowIfCancellationRequested();
                        var point = new LtrDataPoint()
                        {
                            Data = item.Data,
                            Status = item.Status,
                            Timestamp = item.Timestamp
                        };

                        points.Add(point);
                    }

                    // Points are sorted by timestamp within each file and then appended file by
                    // file.
                    dataserie.Points.AddRange(points.OrderBy(s => s.Timestamp));
                }

                // Interlocked keeps the count exact across threads. The value then read back into
                // CurrentSortCount may run ahead by other threads' increments, which only affects
                // the progress display.
                Interlocked.Increment(ref currentSortCount);
                CurrentSortCount = currentSortCount;
            });

            // Copied into a new bag, which is what the build step takes as input.
            return new ConcurrentBag<LtrDataSeries>(series);
        }

        /// <summary>
        /// Reads each selected file on its own parallel body, names it and parses its index from
        /// the file name. It then checks that every file has the same serial number and copies
        /// serial, order number and version from the first one.
        /// </summary>
        private ConcurrentBag<LtrDataFile> ImportDataFiles(IEnumerable<FileInfoWrapper> dataFiles,
            DataDefinitionServiceRenlanix definitionService, CancellationToken cancellationToken)
        {
            ConcurrentBag<LtrDataFile> ltrDataFiles = new ConcurrentBag<LtrDataFile>();

            var importCount = 0;
            CurrentImportCount = importCount;
            // No ParallelOptions carry the token, so cancellation comes only from the
            // ThrowIfCancellationRequested calls. Parallel.ForEach surfaces it wrapped in an
            // AggregateException.
            Parallel.ForEach(dataFiles, dataFile =>
            {
                cancellationToken.ThrowIfCancellationRequested();

                // A new reader per file, so no reader instance is shared between parallel bodies.
                var importer = new LtrDataFileReader();
                var ltrFile = importer.Read(dataFile.FileInfo.FullName, definitionService, cancellationToken);
                ltrFile.Name = dataFile.FileInfo.Name;

                var nameWithoutExtension = Path.GetFileNameWithoutExtension(dataFile.FileInfo.Name);
                // The index is up to three characters after the five-character "DIAGD" prefix,
                // with leading zeros stripped. "DIAGD012" gives "012", then "12", then 12.
                // "DIAGD000" gives "", which PadLeft turns into "0", so 0. Non-digit characters
                // make Convert.ToInt32 throw a FormatException.
                ltrFile.Index = Convert.ToInt32(nameWithoutExtension.Substring(5, Math.Min(3, nameWithoutExtension.Length - 5))
                    .TrimStart('0').PadLeft(1, '0'));

                ltrDataFiles.Add(ltrFile);

                Interlocked.Increment(ref importCount);
                CurrentImportCount = importCount;
            });

            // The import is accepted only when at least one file was read and exactly one distinct
            // serial number appears.
            if (ltrDataFiles.Any() && ltrDataFiles.Select(s => s.SerialNumber).Distinct().Count() == 1)
            {
                SerialNumber = ltrDataFiles.First().SerialNumber;
                OrderNumber = ltrDataFiles.First().OrderNumber;
                Version = ltrDataFiles.First().Version;
            }
            else
            {
                // Also thrown when the bag is empty, so the same message covers the case where no
                // file was read.
                throw new InvalidOperationException("Data files with different serial numbers detected.");
            }

            // Files are ordered by descending index before they are copied into a new bag.
            return new ConcurrentBag<LtrDataFile>(ltrDataFiles.OrderByDescending(s => s.Index));
        }

        /// <summary>
        /// Uses the ConfigFile found by LoadFileList and checks that it still exists on disk at
        /// import time.
        /// </summary>
        private LtrConfigFile ImportConfigFile()
        {
            if (ConfigFile != null && File.Exists(ConfigFile.FullName))
            {
                return LtrConfigFileReader.Read(ConfigFile.FullName);
            }
            else
            {
                throw new InvalidOperationException("LongTermRecording ConfigFile not found");
            }
        }

        /// <summary>
        /// Starts the folder browser at the saved default directory. When the user cancels the
        /// dialog, nothing changes.
        /// </summary>
        private void SelectFolder()
        {
            var folder = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            // The folder is passed by ref and holds the chosen path after the dialog returns true.
            var result = FolderBrowserEx.ShowDialog(ref folder, SoftwareTexts.T_LangzeitaufzeichnungNeu_SelectTheBaseDirectoryOf_4067, null);
            if (!result)
            {
                return;
            }

            // Only when remembering the last folder is enabled: settings are reloaded, updated and
            // saved in that order.
            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.Reload();
                _settings.UserSettings.LongTermRecordingDefaultDirectory = folder;
                _settings.Save();
            }

            ApplySelectedFolder(folder);
            LoadFileList(folder);
        }

        /// <summary>
        /// Resets the page to an empty, not-yet-checked state for a new path. LoadFileList must
        /// follow to fill it again.
        /// </summary>
        public void ApplySelectedFolder(string path)
        {
            // Null marks both flags as unknown until LoadFileList sets them.
            AnyFilesForImportSelected = null;
            ConfigFileExists = null;
            foreach (var file in DataFiles)
            {
                // Handlers are removed before Clear, so the removed wrappers no longer call back
                // into this view model.
                file.PropertyChanged -= WrapperOnPropertyChanged;
            }
            DataFiles.Clear();

            SelectedPath = path;
        }

        /// <summary>
        /// Runs as async void. It scans the folder on a background task, adds the found files to
        /// DataFiles on the calling thread afterwards, and shows a warning when the config or data
        /// files are missing.
        /// </summary>
        public async void LoadFileList(string path)
        {
            IsBusy = true;
            List<FileInfoWrapper> fileList = new List<FileInfoWrapper>();
            // fileList is filled only inside the task and read only after the await, so the worker
            // and the UI thread never touch it at the same time.
            await Task.Run(() =>
            {
                DirectoryInfo dir = new DirectoryInfo(path);

                string datPattern;
                string diagConfigFilename;
                // The config file name follows the same extension as the data files, so a folder
                // is read either fully as ".ltr" or fully as ".bin".
                if (IncludeMailCompatibleFiles)
                {
                    datPattern = "*.ltr";
                    diagConfigFilename = "DiagCfg.ltr";
                }
                else
                {
                    datPattern = "*.bin";
                    diagConfigFilename = "DiagCfg.bin";
                }

                try
                {
                    // Only the top directory is scanned, and the config file is matched by the
                    // pattern as well, but the "DIAGD" filter below leaves it out.
                    var filesInfo = dir.GetFiles(datPattern, SearchOption.TopDirectoryOnly);

                    //config-file
                    string configFilePath = Path.Combine(path, diagConfigFilename);
                    // Set from the background thread. A missing config leaves ConfigFile null,
                    // which ImportConfigFile later reports as an error.
                    ConfigFile = File.Exists(configFilePath) ? new FileInfo(configFilePath) : null;
                    ConfigFileExists = ConfigFile != null;

                    //data-files
                    var dataFilesFoundLocale = false;
                    // Only files whose names start with "DIAGD" count as data files.
                    // ImportDataFiles relies on this five-character prefix when it parses the
                    // index.
                    var datFilesFound = filesInfo.Where(x => x.Name.StartsWith("DIAGD")).ToList();
                    if (datFilesFound.Any())
                    {
                        dataFilesFoundLocale = true;
                        foreach (FileInfo currentFileInfo in datFilesFound)
                        {
                            var fileWrapper = new FileInfoWrapper()
                            {
                                FileInfo = currentFileInfo,
                                IsSelected = true,
                                FileSize = FileHelper.GetFileSizeString(currentFileInfo.Length)
                            };
                            // Each wrapper is hooked before it enters the list, so changing its
                            // selection keeps AnyFilesForImportSelected up to date.
                            fileWrapper.PropertyChanged += WrapperOnPropertyChanged;
                            fileList.Add(fileWrapper);
                        }
                    }

                    DataFilesFound = dataFilesFoundLocale;
                }
                catch (Exception ex)
                {
                    // The error box is shown through the dispatcher because this code runs on a
                    // pool thread.
                    _dispatcher.Invoke(() =>
                    {
                        MessageBoxEx.ShowError(ex);
                    });
                }
            });

            // When the scan threw, the flags may still be null, and that case also shows the "no
            // compatible files" message after the exception message.
            if (!ConfigFileExists.HasValue || !ConfigFileExists.Value || !DataFilesFound.HasValue ||
                !DataFilesFound.Value)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_LongTermRecording_NoCompatibleLtrFilesFound);
            }

            // Files are listed in name order, whatever order the directory scan returned them in.
            DataFiles.AddRange(
                fileList
                    .OrderBy(s => s.FileInfo.Name)
                    .ToList());

            // Called explicitly as well, so the flag is right after loading even if the collection
            // sends no change notification.
            UpdateAnyFilesForImportSelected();

            IsBusy = false;
        }

        /// <summary>
        /// Reacts only to IsSelected changes, so other wrapper property changes do not recompute
        /// the flag.
        /// </summary>
        private void WrapperOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var fileInfoWrapper = sender as FileInfoWrapper;
            if (e.PropertyName == PropertyNameHelper.GetPropertyName(fileInfoWrapper,
                s => s.IsSelected))
            {
                UpdateAnyFilesForImportSelected();
            }
        }

        private void DataFilesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            UpdateAnyFilesForImportSelected();
        }

        /// <summary>
        /// True when at least one listed file is selected, false for an empty list or when nothing
        /// is ticked.
        /// </summary>
        private void UpdateAnyFilesForImportSelected()
        {
            AnyFilesForImportSelected = DataFiles.Any(s => s.IsSelected);
        }

        public ObservableCollectionEx<FileInfoWrapper> DataFiles
        {
            get { return _dataFiles; }
        }

        public FileInfo ConfigFile
        {
            get { return _configFile; }
            set
            {
                if (Equals(value, _configFile))
                {
                    return;
                }

                _configFile = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Tri-state: null until checked, then whether the config file for the current extension
        /// exists in the folder.
        /// </summary>
        public bool? ConfigFileExists
        {
            get { return _configFileExists; }
            set
            {
                if (value == _configFileExists)
                {
                    return;
                }

                _configFileExists = value;
                RaisePropertyChanged();
            }
        }

        public bool? DataFilesFound
        {
            get { return _dataFilesFound; }
            set
            {
                if (value == _dataFilesFound)
                {
                    return;
                }

                _dataFilesFound = value;
                RaisePropertyChanged();
            }
        }

        public string SelectedPath
        {
            get { return _selectedPath; }
            set
            {
                if (value == _selectedPath)
                {
                    return;
                }

                _selectedPath = value;
                RaisePropertyChanged();
            }
        }

        public WizardPage CurrentPage
        {
            get { return _currentPage; }
            set
            {
                if (Equals(value, _currentPage))
                {
                    return;
                }

                _currentPage = value;
                RaisePropertyChanged();
            }
        }

        public bool? AnyFilesForImportSelected
        {
            get { return _anyFilesForImportSelected; }
            set
            {
                if (value == _anyFilesForImportSelected)
                {
                    return;
                }

                _anyFilesForImportSelected = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Earliest and latest point timestamps of the last build. They are set without change
        /// notification.
        /// </summary>
        public DateTime MinDate { get; private set; }
        public DateTime MaxDate { get; private set; }

        public int? TotalPointsCount
        {
            get { return _totalPointsCount; }
            set
            {
                if (value == _totalPointsCount)
                {
                    return;
                }

                _totalPointsCount = value;
                RaisePropertyChanged();
            }
        }

        public bool ImportCompleted
        {
            get { return _importCompleted; }
            set
            {
                if (value == _importCompleted)
                {
                    return;
                }

                _importCompleted = value;
                RaisePropertyChanged();
            }
        }

        public bool ImportCanceled
        {
            get { return _importCanceled; }
            set
            {
                if (value == _importCanceled)
                {
                    return;
                }

                _importCanceled = value;
                RaisePropertyChanged();
            }
        }

        public double ImportProgress
        {
            get { return _importProgress; }
            set
            {
                // Changes under 0.001 are ignored, so tiny progress steps raise no notification.
                if (Math.Abs(value - _importProgress) < 0.001)
                {
                    return;
                }

                _importProgress = value;
                RaisePropertyChanged();
            }
        }

        public string ImportProgressString
        {
            get { return _importProgressString; }
            set
            {
                if (value == _importProgressString)
                {
                    return;
                }

                _importProgressString = value;
                RaisePropertyChanged();
            }
        }

        public int TotalImportCount
        {
            get { return _totalImportCount; }
            set
            {
                if (value == _totalImportCount)
                {
                    return;
                }

                _totalImportCount = value;
                RaisePropertyChanged();
                // Changing either the total or the current count recomputes the percentage and the
                // label text.
                UpdateImportProgress();
            }
        }

        public int CurrentImportCount
        {
            get { return _currentImportCount; }
            set
            {
                if (value == _currentImportCount)
                {
                    return;
                }

                _currentImportCount = value;
                RaisePropertyChanged();
                UpdateImportProgress();
            }
        }

        public string CurrentImportCountString
        {
            get { return _currentImportCountString; }
            set
            {
                if (value == _currentImportCountString)
                {
                    return;
                }

                _currentImportCountString = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Turns the import counters into a percentage rounded to one decimal and a localized
        /// "current of total" label. For 3 of 8 files the percentage is 37.5 and the string reads
        /// "37.5 %".
        /// </summary>
        private void UpdateImportProgress()
        {
            // A total of zero gives 0 instead of dividing, which covers the reset state before any
            // files are counted.
            ImportProgress = TotalImportCount > 0 ? Math.Round((CurrentImportCount * 100.0) / TotalImportCount, 1) : 0;
            ImportProgressString = $"{Math.Round(ImportProgress, 1):F1} %";

            // Fills the $CURRENTCOUNT$ and $TOTALCOUNT$ placeholders of the localized template.
            var currentImportCountString = SoftwareTexts.T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4080.Replace("$CURRENTCOUNT$", CurrentImportCount.ToString())
                .Replace("$TOTALCOUNT$", TotalImportCount.ToString());
            CurrentImportCountString = currentImportCountString;
        }

        public double SortProgress
        {
            get { return _sortProgress; }
            set
            {
                if (Math.Abs(value - _sortProgress) < 0.001)
                {
                    return;
                }

                _sortProgress = value;
                RaisePropertyChanged();
            }
        }

        public string SortProgressString
        {
            get { return _sortProgressString; }
            set
            {
                if (value == _sortProgressString)
                {
                    return;
                }

                _sortProgressString = value;
                RaisePropertyChanged();
            }
        }

        public int? TotalSortCount
        {
            get { return _totalSortCount; }
            set
            {
                if (value == _totalSortCount)
                {
                    return;
                }

                _totalSortCount = value;
                RaisePropertyChanged();
                UpdateSortProgress();
            }
        }

        public int CurrentSortCount
        {
            get { return _currentSortCount; }
            set
            {
                if (value == _currentSortCount)
                {
                    return;
                }

                _currentSortCount = value;
                RaisePropertyChanged();
                UpdateSortProgress();
            }
        }

        public string CurrentSortCountString
        {
            get { return _currentSortCountString; }
            set
            {
                if (value == _currentSortCountString)
                {
                    return;
                }

                _currentSortCountString = value;
                RaisePropertyChanged();
            }
        }

        private void UpdateSortProgress()
        {
            // Here the guard is HasValue rather than a positive total, so progress stays 0 while
            // the total is still null from the reset.
            SortProgress = TotalSortCount.HasValue ? Math.Round((CurrentSortCount * 100.0) / TotalSortCount.Value, 1) : 0;
            SortProgressString = $"{Math.Round(SortProgress, 1):F1} %";

            // A null total is written as an empty string in the label.
            var currentSortCountString = SoftwareTexts.T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4081.Replace("$CURRENTCOUNT$", CurrentSortCount.ToString())
                .Replace("$TOTALCOUNT$", TotalSortCount.ToString());
            CurrentSortCountString = currentSortCountString;
        }

        public double DataSeriesBuildProgress
        {
            get { return _dataSeriesBuildProgress; }
            set
            {
                if (Math.Abs(value - _dataSeriesBuildProgress) < 0.001)
                {
                    return;
                }

                _dataSeriesBuildProgress = value;
                RaisePropertyChanged();
            }
        }

        public string DataSeriesBuildProgressString
        {
            get { return _dataSeriesBuildProgressString; }
            set
            {
                if (value == _dataSeriesBuildProgressString)
                {
                    return;
                }

                _dataSeriesBuildProgressString = value;
                RaisePropertyChanged();
            }
        }

        public int? TotalDataSeriesBuildCount
        {
            get { return _totalDataSeriesBuildCount; }
            set
            {
                if (value == _totalDataSeriesBuildCount)
                {
                    return;
                }

                _totalDataSeriesBuildCount = value;
                RaisePropertyChanged();
                UpdateDataSeriesBuildProgress();
            }
        }

        public int CurrentDataSeriesBuildCount
        {
            get { return _currentDataSeriesBuildCount; }
            set
            {
                if (value == _currentDataSeriesBuildCount)
                {
                    return;
                }

                _currentDataSeriesBuildCount = value;
                RaisePropertyChanged();
                UpdateDataSeriesBuildProgress();
            }
        }

        private void UpdateDataSeriesBuildProgress()
        {
            // Same formula as the sort progress. The total is taken from TotalSortCount in Import,
            // so both bars share the same denominator.
            DataSeriesBuildProgress = TotalDataSeriesBuildCount.HasValue ? Math.Round((CurrentDataSeriesBuildCount * 100.0) / TotalDataSeriesBuildCount.Value, 1) : 0;
            DataSeriesBuildProgressString = $"{Math.Round(DataSeriesBuildProgress, 1):F1} %";

            // Uses the same localized template as the sort label.
            var currentDataSeriesBuildCountString = SoftwareTexts.T_LangzeitaufzeichnungNeu_CURRENTCOUNTOfTOTALCOUNT_4081.Replace("$CURRENTCOUNT$", CurrentDataSeriesBuildCount.ToString())
                .Replace("$TOTALCOUNT$", TotalDataSeriesBuildCount.ToString());
            CurrentDataSeriesBuildCountString = currentDataSeriesBuildCountString;
        }

        public string CurrentDataSeriesBuildCountString
        {
            get { return _currentDataSeriesBuildCountString; }
            set
            {
                if (value == _currentDataSeriesBuildCountString)
                {
                    return;
                }

                _currentDataSeriesBuildCountString = value;
                RaisePropertyChanged();
            }
        }

        public string SerialNumber
        {
            get { return _serialNumber; }
            private set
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
            get { return _orderNumber; }
            private set
            {
                if (value == _orderNumber)
                {
                    return;
                }

                _orderNumber = value;
                RaisePropertyChanged();
            }
        }

        public Version Version
        {
            get { return _version; }
            private set
            {
                if (value == _version)
                {
                    return;
                }

                _version = value;
                RaisePropertyChanged();
            }
        }

        public bool IncludeMailCompatibleFiles
        {
            get { return _includeMailCompatibleFiles; }
            set
            {
                if (value == _includeMailCompatibleFiles)
                {
                    return;
                }

                _includeMailCompatibleFiles = value;
                RaisePropertyChanged();

                // Switching the file type reloads the current folder right away, so the list and
                // the config check always match the chosen extension.
                if (!string.IsNullOrEmpty(SelectedPath) && Directory.Exists(SelectedPath))
                {
                    ApplySelectedFolder(SelectedPath);
                    LoadFileList(SelectedPath);
                }
            }
        }
    }
}
