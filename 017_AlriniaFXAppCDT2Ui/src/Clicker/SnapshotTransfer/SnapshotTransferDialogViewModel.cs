/*
 * Lists the diagnostic snapshots stored on a connected device, lets the user delete them, and
 * copies selected ones into a local folder as snapshot files. Listing walks the device snapshot
 * directory, reads each snapshot's INFO.TXT metadata and sizes its SETTINGS and LOGFILES contents
 * into SnapshotProxy items. Transfer downloads the log files into a temporary folder and parses
 * the PRM, PZD and CHN binaries into raw data object values. It applies those values to a data
 * definition loaded from the device's DATADEF.PRZ or from bundled resources, writes a .cdf dataset
 * and hands the folder to PhysicalDeviceViewModel.SaveSnapshotFile. Deletes and transfers set
 * IsBusy and create a fresh CancellationTokenSource that the cancel command signals, and the
 * device commands are enabled only while the device is connected and idle.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Common.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Exceptions;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer
{
    /// <summary>
    /// The read-only region's properties carry the progress and cancel state shown while IsBusy is
    /// set, next to the base BusyMessage.
    /// </summary>
    public class SnapshotTransferDialogViewModel
        : BaseWindowViewModel,
        ICancelableProgressBusy
    {
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly RecentFilesService _recentFilesService;
        private readonly CDT2Settings _cdt2Settings;
        private readonly RenlanixService _renlanixService;
        /// <summary>
        /// Replaced with a new instance at the start of each delete or transfer, and Cancel signals
        /// whichever instance is current. The loops poll it between steps, and file reads also
        /// receive its token.
        /// </summary>
        private CancellationTokenSource _cancellationTokenSource;
        /// <summary>
        /// Owns the commands created in the constructor and is disposed when the view closes.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();
        /// <summary>
        /// Kept so the progress subscription on the shared service can be removed before a new
        /// handler is attached and again when the view closes; without it each transfer would add
        /// another handler.
        /// </summary>
        private EventHandler<ReadFileProgressEventArgs> _readFileProgressHandler;

        /// <summary>
        /// Parameter identifiers used as keys into the INFO.TXT metadata dictionary built by
        /// FetchMetadata.
        /// </summary>
        private static readonly string SerialNumberKey =
            DataObjectHelper.GetIdentifier(ParameterId.Diagn_SerialNo);
     
        private static readonly string DeviceIdentTypeKey =
            DataObjectHelper.GetIdentifier(ParameterId.Diagn_DeviceIdentCod);
     
        private static readonly string TimestampKey =
            DataObjectHelper.GetIdentifier(ParameterId.System_Param_Save_Timestamp);
     
        private static readonly string FirmwareVersionKey =
            DataObjectHelper.GetIdentifier(ParameterId.Diagn_ViewFirmwareVersion);
     
        private static readonly string DataDefinitionVersionKey =
            DataObjectHelper.GetIdentifier(ParameterId.Diagn_ViewDataDefVersion);

        /// <summary>
        /// Settings files parsed into data object values; each maps to a DataObjectType in
        /// TransferDataObjectFileFromSettingsDirectory.
        /// </summary>
        private const string PRM_SETTINGS_FILE_NAME = "PRM.BIN";
        private const string PZD_SETTINGS_FILE_NAME = "PZD.BIN";
        private const string CHN_SETTINGS_FILE_NAME = "CHN.BIN";

        /// <summary>
        /// Data definition archive that may sit next to the settings files; when its CRC and
        /// versions are usable it is cached locally and loaded instead of the bundled definition.
        /// </summary>
        private const string DATA_DEF_PRZ_FILE_NAME = "DATADEF.PRZ";

        /// <summary>
        /// Per-snapshot metadata file made of Key:Value lines.
        /// </summary>
        private const string SNAPSHOT_META_DATA_FILENAME = "INFO.TXT";

        /// <summary>
        /// Compared against upper-cased device file names, so the match ignores case.
        /// </summary>
        private static readonly List<string> DataObjectSettingsFileNames = new()
        {
            PRM_SETTINGS_FILE_NAME,
            PZD_SETTINGS_FILE_NAME,
            CHN_SETTINGS_FILE_NAME
        };

        #region public properties

        #region Write to section

        public ReactiveCommand<RxVoid, RxVoid> TransferSelectedSnapshotsCommand { get; }

        /// <summary>
        /// Shares canTransferObs with the transfer command, so it is enabled when at least one
        /// snapshot is selected and the device is connected and idle.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> DeleteSelectedSnapshotsCommand { get; }

        /// <summary>
        /// Enabled when the device list is non-empty, whatever the selection.
        /// </summary>
        public ReactiveCommand<RxVoid, RxVoid> DeleteAllSnapshotsCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> RefreshFileListingCommand { get; }

        public ReactiveCommand<RxVoid, RxVoid> OpenSnapshotDirectoryCommand { get; }

        /// <summary>
        /// Uses the proxy's TransferredSnapshotPath, which the shown code sets only after a
        /// successful transfer.
        /// </summary>
        public ReactiveCommand<SnapshotProxy, RxVoid> OpenSnapshotCommand { get; }

        #endregion

        #region Read only

        /// <summary>
        /// Each setter in this region compares against the stored value and raises PropertyChanged
        /// only on a real change, so repeated assignments in the busy sequences do not refresh the
        /// view.
        /// </summary>
        private bool _showCancelButton;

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

        private string _cancelButtonTitle;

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

        private double _progress;

        public double Progress
        {
            get => _progress;

            set
            {
                // Math.Abs of the difference is below double.Epsilon only when the two values are
                // equal, so every distinct progress value is published.
                if (Math.Abs(value - _progress) < double.Epsilon)
                {
                    return;
                }

                _progress = value;
                RaisePropertyChanged();
            }
        }

        private bool _hideProgress;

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

        private bool _isIndeterminate;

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

        #endregion

        /// <summary>
        /// Filled by RefreshFileListingAsync with supported snapshots only and cleared at the start
        /// of each refresh.
        /// </summary>
        public ObservableCollection<SnapshotProxy> SnapshotsOnDevice { get; }

        /// <summary>
        /// The commands copy this with ToList before working, so selection changes during a run do
        /// not alter the set being processed.
        /// </summary>
        public ObservableCollection<SnapshotProxy> SelectedSnapshotsOnDevice { get; }

        public MainViewModel MainViewModel { get; }

        /// <summary>
        /// Enabled only while IsBusy and ShowCancelButton are both true, so the listing, which
        /// hides the button, cannot be cancelled.
        /// </summary>
        public ICommand CancelButtonCommand { get; }

        #endregion

        public SnapshotTransferDialogViewModel(
            PhysicalDeviceViewModel physicalDeviceViewModel,
            RecentFilesService recentFilesService,
            CDT2Settings cdt2Settings)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _recentFilesService = recentFilesService;
            _cdt2Settings = cdt2Settings;

            // All device I/O in this class goes through this service, which is taken from the
            // device view model rather than created here.
            _renlanixService = physicalDeviceViewModel.RenlanixService;

            SnapshotsOnDevice = new ObservableCollection<SnapshotProxy>();

            SelectedSnapshotsOnDevice = new ObservableCollection<SnapshotProxy>();

            MainViewModel = ViewModelLocator.Instance.MainViewModel;

            // Emits whether the selection is non-empty on each change. DistinctUntilChanged drops
            // repeats, and Replay(1).RefCount gives both command predicates that use this stream
            // the latest value. FromEventPattern emits nothing before the first CollectionChanged,
            // so combinations built on it produce no value until then.
            var anyChosenSnapshots = Observable
                .FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                    handler => SelectedSnapshotsOnDevice.CollectionChanged += handler,
                    handler => SelectedSnapshotsOnDevice.CollectionChanged -= handler)
                .Select(x => x.Sender is ObservableCollection<SnapshotProxy> chosenSnapshots
                    ? chosenSnapshots.Any()
                    : throw new InvalidOperationException())
                .DistinctUntilChanged()
                .Replay(1).RefCount();

            // The same pattern for the device list. The Clear at the start of each refresh raises
            // CollectionChanged, which gives this stream a value.
            var anySnapshotsOnDevice = Observable
                .FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                    handler => SnapshotsOnDevice.CollectionChanged += handler,
                    handler => SnapshotsOnDevice.CollectionChanged -= handler)
                .Select(x => x.Sender is ObservableCollection<SnapshotProxy> snapshotsOnDevice
                    ? snapshotsOnDevice.Any()
                    : throw new InvalidOperationException())
                .DistinctUntilChanged()
                .Replay(1).RefCount();

            // Busy state as a stream; folding it into every device command keeps a second
            // operation from starting while one runs.
            var isAppBusyObs = this.WhenNotifyPropertyChanged(nameof(IsBusy), x => x.IsBusy)
                .DistinctUntilChanged().Replay(1).RefCount();

            // connected == true treats a null connection state as disconnected. For example,
            // connected true with IsBusy false gives true; any other combination gives false.
            var canSendCommandsObs = _physicalDeviceViewModel.IsConnectedObs.CombineLatest(isAppBusyObs,
                (connected, isBusy) => connected == true && !isBusy);

            var canTransferObs = anyChosenSnapshots.CombineLatest(canSendCommandsObs,
                (anySelected, connectedAndNotBusy) => anySelected && connectedAndNotBusy);

            var canDeleteObs = anySnapshotsOnDevice.CombineLatest(canSendCommandsObs,
                (anySnapshots, connectedAndNotBusy) => anySnapshots && connectedAndNotBusy);

            TransferSelectedSnapshotsCommand = ReactiveCommand.Create(TransferSelectedSnapshots, canTransferObs)
                .DisposeWith(_compositeDisposable);

            DeleteSelectedSnapshotsCommand = ReactiveCommand.Create(DeleteSelectedSnapshots, canTransferObs)
                .DisposeWith(_compositeDisposable);

            DeleteAllSnapshotsCommand = ReactiveCommand.Create(DeleteAllSnapshots, canDeleteObs)
                .DisposeWith(_compositeDisposable);

            RefreshFileListingCommand = ReactiveCommand.Create(RefreshFileListing, canSendCommandsObs)
                .DisposeWith(_compositeDisposable);

            // Cancel needs no device connection, since it only signals the current token source.
            CancelButtonCommand = ReactiveCommand.Create(Cancel, this
                    .WhenAnyValue(x => x.IsBusy, x => x.ShowCancelButton, (busy, showCancelButton) =>
                        busy && showCancelButton))
                .DisposeWith(_compositeDisposable);

            OpenSnapshotDirectoryCommand = ReactiveCommand.Create(OpenSnapshotDirectory)
                .DisposeWith(_compositeDisposable);

            OpenSnapshotCommand = ReactiveCommand.Create<SnapshotProxy>(OpenSnapshot)
                .DisposeWith(_compositeDisposable);

            CancelButtonTitle = SoftwareTexts.T_Cancel;
        }

        /// <summary>
        /// Opens the locally saved snapshot through the main window's file-opening path, passing
        /// the recent files service and settings along. It is also called directly after a
        /// single-snapshot transfer.
        /// </summary>
        private async void OpenSnapshot(SnapshotProxy snapshotProxy)
        {
            await ViewModelLocator.Instance.MainViewModel.OpenFile(snapshotProxy.TransferredSnapshotPath,
                _recentFilesService, _cdt2Settings, View);
        }

        /// <summary>
        /// UseShellExecute makes the shell open the folder path itself; any exception from starting
        /// it is shown as an error on this view.
        /// </summary>
        private void OpenSnapshotDirectory()
        {
            try
            {
                Process.Start(new ProcessStartInfo(SpecialFolders.UserDocumentsPathSnapshots) { UseShellExecute = true });
            }
            catch (Exception exception)
            {
                MessageBoxEx.ShowError(View, exception);
            }
        }

        private void Cancel()
        {
            _cancellationTokenSource?.Cancel();
        }

        /// <summary>
        /// Lists the device snapshots as soon as the dialog appears.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Detaches the progress handler from the shared service and disposes the commands; it
        /// always returns true.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            if (_readFileProgressHandler != null)
            {
                _renlanixService.ReadFileInProgress -= _readFileProgressHandler;
            }

            _compositeDisposable.Dispose();

            return true;
        }

        /// <summary>
        /// Lists every directory under the device snapshot folder behind an indeterminate,
        /// non-cancellable busy overlay. Each directory becomes a SnapshotProxy through
        /// FetchSnapshotAsync, one device round trip after another, and is kept only if its
        /// DeviceIdentType is in RstxFolders.SupportedDeviceIdentTypeIds. A listing error is shown
        /// with the service message substituted for $ERROR$, and the list stays empty.
        /// </summary>
        private async Task RefreshFileListingAsync()
        {
            // Clear list beforehand
            SnapshotsOnDevice.Clear();

            // Listing has no cancellation path, so the cancel button is hidden.
            ShowCancelButton = false;
            IsIndeterminate = true;
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_RSTX_ListingSnapshotsPleaseWait;

            var response = await _renlanixService.ReadDirectoryInfoAsync(RstxFolders.SnapshotsFullPathDirectory);

            if (!response.Error)
            {
                // Only directories count as snapshots, and loose files in the snapshot folder are
                // ignored here, although DeleteAllSnapshotsAsync removes them.
                var primaryDirectories =
                    response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.Directory);

                foreach (var directoryObjectInfo in primaryDirectories)
                {
                    var snapshotProxy = await FetchSnapshotAsync(directoryObjectInfo);

                    // A null proxy comes from a failed read. A proxy whose ident type is outside
                    // the supported list is dropped without a message.
                    if (snapshotProxy != null &&
                        RstxFolders.SupportedDeviceIdentTypeIds.Contains((int)snapshotProxy.DeviceIdentType))
                    {
                        SnapshotsOnDevice.Add(snapshotProxy);
                    }
                }
            }
            else
            {
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_RSTX_ErrorWhileListingSnapshots.Replace("$ERROR$",
                        response.ServiceProtocol.ErrorMessage));
            }

            IsBusy = false;
        }

        /// <summary>
        /// Builds a proxy for one snapshot directory from its listing. If INFO.TXT is present and
        /// readable, its metadata fills the proxy; if the read fails, the error is shown and null
        /// is returned. Without INFO.TXT the user is warned, but a proxy is still built from empty
        /// metadata with ProductType Unknown, so it is still sized and given a status.
        /// </summary>
        private async Task<SnapshotProxy> FetchSnapshotAsync(DirectoryObjectInfo directoryObjectInfo)
        {
            var snapshotRootFullPath = Path.Combine(RstxFolders.SnapshotsFullPathDirectory, directoryObjectInfo.Name);
            var response = await _renlanixService.ReadDirectoryInfoAsync(snapshotRootFullPath);

            // A missing response or listing yields null without a message, and the caller then
            // skips this directory.
            if (response?.DirectoryInfo?.DirectoryObjects == null)
            {
                return null;
            }

            var snapshotInfoFile = response.DirectoryInfo.DirectoryObjects
                .SingleOrDefault(x => x.Type == DirectoryObjectInfoType.File && x.Name == SNAPSHOT_META_DATA_FILENAME);

            // A lazy sequence that GetSnapshotSize enumerates to find the SETTINGS and LOGFILES
            // entries.
            var subDirs = response.DirectoryInfo.DirectoryObjects
                .Where(x => x.Type == DirectoryObjectInfoType.Directory);

            if (snapshotInfoFile != null)
            {
                var path = Path.Combine(snapshotRootFullPath, SNAPSHOT_META_DATA_FILENAME);
                var readFileResponse = await _renlanixService.ReadFileAsync(path);

                if (!readFileResponse.Error)
                {
                    var metaDataDict = FetchMetadata(readFileResponse);

                    return await CreateSnapshotProxyAsync(metaDataDict, subDirs,
                        snapshotRootFullPath);
                }

                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_RSTX_ErrorWhileReadingSnapshotMetadataFile.Replace("$ERROR$",
                        readFileResponse.ServiceProtocol.ErrorMessage));
            }
            else
            {
                MessageBoxEx.ShowError(View,
                    SoftwareTexts.T_RSTX_SnapshotMetadataFileDoesNotExist.Replace("$PATH$",
                        snapshotRootFullPath));

                var snapshotProxy = await CreateSnapshotProxyAsync(new Dictionary<string, string>(), subDirs,
                    snapshotRootFullPath);
                
                snapshotProxy.ProductType = ProductType.Unknown;

                return snapshotProxy;
            }

            return null;
        }
    
        /// <summary>
        /// Decodes the file as UTF-8, splits it on CRLF only, and splits each line at ':' while
        /// dropping empty pieces. The first piece is the key and the second the value. For example,
        /// 'Key:42' gives Key -&gt; 42, and with 'Key:a:b' only a is kept.
        /// </summary>
        [Localizable(false)]
        private static Dictionary<string, string> FetchMetadata(AppResponseReadFile readFileResponse)
        {
            var lines = Encoding.UTF8.GetString(readFileResponse.Data).Split(new [] { "\r\n"}, StringSplitOptions.RemoveEmptyEntries);
            var dict = new Dictionary<string, string>();

            foreach (var line in lines)
            {
                var tokens = line.Split(new[] { ':' }, StringSplitOptions.RemoveEmptyEntries);
                // A line with no value gets an empty value, and a repeated key makes Add throw.
                dict.Add(tokens[0], tokens.Length > 1 ? tokens[1] : string.Empty);
            }

            return dict;
        }

        /// <summary>
        /// Fills a new proxy from optional metadata keys. Each key is applied only if present, so a
        /// missing key leaves that property at its default.
        /// </summary>
        private async Task<SnapshotProxy> CreateSnapshotProxyAsync(IReadOnlyDictionary<string, string> dict,
            IEnumerable<DirectoryObjectInfo> subDirs, string snapshotRootFullPath)
        {
            var snapshotProxy = new SnapshotProxy(snapshotRootFullPath);

            if (dict.TryGetValue(FirmwareVersionKey, out var firmwareVersion))
            {
                snapshotProxy.FirmwareVersion = firmwareVersion;
            }

            if (dict.TryGetValue(DataDefinitionVersionKey, out var dataDefinitionVersion))
            {
                snapshotProxy.DataDefinitionVersion = dataDefinitionVersion;
            }

            if (dict.TryGetValue(SerialNumberKey, out var serialNumber))
            {
                snapshotProxy.SerialNumber = serialNumber;
            }

            // Enum.TryParse accepts either a member name or its numeric text, and the product type
            // is derived only when parsing succeeds.
            if (dict.TryGetValue(DeviceIdentTypeKey, out var deviceIdentTypeString) &&
                Enum.TryParse<DeviceIdentType>(deviceIdentTypeString, out var deviceIdentType))
            {
                snapshotProxy.DeviceIdentType = deviceIdentType;
                snapshotProxy.ProductType = deviceIdentType.MapToProductType();
            }

            if (dict.TryGetValue(TimestampKey, out var timestampString))
            {
                // The value is whole seconds counted from the Unix epoch start taken as local
                // time, so '90' lands 90 seconds after that instant. Non-numeric text leaves
                // Timestamp unset.
                if (long.TryParse(timestampString, NumberStyles.Integer, CultureInfo.InvariantCulture, out var secondsSinceEpoch))
                {
                    var timestamp = new DateTime(1970, 1, 1, 0, 0, 0, 0, DateTimeKind.Local);
                    timestamp = timestamp.AddSeconds(secondsSinceEpoch);

                    snapshotProxy.Timestamp = timestamp;
                }
            }

            // A size exists only if a SETTINGS or LOGFILES directory was read; otherwise the
            // snapshot starts as Error. The transfer progress totals skip snapshots without a
            // size.
            var snapshotSize = await GetSnapshotSize(subDirs, snapshotRootFullPath);

            snapshotProxy.SetSnapshotStatus(snapshotSize.HasValue ? FileTransferStatus.Queued : FileTransferStatus.Error);
            snapshotProxy.SizeInBytes = snapshotSize;

            return snapshotProxy;
        }

        /// <summary>
        /// Sums the .cdp and .bin entries of the SETTINGS and LOGFILES subdirectories. The result
        /// stays null when neither subdirectory exists or every read failed. A read error is shown
        /// and the other directory still counts. For example, SETTINGS holding 100- and 200-byte
        /// .bin files with no LOGFILES gives 300.
        /// </summary>
        private async Task<long?> GetSnapshotSize(IEnumerable<DirectoryObjectInfo> subDirs,
            string snapshotRootFullPath)
        {
            long? snapshotSize = null;

            foreach (var directoryObjectInfo in subDirs)
            {
                if (directoryObjectInfo.Name == @"SETTINGS" ||
                    directoryObjectInfo.Name == @"LOGFILES")
                {
                    var subDirFullPath = Path.Combine(snapshotRootFullPath, directoryObjectInfo.Name);
                    var subResponse = await _renlanixService.ReadDirectoryInfoAsync(subDirFullPath);

                    if (!subResponse.Error)
                    {
                        var filteredItems =
                            subResponse.DirectoryInfo.DirectoryObjects.Where(x =>
                                x.Type == DirectoryObjectInfoType.File && x.Name.ToLowerInvariant().EndsWith(@".cdp") ||
                                x.Name.ToLowerInvariant().EndsWith(@".bin")).ToList();

                        // (snapshotSize ?? 0) turns the first readable directory into a number, so
                        // an empty but readable directory gives 0 rather than null.
                        snapshotSize = (snapshotSize ?? 0) + filteredItems.Sum(x => x.Size);
                    }
                    else
                    {
                        MessageBoxEx.ShowError(View,
                            SoftwareTexts.T_RSTX_ErrorWhileReadingDirContentForSnapshotSize.Replace("$ERROR$",
                                subResponse.ServiceProtocol.ErrorMessage));
                    }
                }
            }

            return snapshotSize;
        }

        /// <summary>
        /// An async void wrapper so the refresh can back a synchronous ReactiveCommand.
        /// </summary>
        private async void RefreshFileListing()
        {
            await RefreshFileListingAsync();
        }

        #region Delete methods

        /// <summary>
        /// Asks for confirmation, naming the serial number and timestamp for one snapshot or the
        /// count for several, and returns unless the answer is Yes. An empty selection leaves the
        /// result at No, so nothing happens. After the run the device list is refreshed, whether
        /// the deletions completed or were cancelled.
        /// </summary>
        private async void DeleteSelectedSnapshots()
        {
            var confirmationResult = MessageBoxResult.No;

            var selected = SelectedSnapshotsOnDevice.ToList();

            if (selected.Count == 1)
            {
                confirmationResult = MessageBoxEx.ShowQuestion(View,
                    SoftwareTexts.T_RSTX_ConfirmationDeletingSingleSnapshot.Replace("$DETAILS$",
                        $@"{selected.First().SerialNumber} / {selected.First().Timestamp:yyyy - MM - dd HH: mm: ss}"),
                    SoftwareTexts.T_RSTX_DeleteSnapshot, defaultButton: MessageBoxResult.No);
            }
            else if (selected.Count > 1)
            {
                confirmationResult = MessageBoxEx.ShowQuestion(View,
                    SoftwareTexts.T_RSTX_ConfirmationDeletingSelectedSnapshots.Replace("$COUNT$",
                        $@"{selected.Count}"),
                    SoftwareTexts.T_RSTX_DeleteSnapshots, defaultButton: MessageBoxResult.No);
            }

            if (confirmationResult != MessageBoxResult.Yes)
            {
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            // With one snapshot the bar is indeterminate. With several, each finished delete moves
            // it on; for example, 4 snapshots report 25, 50, 75 and 100.
            IsIndeterminate = selected.Count < 2;

            ShowCancelButton = true;
            Progress = 0;
            IsBusy = true;

            var progress = new Progress<double>();
            // Progress<T> captures the synchronization context current at construction, so
            // ProgressChanged runs on the UI thread when the object is created here.
            progress.ProgressChanged += (_, d) => Progress = d;

            await DeleteSelectedSnapshotsAsync(selected, progress, _cancellationTokenSource);

            IsBusy = false;

            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Confirms, then wipes the whole device snapshot folder through the static helper and
        /// lists it again.
        /// </summary>
        private async void DeleteAllSnapshots()
        {
            if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_RSTX_ConfirmationDeleteAllSnapshots,
                    SoftwareTexts.T_RSTX_DeleteAllSnapshots, defaultButton: MessageBoxResult.No) !=
                MessageBoxResult.Yes)
            {
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            IsIndeterminate = true;
            ShowCancelButton = true;
            IsBusy = true;

            await DeleteAllSnapshotsAsync(_renlanixService, View, _cancellationTokenSource);

            IsBusy = false;

            await RefreshFileListingAsync();
        }

        /// <summary>
        /// Public and static, so it runs with any IIoService and owner window. It lists the
        /// snapshot folder once, deletes loose files first and then directories, and checks the
        /// token before each call. A cancel breaks the current loop, and the directory loop then
        /// stops at its first check. A failed delete shows its message and the loop continues; for
        /// example, 2 files and 3 directories make 5 delete calls when nothing fails.
        /// </summary>
        public static async Task DeleteAllSnapshotsAsync(IIoService renlanixService, Window view, CancellationTokenSource cts)
        {
            var response = await renlanixService.ReadDirectoryInfoAsync(RstxFolders.SnapshotsFullPathDirectory);

            if (cts.IsCancellationRequested)
            {
                return;
            }

            if (!response.Error)
            {
                var files = response.DirectoryInfo.DirectoryObjects
                    .Where(x => x.Type == DirectoryObjectInfoType.File);

                foreach (var file in files)
                {
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }

                    var filePath = Path.Combine(RstxFolders.SnapshotsFullPathDirectory, file.Name);

                    var deleteResponse = await renlanixService.WriteDeleteFileAsync(filePath);

                    if (deleteResponse.Error)
                    {
                        MessageBoxEx.ShowError(view,
                            SoftwareTexts.T_RSTX_ErrorWhileDeletingFile.Replace("$ERROR$",
                                deleteResponse.ServiceProtocol.ErrorMessage ?? ""));
                    }
                }

                var directories = response.DirectoryInfo.DirectoryObjects
                    .Where(x => x.Type == DirectoryObjectInfoType.Directory);

                foreach (var directory in directories)
                {
                    if (cts.IsCancellationRequested)
                    {
                        break;
                    }

                    var directoryPath = Path.Combine(RstxFolders.SnapshotsFullPathDirectory, directory.Name);

                    var deleteResponse = await renlanixService.WriteDeleteDirectoryAsync(directoryPath);

                    if (deleteResponse.Error)
                    {
                        MessageBoxEx.ShowError(view,
                            SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$",
                                deleteResponse.ServiceProtocol.ErrorMessage ?? ""));
                    }
                }
            }
            else
            {
                MessageBoxEx.ShowError(view,
                    SoftwareTexts.T_RSTX_ErrorWhileDeletingAllSnapshots.Replace("$ERROR$",
                        response.ServiceProtocol.ErrorMessage ?? ""));
            }
        }

        /// <summary>
        /// Deletes each selected snapshot's base directory in order, checking the token before each
        /// one, so a cancel takes effect after the current delete. An exception is shown and the
        /// loop moves on. Progress is reported only after a delete call returns without throwing.
        /// </summary>
        private async Task DeleteSelectedSnapshotsAsync(IReadOnlyList<SnapshotProxy> snapshotsToDelete,
            IProgress<double> progress, CancellationTokenSource cts)
        {
            if (cts.IsCancellationRequested)
            {
                return;
            }

            for (var index = 0; index < snapshotsToDelete.Count; index++)
            {
                if (cts.IsCancellationRequested)
                {
                    return;
                }

                var snapshotToDelete = snapshotsToDelete[index];

                try
                {
                    await _renlanixService.WriteDeleteDirectoryAsync(snapshotToDelete.BaseDirectory);

                    // Reports the completed fraction of the list; for example, 3 snapshots report
                    // 33.3, 66.7 and 100.
                    progress.Report(100d * (index + 1d) / snapshotsToDelete.Count);
                }
                catch (Exception exception)
                {
                    MessageBoxEx.ShowError(View, exception);
                }
            }
        }

        #endregion
        
        #region Transfer methods

        /// <summary>
        /// Picks and validates a local target folder, then transfers a copy of the selection with
        /// determinate, cancellable progress, after resetting each proxy. When exactly one snapshot
        /// was chosen and it ended as Transferred, the user is offered to open it at once.
        /// </summary>
        private async void TransferSelectedSnapshots()
        {
            var dialogDefaultPath = SpecialFolders.UserDocumentsPathSnapshots;

            // FolderBrowserEx starts at the user's snapshot documents folder and writes the chosen
            // folder back through the ref argument.
            var isResultOk =
                FolderBrowserEx.ShowDialog(ref dialogDefaultPath,
                    SoftwareTexts.T_RSTX_SelectLocalDirectoryForSavingSnapshots);

            if (!isResultOk)
            {
                return;
            }

            var validateResult = TryValidateSaveFolderPath(dialogDefaultPath, out var errorMessage);

            if (!validateResult)
            {
                MessageBoxEx.ShowError(View, errorMessage);
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            IsIndeterminate = false;
            ShowCancelButton = true;
            Progress = 0;
            BusyMessage = SoftwareTexts.T_RSTX_SelectedSnapshotsAreBeeingTransmittedPleaseWait;

            IsBusy = true;

            var selected = SelectedSnapshotsOnDevice.ToList();
            selected.ForEach(x => x.Reset());

            await TransferSelectedSnapshotsAsync(selected, dialogDefaultPath, _cancellationTokenSource);

            IsBusy = false;

            if (selected.Count == 1)
            {
                if (selected.First().SnapshotStatus.Value == FileTransferStatus.Transferred)
                {
                    var confirmationResult = MessageBoxEx.ShowQuestion(View,
                        SoftwareTexts.T_RSTX_ConfirmationOpenTransmittedSnapshotNow,
                        SoftwareTexts.T_PhysicalDeviceViewModel_OpenSnapshot, defaultButton: MessageBoxResult.No);

                    if (confirmationResult == MessageBoxResult.Yes)
                    {
                        OpenSnapshot(selected.First());
                    }
                }
            }
        }

        /// <summary>
        /// Runs its checks in order: non-blank, no invalid path characters, accepted by
        /// Path.GetFullPath, and an existing directory. The first failing check sets a localized
        /// message with the path appended, and success sets errorMessage to null.
        /// </summary>
        private static bool TryValidateSaveFolderPath(string path, out string errorMessage)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                errorMessage = SoftwareTexts.T_RSTX_SaveFolderPathNullOrEmptyError;
                return false;
            }

            if (path.IndexOfAny(Path.GetInvalidPathChars()) >= 0)
            {
                errorMessage = SoftwareTexts.T_RSTX_GivenPathContainsInvalidCharsError +
                               Environment.NewLine + path;

                return false;
            }

            try
            {
                Path.GetFullPath(path);
            }
            catch (Exception exception)
            {
                errorMessage = SoftwareTexts.T_RSTX_GivenPathIsInvalidError + Environment.NewLine + path
                               + Environment.NewLine + exception.Message;

                return false;
            }

            if (!Directory.Exists(path))
            {
                errorMessage = SoftwareTexts.T_RSTX_GivenDirectoryDoesNotExistError + Environment.NewLine + path;

                return false;
            }

            errorMessage = null;
            return true;
        }

        /// <summary>
        /// Processes the selected snapshots one at a time. Once the token is cancelled, every
        /// remaining proxy is marked Cancelled without a device call. A proxy already Transferred
        /// needs confirmation: No marks it Skipped and Yes requeues it. After each
        /// TransferAndBuildSnapshot, a cancel marks that proxy Cancelled, overriding the status it
        /// reached.
        /// </summary>
        private async Task TransferSelectedSnapshotsAsync(IReadOnlyList<SnapshotProxy> snapshotsToTansfer, string saveFolderPath,
            CancellationTokenSource cts)
        {
            if (cts.IsCancellationRequested)
            {
                return;
            }

            // Detaches the handler from any previous run before the field is overwritten.
            _renlanixService.ReadFileInProgress -= _readFileProgressHandler;

            // Handles each ReadFileInProgress event of the service. It looks up the file by full
            // device path among the FilesToTransfer of sized, non-skipped snapshots and ignores
            // events for other paths. The overall bar is received bytes over summed SizeInBytes,
            // and the snapshot bar is received bytes over its files' total sizes. For example,
            // snapshots of 1000 and 3000 bytes with 500 bytes received in total give 12.5.
            _readFileProgressHandler = (_, e) =>
            {
                var filesToTransfer = snapshotsToTansfer
                    .Where(x => x.SnapshotStatus.Value != FileTransferStatus.Skipped && x.SizeInBytes.HasValue)
                    .SelectMany(x => x.FilesToTransfer)
                    .ToList();

                var matchingFileToUpdate = filesToTransfer.SingleOrDefault(x => x.FullPath == e.Path);

                var totalSize = snapshotsToTansfer
                    .Where(x => x.SnapshotStatus.Value != FileTransferStatus.Skipped && x.SizeInBytes.HasValue)
                    .Sum(x => x.SizeInBytes.Value);

                if (matchingFileToUpdate != null)
                {
                    matchingFileToUpdate.CurrentSize = e.ReceivedBytes;

                    var tempCurrent = filesToTransfer.Sum(x => x.CurrentSize);

                    var newProgress = 100d * tempCurrent / totalSize;

                    Progress = newProgress;

                    var parent = matchingFileToUpdate.Parent;

                    var snapshotProgress =
                        100d * parent.FilesToTransfer.Sum(x => x.CurrentSize) / parent.FilesToTransfer.Sum(x => x.TotalSize);

                    parent.Progress = snapshotProgress;
                }
            };

            // Removing before adding means the new handler is attached exactly once.
            _renlanixService.ReadFileInProgress -= _readFileProgressHandler;
            _renlanixService.ReadFileInProgress += _readFileProgressHandler;

            foreach (var snapshotProxy in snapshotsToTansfer)
            {
                if (cts.IsCancellationRequested)
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Cancelled);
                    continue;
                }

                if (snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Transferred)
                {
                    var transmitAgainQuestion = SoftwareTexts.T_RSTX_ConfirmationSnapshotAlreadyTransmittedTransmitAgain
                        .Replace(@"$DETAILS$",
                            string.Format(@"{0} / {1:yyyy-MM-dd HH:mm:ss}",
                                snapshotProxy.SerialNumber,
                                snapshotProxy.Timestamp));

                    var messageBoxResult =
                        MessageBoxEx.ShowQuestion(View, transmitAgainQuestion,
                            SoftwareTexts.T_RSTX_ConfirmationTransmitAgainHeader,
                            defaultButton: MessageBoxResult.No);

                    if (messageBoxResult != MessageBoxResult.Yes)
                    {
                        snapshotProxy.SetSnapshotStatus(FileTransferStatus.Skipped);
                        continue;
                    }
                    else
                    {
                        snapshotProxy.SetSnapshotStatus(FileTransferStatus.Queued);
                    }
                }

                await TransferAndBuildSnapshot(saveFolderPath, cts, snapshotProxy);

                if (cts.IsCancellationRequested)
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Cancelled);
                }
            }
        }

        /// <summary>
        /// Downloads one snapshot and packages it as a local snapshot file. It validates the serial
        /// number, makes a temporary folder, copies the LOGFILES files, and reads SETTINGS for
        /// DATADEF.PRZ and the .BIN files. It then loads a definition, applies the values, writes a
        /// .cdf and calls SaveSnapshotFile. Cancellation or an Error status ends it at the checks
        /// between steps.
        /// </summary>
        private async Task TransferAndBuildSnapshot(string saveFolderPath, CancellationTokenSource cts,
            SnapshotProxy snapshotProxy)
        {
            string tempFolder = null;

            try
            {
                var logFilesPath = Path.Combine(snapshotProxy.BaseDirectory, @"LOGFILES");
                var settingsPath = Path.Combine(snapshotProxy.BaseDirectory, @"SETTINGS");

                // snapshot folder
                var folderName = snapshotProxy.SerialNumber;

                // The serial number becomes a folder and file name, so a blank value or one with
                // invalid file name characters fails the snapshot before any device read.
                if (string.IsNullOrWhiteSpace(folderName) || ContainsInvalidFileNameChars(folderName))
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);

                    MessageBoxEx.ShowError(View,
                        SoftwareTexts.T_RSTX_ErrorWhileTransferringFile.Replace(@"$FILE$", folderName ?? "")
                            .Replace(@"$ERROR$",
                                SoftwareTexts.T_RSTX_InvalidCharsInFolderNameError.Replace("$FOLDERNAME$",
                                    folderName)));

                    return;
                }

                // GetRandomFileName gives each run its own directory under the temp path, with the
                // serial-number folder inside it.
                tempFolder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                var snapshotTempFolder = Path.Combine(tempFolder, folderName);

                Directory.CreateDirectory(snapshotTempFolder);

                snapshotProxy.SetSnapshotStatus(FileTransferStatus.Transferring);

                var response = await _renlanixService.ReadDirectoryInfoAsync(logFilesPath);

                // First iteration for CDP and BIN
                foreach (var dirInfoObject in response.DirectoryInfo.DirectoryObjects)
                {
                    // Returning here still runs the finally block, so the temp folder is removed
                    // and the status already set is kept.
                    if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                    {
                        return;
                    }

                    if (dirInfoObject.Type == DirectoryObjectInfoType.File)
                    {
                        await TransferFileFromLogFilesDirectory(cts, snapshotProxy, logFilesPath, dirInfoObject,
                            snapshotTempFolder, folderName);
                    }
                }

                // Collects the raw value bytes and optional status byte for each data object
                // identifier across all settings files; they are applied once the data definition
                // is loaded.
                var allDataObjectsDict = new Dictionary<string, Tuple<byte[], byte?>>();

                if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                {
                    return;
                }

                response = await _renlanixService.ReadDirectoryInfoAsync(settingsPath);
                var loadDataDefFromProtobuf = false;
                string dataDefPrzLocalFileName = null;
                uint? crc = null;

                // OrderByDescending on the name test lists DATADEF.PRZ first, so its entry is
                // registered for progress before the .BIN files. The other entries keep their
                // listing order because the LINQ sort is stable.
                foreach (var dirInfoObject in response.DirectoryInfo.DirectoryObjects
                             .OrderByDescending(x => x.Name == DATA_DEF_PRZ_FILE_NAME).ToList())
                {
                    if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                    {
                        return;
                    }

                    if (dirInfoObject.Type == DirectoryObjectInfoType.File)
                    {
                        #region DATADEF.PRZ

                        if (dirInfoObject.Name == DATA_DEF_PRZ_FILE_NAME)
                        {
                            var dataDefPrzFullPath = Path.Combine(settingsPath, dirInfoObject.Name);

                            var dataDefPrzCrcResponse =
                                await _renlanixService.ReadFileCrcAsync(dataDefPrzFullPath);

                            // A CRC error or warning skips the archive and leaves
                            // loadDataDefFromProtobuf false, so the bundled definition is used.
                            if (!dataDefPrzCrcResponse.Error && !dataDefPrzCrcResponse.Warning)
                            {
                                crc = dataDefPrzCrcResponse.Checksum;
                                var firmwareVersionHelper =
                                    new EmbeddedVersion(snapshotProxy.FirmwareVersion,
                                        snapshotProxy.DataDefinitionVersion);

                                // Both versions must be present in the metadata to derive the
                                // cache file name; otherwise the bundled definition is used.
                                if (firmwareVersionHelper
                                    is { HasFirmwareVersion: true, HasDataDefinitionVersion: true })
                                {
                                    // The cache name is derived from the device CRC, the data
                                    // definition version string and the variant, so a different
                                    // archive on the device maps to a different local file.
                                    var dataDefFileName = DatadefinitionFromDeviceService.GetFileName(
                                        dataDefPrzCrcResponse.Checksum, firmwareVersionHelper.DataDefinitionVersionString,
                                         firmwareVersionHelper.VariantNumber);

                                    var localPath = DatadefinitionFromDeviceService.GetLocalPath(snapshotProxy.ProductType);

                                    dataDefPrzLocalFileName = Path.Combine(localPath, dataDefFileName);

                                    // A cached archive is reused without reading it from the
                                    // device. Otherwise it is downloaded with the token and
                                    // written to the cache, and only a complete, error-free read
                                    // enables loading from it.
                                    if (!File.Exists(dataDefPrzLocalFileName))
                                    {
                                        snapshotProxy.FilesToTransfer.Add(new FileToTransfer(snapshotProxy,
                                            dataDefPrzFullPath, dirInfoObject.Size));

                                        var dataDefPrzRead =
                                            await _renlanixService.ReadFileAsync(dataDefPrzFullPath,
                                                cts.Token, -1);

                                        if (!cts.IsCancellationRequested
                                            && !dataDefPrzRead.IsCancelled
                                            && !dataDefPrzRead.Error)
                                        {
                                            Directory.CreateDirectory(Path.GetDirectoryName(dataDefPrzLocalFileName)!);

                                            File.WriteAllBytes(dataDefPrzLocalFileName, dataDefPrzRead.Data);

                                            loadDataDefFromProtobuf = true;
                                        }
                                    }
                                    else
                                    {
                                        loadDataDefFromProtobuf = true;
                                    }
                                }
                            }
                        }

                        #endregion

                        #region Data objects - *.BIN

                        else if (DataObjectSettingsFileNames.Contains(dirInfoObject.Name.ToUpperInvariant()))
                        {
                            await TransferDataObjectFileFromSettingsDirectory(cts, snapshotProxy, settingsPath,
                                dirInfoObject, allDataObjectsDict);
                        }

                        #endregion
                    }
                }

                // Built after every settings file has been read, since the parsed values can only
                // be applied through the loaded definition.
                var renlanixDeviceInfoService =
                    await CreateRenlanixDeviceInfoService(snapshotProxy, loadDataDefFromProtobuf,
                        dataDefPrzLocalFileName, crc);

                foreach (var dataObjectKvp in allDataObjectsDict)
                {
                    if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                    {
                        return;
                    }

                    var dataObject = renlanixDeviceInfoService.DefinitionService.DataObjectRepository
                        .Get(dataObjectKvp.Key);

                    // An identifier unknown to the loaded definition aborts the whole snapshot.
                    // The message names the identifier and the definition version, and the
                    // exception is caught below as Error without a second message.
                    if (dataObject == null)
                    {
                        MessageBoxEx.ShowError(View,
                            SoftwareTexts.T_RSTX100_DataObjectNotFoundInDataDefinition.Replace(@"$DATAOBJECT$",
                                "'" + dataObjectKvp.Key + "'").Replace(@"$DATADEFVERSION$",
                                "'" + renlanixDeviceInfoService.DefinitionService.LoadedVersion + "'"));

                        throw new DataObjectNotFoundException(dataObjectKvp.Key);
                    }

                    // Stores each value as if read from the actuator, together with the status
                    // byte parsed for PZD and CHN entries, which is null for parameters.
                    dataObject.ValueAbstract.SetValueBase(dataObjectKvp.Value.Item1, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums.OriginOfValue.Actuator);
                    dataObject.ReadStatusByte = dataObjectKvp.Value.Item2;
                }

                if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                {
                    return;
                }

                var allDataObjects = renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix
                    .GetAllRenlanix().ToList();

                // The dataset takes the snapshot timestamp converted to UTC, plus a description
                // carrying the device view model's current FirmwareVersion rather than the
                // snapshot's own.
                var snapshotDataset = DeviceConfigViewModel.CreateUserDataset(renlanixDeviceInfoService,
                    allDataObjects, snapshotProxy.Timestamp.ToUniversalTime(),
                    $@"RSTX-100 - {_physicalDeviceViewModel.FirmwareVersion} / {DeviceConfigViewModel.DefaultSnapshotDescription}");

                var serialNumberDataObject = renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix
                    .GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.Diagn_SerialNo));

                var timestampDataObject = renlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix
                    .GetRenlanix(DataObjectHelper.GetIdentifier(ParameterId.Diagn_ViewTimeSinceRestart));

                // The .cdf name comes from the serial number and time-since-restart values just
                // applied to the definition, not from the INFO.TXT metadata.
                var cdfFileName = DeviceConfigViewModel.CreateCdfFilename(
                    serialNumberDataObject.ValueAbstract.GetValueAsString(), timestampDataObject.ValueAbstract.GetValueAsString());

                cdfFileName += @".cdf";

                if (cts.IsCancellationRequested || snapshotProxy.SnapshotStatus.Value == FileTransferStatus.Error)
                {
                    return;
                }

                XmlHelper.SerializeObject(snapshotDataset, Path.Combine(snapshotTempFolder, cdfFileName));
                
                // SaveSnapshotFile returns a file path. The snapshot counts as Transferred only if
                // that path exists, and the path is kept for OpenSnapshot.
                var tmpFileName = PhysicalDeviceViewModel.SaveSnapshotFile(tempFolder, snapshotTempFolder,
                    snapshotProxy.SerialNumber, saveFolderPath, View, snapshotProxy.Timestamp);

                if (!string.IsNullOrEmpty(tmpFileName) && File.Exists(tmpFileName))
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Transferred);
                    snapshotProxy.TransferredSnapshotPath = tmpFileName;
                }
            }
            catch (DataObjectNotFoundException)
            {
                snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);
            }
            catch (Exception exception)
            {
                snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);

                MessageBoxEx.ShowError(View, exception);
            }
            finally
            {
                // Runs on success, early return and error alike; the recursive delete removes the
                // downloaded files and the .cdf.
                if (!string.IsNullOrEmpty(tempFolder) && Directory.Exists(tempFolder))
                {
                    Directory.Delete(tempFolder, true);
                }
            }
        }

        /// <summary>
        /// Registers the file for progress before reading, so ReadFileInProgress events can find it
        /// by path. A complete read of PRM, PZD or CHN is parsed and merged into the shared
        /// dictionary, and an empty file adds nothing. A cancelled read changes nothing, while a
        /// failed read marks the snapshot Error and shows the service message.
        /// </summary>
        private async Task TransferDataObjectFileFromSettingsDirectory(CancellationTokenSource cts,
            SnapshotProxy snapshotProxy,
            string settingsPath, DirectoryObjectInfo dirInfoObject,
            Dictionary<string, Tuple<byte[], byte?>> allDataObjectsDict)
        {
            var fullPath = Path.Combine(settingsPath, dirInfoObject.Name);

            snapshotProxy.FilesToTransfer.Add(new FileToTransfer(snapshotProxy, fullPath,
                dirInfoObject.Size));

            var readFileResponse =
                await _renlanixService.ReadFileAsync(fullPath, cts.Token, -1);

            if (!cts.IsCancellationRequested)
            {
                if (!readFileResponse.IsCancelled && !readFileResponse.Error)
                {
                    var dataObjectType = Path.GetFileName(readFileResponse.Path).ToUpperInvariant() switch
                    {
                        PRM_SETTINGS_FILE_NAME => DataObjectType.Param,
                        PZD_SETTINGS_FILE_NAME => DataObjectType.Pzd,
                        CHN_SETTINGS_FILE_NAME => DataObjectType.Chn,

                        _ => DataObjectType.Invalid
                    };

                    if (dataObjectType != DataObjectType.Invalid)
                    {
                        try
                        {
                            if (readFileResponse.Data != null && readFileResponse.Data.Any())
                            {
                                var result = ParseSettings(readFileResponse.Data, dataObjectType);

                                foreach (var entry in result)
                                {
                                    // Add throws on an identifier already present from an earlier
                                    // file; the catch turns that, like a parse failure, into an
                                    // Error status and a message.
                                    allDataObjectsDict.Add(entry.Key, entry.Value);
                                }
                            }
                        }
                        catch (Exception exception)
                        {
                            snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);

                            MessageBoxEx.ShowError(View, exception);
                        }
                    }
                }
                else if (!readFileResponse.IsCancelled)
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);

                    MessageBoxEx.ShowError(View,
                        SoftwareTexts.T_RSTX_ErrorWhileTransferringFile.Replace(@"$FILE$", fullPath ?? "")
                            .Replace(@"$ERROR$", readFileResponse.ServiceProtocol.ErrorMessage ?? ""));
                }
            }
        }

        /// <summary>
        /// Follows the same read pattern as the settings helper but writes into the temp folder. A
        /// .cdp file is renamed to the serial number plus .cdp, and a .bin file keeps its name. Any
        /// other file is read and counted for progress but not saved. An empty read still creates
        /// an empty file.
        /// </summary>
        private async Task TransferFileFromLogFilesDirectory(CancellationTokenSource cts,
            SnapshotProxy snapshotProxy,
            string logFilesPath, DirectoryObjectInfo dirInfoObject, string snapshotTempFolder, string folderName)
        {
            var fullPath = Path.Combine(logFilesPath, dirInfoObject.Name);

            snapshotProxy.FilesToTransfer.Add(new FileToTransfer(snapshotProxy, fullPath, dirInfoObject.Size));

            var readFileResponse =
                await _renlanixService.ReadFileAsync(fullPath, cts.Token, -1);

            if (!cts.IsCancellationRequested)
            {
                if (!readFileResponse.IsCancelled && !readFileResponse.Error)
                {
                    string tmpFilePath = null;

                    if (dirInfoObject.Name.ToLowerInvariant().EndsWith(@".cdp"))
                    {
                        tmpFilePath = Path.Combine(snapshotTempFolder, folderName + @".cdp");
                    }
                    else if (dirInfoObject.Name.ToLowerInvariant().EndsWith(@".bin"))
                    {
                        tmpFilePath = Path.Combine(snapshotTempFolder, dirInfoObject.Name ?? "");
                    }

                    if (!string.IsNullOrEmpty(tmpFilePath))
                    {
                        if (readFileResponse.Data != null && readFileResponse.Data.Any())
                        {
                            File.WriteAllBytes(tmpFilePath, readFileResponse.Data);
                        }
                        else
                        {
                            File.Create(tmpFilePath).Dispose();
                        }
                    }
                }
                else if (!readFileResponse.IsCancelled)
                {
                    snapshotProxy.SetSnapshotStatus(FileTransferStatus.Error);

                    MessageBoxEx.ShowError(View,
                        SoftwareTexts.T_RSTX_ErrorWhileTransferringFile.Replace(@"$FILE$", fullPath ?? "")
                            .Replace(@"$ERROR$", readFileResponse.ServiceProtocol.ErrorMessage ?? ""));
                }
            }
        }

        /// <summary>
        /// Builds a device info service around a data definition for the snapshot. The user level
        /// is copied from the connected device's authorization service, whose
        /// CurrentDeviceUserLevel must have a value or .Value throws. With loadFromDataDefPrz the
        /// definition is read from the cached archive together with crc. Otherwise it comes from
        /// bundled resources chosen by product type, variant and the ident type's generation.
        /// </summary>
        public async Task<RenlanixDeviceInfoService> CreateRenlanixDeviceInfoService(
            SnapshotProxy snapshotProxy, bool loadFromDataDefPrz, string dataDefPrzFileName = null, uint? crc = null)
        {
            var userInfoManager =
                new UserInfoManager(1);
            userInfoManager.UpdateUserLevel(_physicalDeviceViewModel.DeviceAuthorizationService
                .CurrentDeviceUserLevel!.Value);

            var emmbeddedVersion =
                new EmbeddedVersion(snapshotProxy.FirmwareVersion, snapshotProxy.DataDefinitionVersion);
            DataDefinitionServiceRenlanix dataDefinition;

            if (loadFromDataDefPrz)
            {
                dataDefinition = new DataDefinitionServiceRenlanix(userInfoManager);
                await dataDefinition.LoadFromProtobufZipFile(dataDefPrzFileName, crc);
            }
            else
            {
                dataDefinition = await DataDefinitionServiceRenlanix.CreateAndLoad(snapshotProxy.ProductType, emmbeddedVersion, userInfoManager, new Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider.ResourceStreamProviderDataDefinition
                    (snapshotProxy.ProductType, emmbeddedVersion.VariantNumber, snapshotProxy.DeviceIdentType.GetGeneration()));
            }


            return RenlanixDeviceInfoService.Create(dataDefinition, null);
        }

        /// <summary>
        /// Parses a settings binary. A 16-byte header is skipped, then records follow back to back,
        /// each made of a 2-byte id, a 2-byte length, 2 attribute bytes and length value bytes,
        /// read in the platform's byte order. For PZD and CHN the attribute bytes become the status
        /// byte; for parameters they are skipped. A repeated identifier makes Add throw.
        /// </summary>
        private Dictionary<string, Tuple<byte[], byte?>> ParseSettings(byte[] data, DataObjectType dataObjectType)
        {
            var dict = new Dictionary<string, Tuple<byte[], byte?>>();

            var input = data.ToList();

            // GetRange(0, 16).Count is 16 when the data has at least 16 bytes and throws
            // otherwise, which the caller catches as a parse error.
            var pCurrentIndex = input.GetRange(0, 16).Count;

            // Data of 16 or 17 bytes has no room for a record and returns an empty dictionary.
            if (pCurrentIndex >= input.Count - 1)
            {
                return dict;
            }

            do
            {
                var id = BitConverter.ToUInt16(input.GetRange(pCurrentIndex, 2).ToArray(), 0 /* offset */);
                var length = BitConverter.ToUInt16(input.GetRange(pCurrentIndex + 2, 2).ToArray(), 0 /* offset */);

                byte? idAttribute = null;

                if (dataObjectType == DataObjectType.Pzd || dataObjectType == DataObjectType.Chn)
                {
                    var idAttrPart0 = input.GetRange(pCurrentIndex + 4 /* 1 byte */, 1);
                    var idAttrPart1 = input.GetRange(pCurrentIndex + 5 /* 1 byte */, 1);

                    // Shifts the second byte left by 7 and XORs in the first, keeping the low 8
                    // bits after the cast.
                    var idAttr = (byte)((idAttrPart1[0] << 7) ^ idAttrPart0[0]);

                    idAttribute = idAttr;
                }

                // A length reaching past the end of the data makes GetRange throw.
                var value = input.GetRange(pCurrentIndex + 6, length);

                var identifier = DataObjectHelper.GetIdentifier(dataObjectType, id);

                dict.Add(identifier, new Tuple<byte[], byte?>(value.ToArray(), idAttribute));

                // For example, a record at offset 16 with length 3 holds its value at 22 to 24,
                // and the next record starts at 25. The loop ends once fewer than two bytes
                // remain.
                pCurrentIndex = pCurrentIndex + 6 + length;
            } while (pCurrentIndex < input.Count - 1);

            return dict;
        }

        /// <summary>
        /// Also returns true for null or empty names, which the caller already rejects as blank.
        /// </summary>
        private static bool ContainsInvalidFileNameChars(string name)
        {
            return string.IsNullOrEmpty(name) || name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0;
        }

        #endregion
    }
}
