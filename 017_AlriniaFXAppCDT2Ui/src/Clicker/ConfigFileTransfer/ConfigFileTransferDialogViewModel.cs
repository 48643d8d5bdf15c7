/*
 * Lists, downloads, uploads, deletes and opens configuration files kept on a connected device in
 * one CONFIG folder per supported device ident type, and backs a dialog with the commands for
 * these actions. Every device operation reads and writes through the device view model's service,
 * and every long operation follows one pattern: create a fresh cancellation source, set the busy
 * message, progress mode and cancel-button flags, set IsBusy, do the work, then clear IsBusy.
 * IsBusy and the device connection state gate most commands, and two file collections gate the
 * rest. The listing is loaded when the view loads and is reloaded after every upload and delete,
 * and closing the view removes the progress handler and disposes all commands.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using Alrinia.Client.Modules.Core.Common.Logic.Base.Files;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer.SetFileName;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.Common.WPF.Ui.UserControls;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer
{
    public class ConfigFileTransferDialogViewModel : BaseWindowViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Owns every command built in the constructor; it is disposed in OnViewClosing, so no
        /// command works after the view closes.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new();

        public ReactiveCommand<RxVoid, RxVoid> UploadConfigFileCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> DownloadSelectedConfigFilesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> OpenSelectedConfigFilesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> DeleteSelectedConfigFilesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> DeleteAllConfigFilesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> RefreshFileListingCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> OpenConfigFileDirectoryCommand { get; }
        public ReactiveCommand<ConfigFileProxy, RxVoid> OpenConfigFileCommand { get; }
        public ICommand CancelButtonCommand { get; }

        /// <summary>
        /// Replaced by each long operation and by every listing refresh, so Cancel always acts on
        /// whichever operation started last.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly CDT2Settings _cdt2Settings;
        private readonly RenlanixService _renlanixService;
        /// <summary>
        /// Captured on the thread that runs the constructor and later used to queue work from
        /// OpenSelectedConfigFiles back onto that thread.
        /// </summary>
        private readonly Dispatcher _dispatcher;
        /// <summary>
        /// Kept in a field so the same delegate can be removed on the next refresh and on close; a
        /// new lambda would not match for removal.
        /// </summary>
        private EventHandler<ReadFileProgressEventArgs> _readFileProgressHandler;

        /// <summary>
        /// Filled by RefreshFileListingAsync; whether it holds any item enables the delete-all
        /// command, and upload checks names against it for duplicates.
        /// </summary>
        public ObservableCollection<ConfigFileProxy> ConfigFilesOnDevice { get; } = new();
        /// <summary>
        /// Whether it holds any item enables the download, delete-selected and open-selected
        /// commands.
        /// </summary>
        public ObservableCollection<ConfigFileProxy> SelectedConfigFilesOnDevice { get; } = new();

        public MainViewModel MainViewModel { get; }

        public ConfigFileTransferDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, CDT2Settings cdt2Settings)
        {
            _dispatcher = Dispatcher.CurrentDispatcher;

            _physicalDeviceViewModel = physicalDeviceViewModel;
            _cdt2Settings = cdt2Settings;
            _renlanixService = physicalDeviceViewModel.RenlanixService;
            MainViewModel = ViewModelLocator.Instance.MainViewModel;

            // Emits the collection's Any() on each CollectionChanged only, so nothing is emitted
            // until the collection first changes.
            IObservable<bool> selectedConfigFilesOnDeviceAny = from pattern in Observable.FromEventPattern<
                    System.Collections.Specialized.NotifyCollectionChangedEventHandler,
                    System.Collections.Specialized.NotifyCollectionChangedEventArgs>(
                    handler => SelectedConfigFilesOnDevice.CollectionChanged += handler,
                    handler => SelectedConfigFilesOnDevice.CollectionChanged -= handler)
                                                       select ((pattern.Sender as ObservableCollection<ConfigFileProxy>) ?? throw new InvalidOperationException()).Any();
            // DistinctUntilChanged drops repeats such as true after adding a second item, and
            // Replay(1) with RefCount gives the two subscribers (a CombineLatest and the open
            // command) the latest value and a single event subscription.
            IObservable<bool> replayedSelectedConfigFilesOnDeviceAny = selectedConfigFilesOnDeviceAny
                .DistinctUntilChanged()
                .Replay(1)
                .RefCount();

            IObservable<bool> configFilesOnDeviceAny = from pattern
                    in Observable.FromEventPattern<
                        System.Collections.Specialized.NotifyCollectionChangedEventHandler,
                        System.Collections.Specialized.NotifyCollectionChangedEventArgs>(
                        handler => ConfigFilesOnDevice.CollectionChanged += handler,
                        handler => ConfigFilesOnDevice.CollectionChanged -= handler)
                                                   select ((pattern.Sender as ObservableCollection<ConfigFileProxy>) ?? throw new InvalidOperationException()).Any();
            IObservable<bool> replayedConfigFilesOnDeviceAny = configFilesOnDeviceAny
                .DistinctUntilChanged()
                .Replay(1).RefCount();

            // The same sharing is applied to IsBusy, which every long operation sets and clears.
            var busy = this
                .WhenNotifyPropertyChanged(nameof(IsBusy), x => x.IsBusy)
                .DistinctUntilChanged()
                .Replay(1).RefCount();

            // Enabled only when the connection value is exactly true and no operation is running;
            // for example connected true with IsBusy true gives false.
            IObservable<bool> canExecute = _physicalDeviceViewModel.IsConnectedObs
                .CombineLatest(
                    busy,
                    (connected, isBusy) => connected == true && !isBusy);
            // Despite the name, this requires at least one selected file on top of connected and
            // not busy; it gates download and delete-selected.
            IObservable<bool> canExecuteReadDirectory = replayedSelectedConfigFilesOnDeviceAny
                .CombineLatest(
                    canExecute,
                    (anySelected, connectedAndNotBusy) =>
                        anySelected && connectedAndNotBusy);
            // Requires at least one listed file, selected or not, plus connected and not busy; it
            // gates delete-all.
            IObservable<bool> canExecuteWriteDelete = replayedConfigFilesOnDeviceAny
                .CombineLatest(
                    canExecute,
                    (anySelected, connectedAndNotBusy) =>
                        anySelected && connectedAndNotBusy);

            DeleteSelectedConfigFilesCommand = ReactiveCommand.Create(
                DeleteSelectedConfigFiles, canExecuteReadDirectory)
                .DisposeWith(_compositeDisposable);

            DeleteAllConfigFilesCommand = ReactiveCommand.Create(
                DeleteAllConfigFiles, canExecuteWriteDelete)
                .DisposeWith(_compositeDisposable);

            RefreshFileListingCommand = ReactiveCommand.Create(
                    RefreshFileListing, canExecute)
                .DisposeWith(_compositeDisposable);

            // The cancel button works only while busy and while the running operation has set
            // ShowCancelButton; opening selected files clears that flag, so it cannot be
            // cancelled.
            CancelButtonCommand = ReactiveCommand.Create(Cancel, Observable.CombineLatest(this.WhenAnyValue(x => x.IsBusy), this.WhenAnyValue(x => x.ShowCancelButton),
                    static (busy, showCancelButton) => busy && showCancelButton))
                .DisposeWith(_compositeDisposable);

            // These two commands have no condition and stay enabled even while disconnected or
            // busy.
            OpenConfigFileDirectoryCommand = ReactiveCommand.Create(OpenConfigFileDirectory).DisposeWith(_compositeDisposable);
            OpenConfigFileCommand = ReactiveCommand.Create<ConfigFileProxy>(OpenConfigFile).DisposeWith(_compositeDisposable);

            UploadConfigFileCommand = ReactiveCommand.Create(UploadConfigFile, canExecute).DisposeWith(_compositeDisposable);
            DownloadSelectedConfigFilesCommand =
                ReactiveCommand.Create(DownloadSelectedConfigFiles, canExecuteReadDirectory).DisposeWith(_compositeDisposable);
            // Opening needs only a selection, not a connection or an idle state, because it works
            // from content already read into each proxy.
            OpenSelectedConfigFilesCommand =
                ReactiveCommand.Create(OpenSelectedConfigFiles, replayedSelectedConfigFilesOnDeviceAny).DisposeWith(_compositeDisposable);

            CancelButtonTitle = SoftwareTexts.T_Cancel;
        }

        /// <summary>
        /// Builds an in-memory device configuration for each selected file from its parsed content,
        /// without talking to the device.
        /// </summary>
        private async void OpenSelectedConfigFiles()
        {
            BusyMessage = SoftwareTexts.T_RSTX100_SelectedConfigurationIsBeingLoadedPleaseWait;
            IsIndeterminate = true;
            ShowCancelButton = false;
            IsBusy = true;

            // Copies the selection first, so later selection changes do not affect the files being
            // opened.
            var cfgFiles = SelectedConfigFilesOnDevice.ToList();
            // The action is queued at ContextIdle, below input and render priority; because it is
            // an async lambda, the awaited operation completes at the action's first await, so
            // IsBusy is cleared inside the action after the last file instead of here.
            await _dispatcher.BeginInvoke(new Action(async () =>
            {
                foreach (var cfgFile in cfgFiles)
                {
                    // The firmware and data-definition versions stored in the config file choose
                    // which data definition is loaded for it.
                    var embeddedVersion = new Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.EmbeddedVersion(
                        cfgFile.ConfigFileInfo.FirmwareVersion,
                        cfgFile.ConfigFileInfo.DataDefinitionVersion);

                    var definitionService = await Client.Modules.DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix.CreateAndLoad(
                        cfgFile.ConfigFileInfo.ProductVariant.ProductType,
                        embeddedVersion,
                        MainViewModel.User.PermissionService.UserInfoManager,
                        new Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition(
                            cfgFile.ConfigFileInfo.ProductVariant.ProductType,
                            cfgFile.ConfigFileInfo.ProductVariant.Variant,
                            cfgFile.ConfigFileInfo.DeviceIdentType.GetGeneration()));

                    var renlanixDeviceInfoService = Device.Services.RenlanixDeviceInfoService.Create(
                        definitionService);

                    var selectedInfo = new DefaultConfigInfo(OfflineDeviceSource.FirmwareVersion);

                    // Opening the configuration view and writing values go back through the
                    // dispatcher so they run on its thread after the asynchronous load.
                    await _dispatcher.BeginInvoke(new Action(() =>
                    {
                        MainViewModel.MainLayoutViewModel.OpenDeviceConfigurationDefault(
                            renlanixDeviceInfoService,
                            MainViewModel.RecentFilesService,
                            _cdt2Settings,
                            selectedInfo);

                        // Each pair maps a data object key (Item1) to a value (Item2); keys with
                        // no matching object in the loaded definition are skipped without notice.
                        foreach (var keyValuePair in cfgFile.ConfigFileInfo.Configuration)
                        {

                            var dataObjectPrmIdentifier = Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper.GetPRMIdentifier(keyValuePair.Item1);

                            if(renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.TryGetRenlanix(
                                dataObjectPrmIdentifier,
                                out var dataObject))
                            {

                                // Values are written with OriginOfValue.NotInitialized rather than
                                // as values read from a device.
                                dataObject.ValueAbstract.SetValueBase(
                                    keyValuePair.Item2,
                                    Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.NotInitialized);
                            }
                        }
                    }));
                }
                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        /// <summary>
        /// Saves each selected file from the device into a folder the user picks; cancelling the
        /// folder dialog ends the method before any state changes.
        /// </summary>
        private async void DownloadSelectedConfigFiles()
        {
            string destinationDirectory = null;
            if (!FolderBrowserEx.ShowDialog(Environment.SpecialFolder.Personal, out destinationDirectory, SoftwareTexts.T_FirmwareSaveWindow_SelectLocation))
            {
                return;
            }
            _cancellationTokenSource = new CancellationTokenSource();
            ShowCancelButton = true;
            BusyMessage = SoftwareTexts.T_SelectedFilesAreBeingDownloadedPleaseWait;
            Progress = 0;
            IsIndeterminate = false;
            IsBusy = true;

            // Iterates the live selection, not a copy, so Count is read on each pass and in the
            // progress formula.
            for (int index = 0; index < SelectedConfigFilesOnDevice.Count; index++)
            {
                var configFile = SelectedConfigFilesOnDevice[index];
                string destinationFile = Path.Combine(destinationDirectory, configFile.Name);

                // An existing local file is overwritten only on an explicit Yes; No is the
                // default, and a skipped file does not update Progress.
                if (File.Exists(destinationFile)
                    && MessageBoxEx.ShowQuestion(
                        View,
                        SoftwareTexts.ParameterFileExists.Replace("$FILE_NAME$", Path.GetFileName(destinationFile)), SoftwareTexts.T_DocumentViewerScreen_OverwriteFile_3431,
                        MessageBoxResult.No,
                        MessageBoxImage.Warning,
                        MessageBoxButton.YesNo) != MessageBoxResult.Yes)
                {
                    continue;
                }

                // The cancel check sits directly after the read so a cancelled transfer writes
                // nothing and leaves the loop.
                var response = await _renlanixService.ReadFileAsync(configFile.FullFilePath, _cancellationTokenSource.Token);
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }
                // A failed or cancelled read is skipped silently, while a local write failure is
                // shown and the loop moves on to the next file.
                if (!response.IsCancelled && !response.Error)
                {
                    try
                    {
                        File.WriteAllBytes(destinationFile, response.Data);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(View, ex);
                    }
                }

                // Progress is a percentage of files handled: with 3 selected, after the first file
                // (index 0) it is (0 + 1.0) / 3 * 100, about 33.3, and after the last it is 100.
                Progress = ((index + 1.0) / SelectedConfigFilesOnDevice.Count) * 100;
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }
            }
            IsBusy = false;
        }

        /// <summary>
        /// Writes one or more local .cfg files to the device, asking for a device file name for
        /// each and placing it in the CONFIG folder of the device type parsed from its content.
        /// </summary>
        private async void UploadConfigFile()
        {
            List<string> fileNames = new();
            if (!OpenFileDialogEx.ShowDialog(fileNames, new FileDialogSettings(SpecialFolders.UserDocumentsPathConfigurations, null, FileExtensionType.Cfg, null, true)))
            {
                return;
            }
            _cancellationTokenSource = new CancellationTokenSource();
            IsIndeterminate = true;
            ShowCancelButton = true;
            IsBusy = true;
            foreach (var fileName in fileNames)
            {
                // The proposal is the local name without extension, upper-cased and cut to 16
                // characters; for example "my_setup.cfg" gives "MY_SETUP".
                var cfgFileNameProposal = Path.GetFileNameWithoutExtension(fileName).ToUpperInvariant().Truncate(16);
                bool again = true;
                string cfgFileName = null;
                bool result = false;
                // Asks again until the name is not already listed; cancelling the name dialog
                // leaves result false and skips this file.
                while (again)
                {
                    // RegExPattern matches any character that is not a digit, an upper-case letter
                    // or an underscore, and MaxLength repeats the 16-character limit.
                    var setFileNameDialogViewModel = new SetFileNameDialogViewModel { FileName = cfgFileNameProposal, MaxLength = 16, RegExPattern = "[^0-9A-Z_]" };
                    result = WindowHelper.ShowWindowModal(View, new SetFileNameDialog(), setFileNameDialogViewModel);
                    if (!result)
                    {
                        break;
                    }
                    // The extension is appended as ".CFG", so "MY_SETUP" becomes "MY_SETUP.CFG";
                    // the duplicate check is an exact, case-sensitive string comparison against
                    // listed names.
                    cfgFileName = setFileNameDialogViewModel.FileName + ".cfg".ToUpperInvariant();
                    again = ConfigFilesOnDevice.Any(x => x.Name == cfgFileName);
                    if(again)
                    {
                        MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_FileWithGivenFileNameAlreadyExists.Replace("$FILENAME$", cfgFileName));
                    }
                }

                if (result)
                {
                    try
                    {
                        byte[] content = null;
                        FileInfo fileInfo = null;
                        // The local read runs on the thread pool; the await then resumes on the
                        // calling thread before the UI is touched again.
                        await Task.Run(() =>
                        {
                            content = File.ReadAllBytes(fileName);
                            fileInfo = new FileInfo(fileName);
                        });
                        // Parsing is done before any write so that a file whose content cannot be
                        // parsed is reported and never sent.
                        var cfgFile = ConfigFileInfo.Parse(content.ToList());
                        if (cfgFile != null)
                        { 
                            // The target folder uses the numeric value of the parsed
                            // DeviceIdentType, for example ident 7 gives
                            // UpFullPathDirectory/7/CONFIG/MY_SETUP.CFG.
                            var directory = Path.Combine(RstxFolders.UpFullPathDirectory, ((int)cfgFile.DeviceIdentType).ToString(CultureInfo.InvariantCulture), "CONFIG");
                            string deviceFileName = Path.Combine(directory, cfgFileName);

                            // The local last-write time is passed with the content to the write.
                            var response = await _renlanixService.WriteFileAsync(content, deviceFileName, FileAttributes.Normal, fileInfo.LastWriteTime, _cancellationTokenSource.Token);
                            if (response.Error) 
                            {
                                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWritingFile.Replace("$FILENAME$", deviceFileName));
                            }
                        }
                        else
                        {
                            MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_UploadConfigFile_ErrorParsingConfigFile.Replace("$FILENAME$", fileName));
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBoxEx.ShowError(View, ex);
                    }

                    // The listing is refreshed after each uploaded file so later duplicate-name
                    // checks see the new name. The refresh sets IsBusy to false and replaces
                    // _cancellationTokenSource, so the source the write used is kept: a cancel
                    // pressed during the write or the refresh ends the upload, and IsBusy is set
                    // again for the next file.
                    var writeCancellationTokenSource = _cancellationTokenSource;
                    await RefreshFileListingAsync();
                    IsBusy = true;
                    if (writeCancellationTokenSource.IsCancellationRequested || _cancellationTokenSource.IsCancellationRequested)
                    {
                        break;
                    }
                }
            }
            // Reached after every file is handled, after a cancel break, or after all name dialogs
            // are cancelled.
            IsBusy = false;
        }
        private void OpenConfigFile(ConfigFileProxy configFileProxy)
        {
        }

        /// <summary>
        /// Opens the local configuration folder with shell execute, which hands the folder path to
        /// the shell's default handler; a failure to start is shown as an error.
        /// </summary>
        private void OpenConfigFileDirectory()
        {
            try
            {
                Process.Start(new ProcessStartInfo(SpecialFolders.UserDocumentsPathConfigurations) { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                MessageBoxEx.ShowError(View, ex);
            }
        }

        /// <summary>
        /// Does nothing before the first operation has created a source.
        /// </summary>
        private void Cancel()
        {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Loads the device listing as soon as the view appears; async void means exceptions are
        /// not returned to the caller.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Unsubscribes the progress handler from the shared device service and disposes the
        /// commands, then always allows closing by returning true.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            if (_readFileProgressHandler != null)
            {
                _renlanixService.ReadFileInProgress -= _readFileProgressHandler;
            }
            _compositeDisposable.Dispose();
            await Task.CompletedTask;
            return true;
        }

        /// <summary>
        /// Rebuilds the device listing by walking the CONFIG folder of each supported device ident
        /// type, adding a proxy for each .cfg file and then reading and parsing its content.
        /// </summary>
        private async Task RefreshFileListingAsync()
        {
            // Clearing first empties the list on screen while the new listing is read, and emits
            // false on the collection's Any() stream.
            ConfigFilesOnDevice.Clear();
            ShowCancelButton = true;
            IsIndeterminate = true;
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_RSTX_ListingExistingConfigFilesPleaseWait;

            _cancellationTokenSource = new CancellationTokenSource();
            // The handler is rebuilt on every refresh. The previous handler is removed before it is
            // replaced, so only the latest one stays subscribed and that is the one removed on
            // close. SingleOrDefault assumes full paths are unique in the listing.
            _renlanixService.ReadFileInProgress -= _readFileProgressHandler;
            // Routes read progress reported by the service to the listed proxy with the same full
            // path, so each row can show its own download progress; paths not listed are ignored.
            _readFileProgressHandler = (_, e) => 
            {
                var t = ConfigFilesOnDevice.SingleOrDefault(x => x.FullFilePath == e.Path);
                if(t != null)
                {
                    t.Progress = e.Progress;
                }
            };
            _renlanixService.ReadFileInProgress += _readFileProgressHandler;

            // Only the token passed to each file read can stop the work; the loops do not check
            // it, so after a cancel the remaining folders and files are still listed.
            foreach (var deviceId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                string deviceTypeConfigFilesPath  = Path.Combine(RstxFolders.UpFullPathDirectory, deviceId.ToString(CultureInfo.InvariantCulture), "CONFIG");
                var response = await _renlanixService.ReadDirectoryInfoAsync(deviceTypeConfigFilesPath, false);
                if (response.Exist )
                {
                    // The extension test ignores case, so "a.CFG" and "a.cfg" both count;
                    // directories are skipped.
                    var cfgFileNames = response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.File && x.Name.ToLowerInvariant().EndsWith(".cfg"));
                    foreach(var fileName in cfgFileNames)
                    {
                        var filePath = Path.Combine(deviceTypeConfigFilesPath, fileName.Name);

                        // The product variant comes from the folder's device ident number, before
                        // any content is read.
                        var proxy = new ConfigFileProxy(filePath)
                        {
                            Name = fileName.Name,
                            Timestamp = fileName.Modified,
                            SizeInBytes = fileName.Size,
                            ProductVariant = ((DeviceIdentType)deviceId).MapToProductVariant(),
                        };
                        proxy.SetConfigFileStatus(FileTransferStatus.Available);
                        // The proxy is added before its content is read, so the row is visible
                        // even if the read then fails.
                        this.ConfigFilesOnDevice.Add(proxy);

                        var responseConfigFile = await _renlanixService.ReadFileAsync(filePath, _cancellationTokenSource.Token);
                        if (!responseConfigFile.IsCancelled && !responseConfigFile.Error)
                        {
                            // RawContent is cleared before filling so it holds just this read; if
                            // parsing returns null, ConfigFileInfo keeps its earlier value.
                            proxy.RawContent.Clear();
                            proxy.RawContent.AddRange(responseConfigFile.Data.ToList());
                            var configFile = ConfigFileInfo.Parse(proxy.RawContent);
                            if (configFile != null)
                            {
                                proxy.ConfigFileInfo = configFile;
                            }
                        }
                    }
                }

            }

            // Every other caller either clears IsBusy itself or, like upload, sets it again after
            // this returns.
            IsBusy = false;
        }

        public bool ShowCancelButton
        {
            get => _showCancelButton;
            set
            {
                if (value == _showCancelButton)
                {
                    return;
                }
                _showCancelButton = value;
                RaisePropertyChanged();
            }
        }

        public string CancelButtonTitle
        {
            get => _cancelButtonTitle;
            set
            {
                if (value == _cancelButtonTitle)
                {
                    return;
                }
                _cancelButtonTitle = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The epsilon comparison makes this an exact equality check, so only a real change raises
        /// a notification.
        /// </summary>
        public double Progress
        {
            get => _progress;
            set
            {
                if (Math.Abs(value - _progress) < double.Epsilon)
                {
                    return;
                }
                _progress = value;
                RaisePropertyChanged();
            }
        }

        public bool HideProgress
        {
            get => _hideProgress;
            set
            {
                if (value == _hideProgress)
                {
                    return;
                }
                _hideProgress = value;
                RaisePropertyChanged();
            }
        }

        public bool IsIndeterminate
        {
            get => _isIndeterminate;
            set
            {
                if (value == _isIndeterminate)
                {
                    return;
                }
                _isIndeterminate = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Wraps the async refresh so a synchronous command can start it; the command ends at the
        /// first await, so IsBusy, not the command's own running state, blocks other commands
        /// during the refresh.
        /// </summary>
        private async void RefreshFileListing()
        {
            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Asks for confirmation with a single-file message (name and timestamp as yyyy-MM-dd
        /// HH:mm:ss) or a count message, deletes the files in order, then reloads the listing.
        /// </summary>
        private async void DeleteSelectedConfigFiles()
        {
            MessageBoxResult result = MessageBoxResult.No;

            List<ConfigFileProxy> selectedFiles = SelectedConfigFilesOnDevice.ToList();

            if (selectedFiles.Count == 1)
            {
                result = MessageBoxEx.ShowQuestion(
                    View,
                    SoftwareTexts.T_RSTX_ConfirmationDeletingSingleConfigFile.Replace("$DETAILS$", $"{selectedFiles.First().Name} / {selectedFiles.First().Timestamp:yyyy-MM-dd HH:mm:ss}"), SoftwareTexts.T_RSTX_DeleteConfigFile,
                    MessageBoxResult.No,
                    MessageBoxImage.Question,
                    MessageBoxButton.YesNo);

            }
            else if (selectedFiles.Count > 1)
            {
                result = MessageBoxEx.ShowQuestion(
                    View,
                    SoftwareTexts.T_RSTX_ConfirmationDeletingSelectedConfigFiles.Replace("$COUNT$", $"{selectedFiles.Count}"), SoftwareTexts.T_RSTX_DeleteConfigFiles,
                    MessageBoxResult.No,
                    MessageBoxImage.Question,
                    MessageBoxButton.YesNo);
            }
            // With nothing selected neither question is asked and result stays No, so the method
            // returns without changes.
            if (result != MessageBoxResult.Yes)
            {
                return;
            }
            _cancellationTokenSource = new CancellationTokenSource();
            IsIndeterminate = false;
            ShowCancelButton = true;
            Progress = 0;
            IsBusy = true;

            // Created on the UI thread, so ProgressChanged is raised there and can set the bound
            // Progress property.
            var progress = new Progress<double>();
            progress.ProgressChanged += (_, d) => 
                Progress = d;


            // A fresh copy of the selection is passed because the refresh that follows clears and
            // rebuilds the listing.
            await DeleteSelectedConfigFilesAsync(SelectedConfigFilesOnDevice.ToList(), progress, _cancellationTokenSource);
            // IsBusy is cleared before the refresh, which sets it again itself.
            IsBusy = false;
            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Confirms, deletes every .cfg file in all supported CONFIG folders with an indeterminate
        /// busy layer, then reloads the listing.
        /// </summary>
        private async void DeleteAllConfigFiles()
        {
            if (MessageBoxEx.ShowQuestion(
                View,
                SoftwareTexts.T_RSTX_ConfirmationDeleteAllConfigFiles, SoftwareTexts.T_RSTX_DeleteAllConfigFiles,
                MessageBoxResult.No,
                MessageBoxImage.Question,
                MessageBoxButton.YesNo) != MessageBoxResult.Yes)
            {
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();
            IsIndeterminate = true;
            ShowCancelButton = true;
            IsBusy = true;

            await DeleteAllConfigFilesAsync(_renlanixService, View, _cancellationTokenSource);

            IsBusy = false;
            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Static and given the service, owner window and cancellation source as arguments, so it
        /// depends on no state of this view model and reports no progress.
        /// </summary>
        public static async Task DeleteAllConfigFilesAsync(IIoService renlanixService, Window view, CancellationTokenSource cts)
        {
            foreach(var deviceId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                // Cancel is checked before each folder and before each file; a break from the file
                // loop reaches this check at the next folder and returns.
                if (cts.IsCancellationRequested)
                {
                    return;
                }
                string deviceTypeConfigFilesPath  = Path.Combine(RstxFolders.UpFullPathDirectory, deviceId.ToString(CultureInfo.InvariantCulture), "CONFIG");
                var response = await renlanixService.ReadDirectoryInfoAsync(deviceTypeConfigFilesPath, false);
                if (response.Exist)
                {
                    var cfgFileNames = response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.File && x.Name.ToLowerInvariant().EndsWith(".cfg"));
                    foreach(var fileName in cfgFileNames)
                    {
                        if (cts.IsCancellationRequested)
                        {
                            break;
                        }
                        string filePath = Path.Combine(deviceTypeConfigFilesPath, fileName.Name);
                        var responseDeleteFile = await renlanixService.WriteDeleteFileAsync(filePath);
                        // A failed delete is reported with the protocol's error message, or an
                        // empty string if there is none, and the remaining files are still
                        // deleted.
                        if (responseDeleteFile.Error )
                        {
                            MessageBoxEx.ShowError(
                                view,
                                 SoftwareTexts.T_RSTX_ErrorWhileDeletingFile.Replace("$ERROR$", responseDeleteFile.ServiceProtocol.ErrorMessage ?? ""));
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the given files one at a time in list order and reports percent done after each
        /// delete call returns without throwing.
        /// </summary>
        private async Task DeleteSelectedConfigFilesAsync( IReadOnlyList<ConfigFileProxy> configFilesToDelete, IProgress<double> progress, CancellationTokenSource cts)
        {
            if (cts.IsCancellationRequested)
            {
                return;
            }

            int index = 0;
            while (index < configFilesToDelete.Count)
            {
                if (cts.IsCancellationRequested)
                {
                    return;
                }
                var configFilesToDeleteItem = configFilesToDelete[index];

                try
                {
                    await _renlanixService.WriteDeleteFileAsync(configFilesToDeleteItem.FullFilePath);

                    // With 4 files, reports are 25, 50, 75 and 100; a file whose delete throws
                    // reports nothing, so later values skip its share.
                    progress.Report(100d * (index + 1) / configFilesToDelete.Count);
                }
                catch (Exception e)
                {
                    // An exception is shown and the loop goes on; index still advances so no file
                    // is retried.
                    MessageBoxEx.ShowError(e);
                }
                index++;
            }
        }

        /// <summary>
        /// Backing fields for the notifying properties above; each setter raises PropertyChanged
        /// only when the value changes.
        /// </summary>
        private bool _showCancelButton;
        private string _cancelButtonTitle;
        private double _progress;
        private bool _hideProgress;
        private bool _isIndeterminate;
    }
}
