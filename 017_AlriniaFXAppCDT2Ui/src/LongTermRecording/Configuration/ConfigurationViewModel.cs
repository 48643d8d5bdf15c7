/*
 * Drives a wizard in which the user picks up to 16 data objects for long-term recording and then
 * writes configuration files into a chosen folder. The constructor loads the data objects, builds
 * the predefined catalogs and fills three filtered lists for process data, parameters and
 * channels. Every addition to the selection goes through AddToSelectedDataObjects, which sets the
 * Added flag and enforces the limit; choosing a catalog, importing a file or dropping an item all
 * feed into it. On the folder page, NextPage checks the folder, may clear it, and writes the files
 * on a worker thread. Finish can then mail an ASCII copy of the file and open the folder.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.Utils.FX.Logic.Email;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.DataTypeConverter;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.Common.Ui.Window.Base;
using GalaSoft.MvvmLight.CommandWpf;
using GongSolutions.Wpf.DragDrop;
using Xceed.Wpf.Toolkit;
using Xceed.Wpf.Toolkit.Core;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Configuration
{
    /// <summary>
    /// Implements the GongSolutions drag source and drop target interfaces, so list controls bound
    /// to this view model call StartDrag, DragOver and Drop here.
    /// </summary>
    [SuppressMessage("ReSharper", "ExplicitCallerInfoArgument")]
    public class ConfigurationViewModel : BaseWindowViewModel, IDragSource, IDropTarget
    {
        /// <summary>
        /// Holds one wrapper for every loaded data object. The available lists, the selection and
        /// the catalog lookup all hold these same instances, which is why Contains and
        /// ReferenceEquals can match objects across them.
        /// </summary>
        private readonly ObservableCollection<UiDataObject> _dataObjects;

        private readonly DataDefinitionServiceRenlanix _definitionService;
        private readonly PermissionService _permissionService;
        /// <summary>
        /// Supplies the default directory and is written back only when
        /// LongTermRecordingSaveRecentlySelectedDirectory is set.
        /// </summary>
        private readonly CDT2Settings _settings;

        /// <summary>
        /// AddToSelectedDataObjects enforces this limit. The selection-count check and the catalog
        /// factory also use it.
        /// </summary>
        public const int MaxLongTermRecordingDataObjectsCount = 16;

        private UiDataObject _selectedAvailableDataObject;
        private UiDataObject _selectedSelectedDataObject;
        private bool _showAllDataObjects;
        private ProcDataCatalog? _selectedCatalog;
        private WizardPage? _currentPage;
        /// <summary>
        /// True only when between 1 and MaxLongTermRecordingDataObjectsCount objects are selected.
        /// </summary>
        private bool _validDataObjectsSelectionCount;
        private int _selectedDataObjectsCount;
        private bool _isValidPathSelected;
        private string? _selectedPath;
        private bool _sendConfigFileAsMail;
        private bool _createProcessDataMonitorConfigFile;
        private bool _openConfigFileDirectory;

        /// <summary>
        /// The order of these steps matters. The catalogs and the available lists are built from
        /// _dataObjects, so LoadDataObjects must run first. The collection views wrap lists that
        /// are already filled, and UpdateViews needs those views to exist.
        /// </summary>
        public ConfigurationViewModel(DataDefinitionServiceRenlanix definitionService, PermissionService permissionService, CDT2Settings settings)
        {
            _definitionService = definitionService;
            _permissionService = permissionService;
            _settings = settings;

            _dataObjects = new ObservableCollection<UiDataObject>();

            AvailableProcDatas = new ObservableCollection<UiDataObject>();
            AvailableParameters = new ObservableCollection<UiDataObject>();
            AvailableChannels = new ObservableCollection<UiDataObject>();
            SelectedDataObjects = new ObservableCollection<UiDataObject>();

            SelectedDataObjects.CollectionChanged += SelectedDataObjectsOnCollectionChanged;

            AddToSelectedDataObjectsCommand = new RelayCommand<UiDataObject>(AddToSelectedDataObjects);
            RemoveFromSelectedDataObjectsCommand = new RelayCommand<UiDataObject>(RemoveFromSelectedDataObjects);
            // CanExecute is true only while at least one object is selected.
            ClearSelectedDataObjectsCommand = new RelayCommand(ClearSelectedDataObjects, () => SelectedDataObjects.Any());
            SearchTextChangedCommand = new RelayCommand<Alrinia.FX.App.Common.Ui.UserControls.Search.SearchTextChangedEventArgs>(SearchTextChanged);

            NextPageCommand = new RelayCommand<CancelRoutedEventArgs>(NextPage);
            FinishCommand = new RelayCommand<RoutedEventArgs>(Finish);
            ImportConfigurationCommand = new RelayCommand(ImportConfiguration);
            SelectFolderCommand = new RelayCommand(SelectFolder);

            LoadDataObjects();
            LoadPredefinedDataObjectCatalogs();
            FilterDataObjects();

            ProcDataView = CollectionViewSource.GetDefaultView(AvailableProcDatas);
            ParameterView = CollectionViewSource.GetDefaultView(AvailableParameters);
            ChannelView = CollectionViewSource.GetDefaultView(AvailableChannels);

            CreateProcessDataMonitorConfigFile = true;

            UpdateViews();

            // The handler is attached last, so property sets made during construction do not reach
            // it.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// When a catalog is chosen, the whole current selection is replaced. Any selected object
        /// is removed through RemoveFromSelectedDataObjects, which also clears its Added flag. Then
        /// every catalog entry that has a wrapper and is not yet added is selected. Choosing null
        /// only empties the selection.
        /// </summary>
        private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(SelectedCatalog):
                    if (SelectedDataObjects.Any())
                    {
                        // The loop walks a copy, because removing items from an
                        // ObservableCollection while enumerating it would throw.
                        foreach (var o in SelectedDataObjects.ToList())
                        {
                            RemoveFromSelectedDataObjects(o);
                        }
                    }

                    if (SelectedCatalog is null)
                    {
                        break;
                    }

                    foreach (var dataObject in SelectedCatalog.UiDataObjects)
                    {
                        // The match is by reference, because the catalogs were built from the
                        // DataObject instances inside _dataObjects. SingleOrDefault throws if two
                        // wrappers share one object, but LoadDataObjects creates exactly one
                        // wrapper per object.
                        var uiObject = _dataObjects.SingleOrDefault(x => ReferenceEquals(x.DataObject, dataObject));

                        if (uiObject is not null && !uiObject.Added)
                        {
                            AddToSelectedDataObjects(uiObject);
                        }
                    }
                    break;
            }
        }

        public List<ProcDataCatalog> Catalogs { get; } = new List<ProcDataCatalog>();

        private void LoadPredefinedDataObjectCatalogs()
        {
            // The factory receives the underlying data objects, and the catalogs it returns are
            // sized with the 16-object limit.
            var catalogFactory = new ProcDataCatalogFactory(_dataObjects.Select(x => x.DataObject).ToList());

            Catalogs.Clear();
            Catalogs.AddRange(catalogFactory.GetAllCatalogs(MaxLongTermRecordingDataObjectsCount));
        }

        /// <summary>
        /// Lets the user pick an .ltr configuration file and rebuilds the selection from it. The
        /// dialog starts in the stored default directory, or in the user's Personal folder if that
        /// directory is empty or missing. Cancelling the dialog changes nothing.
        /// </summary>
        private void ImportConfiguration()
        {
            var file = string.Empty;
            var initialDirectory = _settings.UserSettings.LongTermRecordingDefaultDirectory;

            if (string.IsNullOrEmpty(initialDirectory) || !Directory.Exists(initialDirectory))
            {
                initialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }

            if (!OpenFileDialogEx.ShowDialog(ref file, new FileDialogSettings(initialDirectory, "LTRImportConfig", new List<FileExtensionType> { FileExtensionType.Ltr }, new List<FileGroupExtensionType> { FileGroupExtensionType.ConfigFiles }, null, true)))
            {
                return;
            }

            // The directory is stored before the file is parsed, so it is remembered even when
            // loading fails.
            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                _settings.UserSettings.LongTermRecordingDefaultDirectory = Path.GetDirectoryName(file);
                _settings.Save();
            }

            try
            {
                // The selection is cleared before loading. If Load or the ID dictionary throws
                // (for example on duplicate IDs), the selection stays empty and the message is
                // shown.
                ClearSelectedDataObjects();

                var configuration = ConfigurationFileFactory.Load(file, _dataObjects.Select(x => x.DataObject).ToDictionary(x => x.ID));
                foreach (var item in configuration.DataObjects)
                {
                    // Entries are matched by Identifier, and entries with no loaded wrapper are
                    // skipped silently. Entries beyond the limit each trigger the limit error in
                    // AddToSelectedDataObjects.
                    var uiObject = _dataObjects.SingleOrDefault(s => s.Identifier == item.Identifier);

                    if (uiObject is not null)
                    {
                        AddToSelectedDataObjects(uiObject);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex.Message);
            }
        }

        /// <summary>
        /// Runs two independent, optional steps: mailing the configuration and opening the folder.
        /// An error in the first step does not stop the second.
        /// </summary>
        private void Finish(RoutedEventArgs e)
        {
            if (SendConfigFileAsMail)
            {
                // The mail step relies on the DiagCfg.bin written by CreateConfigFile. It converts
                // that file to DiagCfg.ltr in the same folder and attaches the converted file to a
                // new message with no recipients.
                var path = System.IO.Path.Combine(SelectedPath, "DiagCfg.bin");

                if (File.Exists(path))
                {
                    var convertedPath = System.IO.Path.Combine(SelectedPath, "DiagCfg.ltr");

                    try
                    {
                        FileConverter.ConvertToAscii(path, convertedPath);

                        var attachments = new[] { convertedPath };

                        new EmailOverMapi().ComposeMail(Array.Empty<string>(), SoftwareTexts.T_LangzeitaufzeichnungNeu_ALRINIAConfigurationFileFor_4173, SoftwareTexts.T_LangzeitaufzeichnungNeu_DearCustomerPleaseFindAt_4174, attachments);
                    }
                    catch (Exception exception)
                    {
                        MessageBoxEx.ShowError(Application.Current.MainWindow, exception.Message);
                    }
                }
                else
                {
                    MessageBoxEx.Show(SoftwareTexts.T_LangzeitaufzeichnungNeu_ConfigurationFileWasNotF_4170, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                }
            }

            if (OpenConfigFileDirectory)
            {
                try
                {
                    // With UseShellExecute, the folder path is handed to the shell, which opens it
                    // instead of running it as a program.
                    Process.Start(new ProcessStartInfo(SelectedPath!) { UseShellExecute = true });
                }
                catch (Exception exception)
                {
                    MessageBoxEx.ShowError(Application.Current.MainWindow, exception.Message);
                }
            }
        }

        /// <summary>
        /// Seeds the folder page with the stored default directory. The SelectedPath setter also
        /// refreshes IsValidPathSelected.
        /// </summary>
        public void Init()
        {
            SelectedPath = _settings.UserSettings.LongTermRecordingDefaultDirectory;
        }

        public ObservableCollection<UiDataObject> SelectedDataObjects { get; }

        /// <summary>
        /// Does nothing unless the current page is SelectFolderPage, so on other pages the wizard
        /// moves on normally. A missing or nonexistent folder blocks the move.
        /// </summary>
        private async void NextPage(CancelRoutedEventArgs e)
        {
            if (CurrentPage?.Name != "SelectFolderPage")
            {
                return;
            }

            if (string.IsNullOrEmpty(SelectedPath) || !Directory.Exists(SelectedPath))
            {
                e.Cancel = true;
                return;
            }

            // A non-empty folder needs confirmation. The $DIRECTORY$ placeholder is filled with
            // the path. Refusing, or a failure while clearing, keeps the wizard on the page.
            if (!DirectoryHelper.IsDirectoryEmpty(SelectedPath))
            {
                if (MessageBoxEx.Show(SoftwareTexts.T_LongTermMonitoring_IfYouContinueAllFoldersAndFil_2169.Replace("$DIRECTORY$", SelectedPath), SoftwareTexts.T_Messages_Note_866, MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) != MessageBoxResult.OK)
                {
                    e.Cancel = true;
                }
                else if (!ClearDirectory(SelectedPath))
                {
                    e.Cancel = true;
                }

                if (e.Cancel)
                {
                    return;
                }
            }

            // The wizard reads the cancel flag when this handler reaches its await, so the page is
            // kept here first and left for the next one only once the files are written.
            var wizard = (Wizard)e.Source;
            e.Cancel = true;

            if (await CreateConfigFile(SelectedPath))
            {
                // The wizard is advanced by hand to the item after the current page, and only if
                // both files were written. On failure it stays on the folder page.
                CurrentPage = (WizardPage)wizard.Items[wizard.Items.IndexOf(CurrentPage) + 1];
            }
        }

        /// <summary>
        /// Deletes the folder's contents. On failure it reports the error with the $DIRECTORY$ and
        /// $ERROR$ placeholders filled and returns false, so the caller can cancel.
        /// </summary>
        private bool ClearDirectory(string basePath)
        {
            try
            {
                DirectoryHelper.ClearDirectory(basePath);
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(SoftwareTexts.T_LongTermMonitoring_AnErrorOccurredWhenDeletingTh_2170.Replace("$DIRECTORY$", basePath).Replace("$ERROR$", exception.Message), SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Writes DiagCfg.bin, and DiagCfg.pdmc when CreateProcessDataMonitorConfigFile is set, on
        /// a thread-pool thread. Any exception thrown inside Task.Run surfaces at the await,
        /// resumes on the calling context and is reported there. The method returns true only when
        /// every requested file was written. If the .pdmc step fails, the .bin file already written
        /// stays in place.
        /// </summary>
        private async Task<bool> CreateConfigFile(string basePath)
        {
            try
            {
                await Task.Run(() =>
                {
                    var path = System.IO.Path.Combine(basePath, "DiagCfg.bin");

                    // The selection is copied first, and every identifier is split once. The same
                    // splits then feed both file formats.
                    var identifierSplits = SelectedDataObjects.ToList().Select(dataObject => new IdentifierSplit(dataObject.Identifier)).ToList();

                    var ltrConfigFile = LtrConfigFileFactory.Create(identifierSplits.Select(LtrConfigFileActionFactory.CreateFromDataObject)
                        .ToList());
                    var writer = new LtrConfigFileWriter();
                    writer.Write(ltrConfigFile, path);

                    if (CreateProcessDataMonitorConfigFile)
                    {
                        path = System.IO.Path.Combine(basePath, "DiagCfg.pdmc");
                        ConfigurationFileFactory.Create(path, identifierSplits);
                    }
                });

                return true;
            }
            catch (Exception exception)
            {
                MessageBoxEx.Show(SoftwareTexts.T_LongTermMonitoring_AnErrorOccurredWhenCreatingTh_2171 + "\n" + SoftwareTexts.T_LongTermMonitoring_ErrorDescription_2172 + "\n" + exception.Message, SoftwareTexts.T_Messages_Fault_867, MessageBoxButton.OK, MessageBoxImage.Hand);
                return false;
            }
        }

        /// <summary>
        /// Opens the folder browser at the stored default directory and takes the chosen folder
        /// only when the dialog is confirmed.
        /// </summary>
        private void SelectFolder()
        {
            var directory = _settings.UserSettings.LongTermRecordingDefaultDirectory;
            if (!FolderBrowserEx.ShowDialog(ref directory, SoftwareTexts.T_LongTermMonitoring_SelectTheBaseDirectoryOfTheSD_2174))
            {
                return;
            }

            SelectedPath = directory;

            if (_settings.UserSettings.LongTermRecordingSaveRecentlySelectedDirectory)
            {
                // Reload runs just before the single entry is changed and saved.
                _settings.Reload();
                _settings.UserSettings.LongTermRecordingDefaultDirectory = directory;
                _settings.Save();
            }
        }

        /// <summary>
        /// Recomputes the count and its validity after every change. For example, 0 objects gives
        /// false, 16 gives true, and 17 would give false.
        /// </summary>
        private void SelectedDataObjectsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
        {
            ValidDataObjectsSelectionCount = SelectedDataObjects.Any() && !(SelectedDataObjects.Count > MaxLongTermRecordingDataObjectsCount);
            SelectedDataObjectsCount = SelectedDataObjects.Count;
        }

        public RelayCommand<UiDataObject> AddToSelectedDataObjectsCommand { get; }
        public RelayCommand<UiDataObject> RemoveFromSelectedDataObjectsCommand { get; }
        public RelayCommand ClearSelectedDataObjectsCommand { get; }
        public RelayCommand<Alrinia.FX.App.Common.Ui.UserControls.Search.SearchTextChangedEventArgs> SearchTextChangedCommand { get; }
        public RelayCommand SelectFolderCommand { get; }
        public RelayCommand<CancelRoutedEventArgs> NextPageCommand { get; }
        public RelayCommand<RoutedEventArgs> FinishCommand { get; }
        public RelayCommand ImportConfigurationCommand { get; }

        /// <summary>
        /// Assigning a new Filter makes each view re-evaluate its items. The search text is
        /// captured in the lambdas, and null means a filter by type alone.
        /// </summary>
        private void UpdateViews(string? searchText = null)
        {
            ProcDataView.Filter = o => DataObjectFilter(o as UiDataObject, DataObjectType.ProcessData, searchText);
            ParameterView.Filter = o => DataObjectFilter(o as UiDataObject, DataObjectType.Parameter, searchText);
            ChannelView.Filter = o => DataObjectFilter(o as UiDataObject, DataObjectType.Channel, searchText);
        }

        /// <summary>
        /// Returns true when the item has the given type and, if search text is present, its
        /// lowercased Name or Identifier contains that text. SearchTextChanged already lowercases
        /// the text, so "abc" matches the name "XABCY". Contains compares ordinally.
        /// </summary>
        private bool DataObjectFilter(UiDataObject dataObject, DataObjectType dataObjectType, string? searchText)
        {
            if (string.IsNullOrEmpty(searchText))
            {
                return dataObject.DataObjectType == dataObjectType;
            }

            return dataObject.DataObjectType == dataObjectType && (dataObject.Name.ToLowerInvariant().Contains(searchText) || dataObject.Identifier.ToLowerInvariant().Contains(searchText));
        }

        private void SearchTextChanged(Alrinia.FX.App.Common.Ui.UserControls.Search.SearchTextChangedEventArgs e)
        {
            UpdateViews(e.SearchText.ToLowerInvariant());
        }

        /// <summary>
        /// Clears the Added flag on every selected item before emptying the list. Clear raises one
        /// reset notification, so the count handler runs once.
        /// </summary>
        private void ClearSelectedDataObjects()
        {
            foreach (var selectedDataObject in SelectedDataObjects)
            {
                selectedDataObject.Added = false;
            }

            SelectedDataObjects.Clear();
        }

        /// <summary>
        /// Does nothing if the object is not selected.
        /// </summary>
        private void RemoveFromSelectedDataObjects(UiDataObject uiDataObject)
        {
            if (SelectedDataObjects.Contains(uiDataObject))
            {
                uiDataObject.Added = false;
                SelectedDataObjects.Remove(uiDataObject);
            }
        }

        /// <summary>
        /// An object that is already selected is ignored silently. With 16 already selected, a 17th
        /// is refused and the limit error is shown, so the selection never grows past the maximum.
        /// </summary>
        private void AddToSelectedDataObjects(UiDataObject uiDataObject)
        {
            if (!SelectedDataObjects.Contains(uiDataObject))
            {
                if (SelectedDataObjects.Count < MaxLongTermRecordingDataObjectsCount)
                {
                    uiDataObject.Added = true;
                    SelectedDataObjects.Add(uiDataObject);
                }
                else
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_LangzeitaufzeichnungNeu_Maximum16DataObjectsMayB_4066);
                }
            }
        }

        /// <summary>
        /// Loads the <see cref="UiDataObject"/>s from the data definition.
        /// </summary>
        private void LoadDataObjects()
        {
            // Disposes the existing wrappers before rebuilding the list. During construction the
            // list is still empty.
            foreach (var dataObject in _dataObjects)
            {
                dataObject.Dispose();
            }

            _dataObjects.Clear();
            // Keeps only data types whose protocol size is at most 4. Sorting descending on the
            // bool keys puts process data first, then channels, then the rest, each ordered by
            // ObjectIdNumber.
            foreach (var dataObject in _definitionService.DataObjectRepositoryRenlanix.GetAllRenlanix()
                .Where(x => ((Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject.DataType)x.DataType).GetExtension().ProtocolSize <= 4)
                .OrderByDescending(x => x.DataObjectType == DataObjectType.ProcessData)
                .ThenByDescending(x => x.DataObjectType == DataObjectType.Channel)
                .ThenBy(x => x.ObjectIdNumber))
            {
                // Each wrapper also receives the alternative text type derived from the product
                // type.
                _dataObjects.Add(new UiDataObject(dataObject, _definitionService.ProductVariant.ProductType.GetAlternativeTextType()));
            }
        }

        public UiDataObject? SelectedAvailableDataObject { get => _selectedAvailableDataObject; set { if (ReferenceEquals(value, _selectedAvailableDataObject)) return; _selectedAvailableDataObject = value; RaisePropertyChanged(); } }
        public UiDataObject? SelectedSelectedDataObject { get => _selectedSelectedDataObject; set { if (ReferenceEquals(value, _selectedSelectedDataObject)) return; _selectedSelectedDataObject = value; RaisePropertyChanged(); } }

        /// <summary>
        /// Rebuilds the available lists whenever the value changes. The new value has an effect
        /// only for users with the show-all permission.
        /// </summary>
        public bool ShowAllDataObjects
        {
            get => _showAllDataObjects;
            set
            {
                if (value == _showAllDataObjects)
                {
                    return;
                }

                _showAllDataObjects = value;
                RaisePropertyChanged();
                FilterDataObjects();
            }
        }

        /// <summary>
        /// The PropertyChanged raised here drives OnPropertyChanged, which replaces the selection.
        /// Setting the same catalog instance again does nothing.
        /// </summary>
        public ProcDataCatalog? SelectedCatalog
        {
            get => _selectedCatalog;
            set
            {
                if (ReferenceEquals(value, _selectedCatalog))
                {
                    return;
                }

                _selectedCatalog = value;
                RaisePropertyChanged();
            }
        }
        /// <summary>
        /// Refills the three available lists from scratch. They are the sources of ProcDataView,
        /// ParameterView and ChannelView.
        /// </summary>
        private void FilterDataObjects()
        {
            AvailableProcDatas.Clear();
            AvailableChannels.Clear();
            AvailableParameters.Clear();

            // The ShowAllDataObjects toggle applies only with the show-all permission. With both,
            // every loaded object goes into the list for its type, and a type outside
            // the three known ones throws.
            if (_permissionService.Permissions.CanLTRShowAllDataObjects && ShowAllDataObjects)
            {
                foreach (var dataObject in _dataObjects)
                {
                    switch (dataObject.DataObjectType)
                    {
                        case DataObjectType.Parameter:
                            AvailableParameters.Add(dataObject);
                            break;
                        case DataObjectType.ProcessData:
                            AvailableProcDatas.Add(dataObject);
                            break;
                        case DataObjectType.Channel:
                            AvailableChannels.Add(dataObject);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }
                }
            }
            else
            {
                // In the default mode, only identifiers from the predefined default list are
                // offered. Identifiers with no loaded wrapper are skipped.
                foreach (var dataObject in DefaultAvailableDataObjects.GetAllDataObjects())
                {
                    var uiDataObject = _dataObjects.SingleOrDefault(s => s.Identifier == dataObject);

                    if (uiDataObject is null)
                    {
                        continue;
                    }

                    // The three-character identifier prefix picks the target list. An identifier
                    // with any other prefix is left out of all three lists.
                    switch (dataObject.Substring(0, 3))
                    {
                        case "PZD":
                            AvailableProcDatas.Add(uiDataObject);
                            break;
                        case "PRM":
                            AvailableParameters.Add(uiDataObject);
                            break;
                        case "CHN":
                            AvailableChannels.Add(uiDataObject);
                            break;
                    }
                }

                // Otherwise, a selected object that is not in any default
                // list is dropped. The drop happens without resetting its Added flag.
                foreach (var selectedDataObject in SelectedDataObjects.ToList())
                {
                    if (!AvailableProcDatas.Contains(selectedDataObject) && !AvailableParameters.Contains(selectedDataObject) && !AvailableChannels.Contains(selectedDataObject))
                    {
                        SelectedDataObjects.Remove(selectedDataObject);
                    }
                }
            }
        }

        public ObservableCollection<UiDataObject> AvailableProcDatas { get; }
        public ObservableCollection<UiDataObject> AvailableParameters { get; }
        public ObservableCollection<UiDataObject> AvailableChannels { get; }

        public ICollectionView ProcDataView { get; }
        public ICollectionView ParameterView { get; }
        public ICollectionView ChannelView { get; }

        /// <summary>
        /// Bound to the wizard's current page. NextPage reads its Name and sets the next page.
        /// </summary>
        public WizardPage? CurrentPage
        {
            get => _currentPage;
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

        public bool ValidDataObjectsSelectionCount
        {
            get => _validDataObjectsSelectionCount;
            private set
            {
                if (value == _validDataObjectsSelectionCount)
                {
                    return;
                }

                _validDataObjectsSelectionCount = value;
                RaisePropertyChanged();
            }
        }

        public int SelectedDataObjectsCount
        {
            get => _selectedDataObjectsCount;
            private set
            {
                if (value == _selectedDataObjectsCount)
                {
                    return;
                }

                _selectedDataObjectsCount = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Although the setter is public, the value is recomputed whenever SelectedPath changes.
        /// </summary>
        public bool IsValidPathSelected
        {
            get => _isValidPathSelected;
            set
            {
                if (value == _isValidPathSelected)
                {
                    return;
                }

                _isValidPathSelected = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Each change re-checks whether the new path names an existing directory.
        /// </summary>
        public string? SelectedPath
        {
            get => _selectedPath;
            set
            {
                if (value == _selectedPath)
                {
                    return;
                }

                _selectedPath = value;
                RaisePropertyChanged();

                UpdateIsValidPathSelected();
            }
        }

        public bool SendConfigFileAsMail
        {
            get => _sendConfigFileAsMail;
            set
            {
                if (value == _sendConfigFileAsMail)
                {
                    return;
                }

                _sendConfigFileAsMail = value;
                RaisePropertyChanged();
            }
        }

        public bool CreateProcessDataMonitorConfigFile
        {
            get => _createProcessDataMonitorConfigFile;
            set
            {
                if (value == _createProcessDataMonitorConfigFile)
                {
                    return;
                }

                _createProcessDataMonitorConfigFile = value;
                RaisePropertyChanged();
            }
        }

        public bool OpenConfigFileDirectory
        {
            get => _openConfigFileDirectory;
            set
            {
                if (value == _openConfigFileDirectory)
                {
                    return;
                }

                _openConfigFileDirectory = value;
                RaisePropertyChanged();
            }
        }

        private void UpdateIsValidPathSelected()
        {
            // True only for a non-empty path naming an existing directory. For example, a null
            // path, or a path to a deleted folder, gives false.
            IsValidPathSelected = !string.IsNullOrEmpty(SelectedPath) && Directory.Exists(SelectedPath);
        }

        #region Drag and Drop

        /// <summary>
        /// Ignores drags that start on an element whose DataContext is a grid column, and drags of
        /// anything that is not a UiDataObject. The Copy effect leaves the item in its source list.
        /// </summary>
        public void StartDrag(IDragInfo dragInfo)
        {
            if (dragInfo.MouseButtonEventArgs.OriginalSource is FrameworkElement { DataContext: DevExpress.Xpf.Grid.GridColumn })
            {
                return;
            }

            if (dragInfo.SourceItem is not UiDataObject)
            {
                return;
            }

            dragInfo.Data = dragInfo.SourceItem;
            dragInfo.Effects = DragDropEffects.Copy;
        }

        /// <summary>
        /// Only UiDataObject items can be dragged.
        /// </summary>
        public bool CanStartDrag(IDragInfo dragInfo)
        {
            return dragInfo.SourceItem is UiDataObject;
        }

        public void Dropped(IDropInfo dropInfo)
        {
        }

        public void DragCancelled()
        {
        }

        /// <summary>
        /// Called when an item is dragged over an item.
        /// </summary>
        /// <param name="dropInfo">The drop info.</param>
        public void DragOver(IDropInfo dropInfo)
        {
            // Copy is allowed only over the selected list and only for an object not yet selected.
            // Every other target shows no drop effect. Over the selected list, data that is not a
            // UiDataObject throws.
            if (Equals(dropInfo.TargetCollection, SelectedDataObjects))
            {
                if (dropInfo.DragInfo.Data is not UiDataObject uiDataObject)
                {
                    throw new InvalidOperationException("No UiDataObject");
                }

                if (!SelectedDataObjects.Contains(uiDataObject))
                {
                    dropInfo.Effects = DragDropEffects.Copy;
                    return;
                }
            }

            dropInfo.Effects = DragDropEffects.None;
        }

        public void DragLeave(IDropInfo dropInfo)
        {
        }

        public void DragEnter(IDropInfo dropInfo)
        {
        }

        /// <summary>
        /// Called when an item is dropped on an item.
        /// </summary>
        /// <param name="dropInfo">The drop info.</param>
        public void Drop(IDropInfo dropInfo)
        {
            // Drops onto any other collection are ignored. Adding goes through
            // AddToSelectedDataObjects, so the 16-object limit and its error message apply here as
            // well.
            if (!Equals(dropInfo.TargetCollection, SelectedDataObjects))
            {
                return;
            }

            if (dropInfo.DragInfo.Data is not UiDataObject uiDataObject)
            {
                throw new InvalidOperationException("No UiDataObject");
            }

            if (!SelectedDataObjects.Contains(uiDataObject))
            {
                AddToSelectedDataObjects(uiDataObject);
            }
        }

        #endregion
    }
}
