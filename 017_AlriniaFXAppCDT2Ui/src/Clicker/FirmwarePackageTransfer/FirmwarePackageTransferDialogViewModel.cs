/*
 * Backs a dialog that lists the firmware packages stored on a connected device, uploads a new
 * package from a local folder, and deletes packages either by selection or all at once. Device
 * access goes through the Renlanix IO service. The longer operations set the busy-layer properties
 * (IsBusy, BusyMessage, IsIndeterminate, ShowCancelButton, Progress) before they await and clear
 * IsBusy when they finish. Whether each command is enabled comes from reactive streams over the
 * connection state, the busy flag and the two package collections. Each operation puts a new token
 * source in a shared field that Cancel triggers, and the loops check it between files, packages or
 * device types. After an upload or a delete, the listing is reloaded from the device rather than
 * edited in memory.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.Folder;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.General;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Firmware;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.Common.DataService.Firmware;
using Alrinia.FX.App.Common.Ui.Window.Base;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;


namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    /// <summary>
    /// Implements the busy-layer contract with a cancel button whose visibility and title are
    /// driven from here. The command handlers are async void, so their exceptions are not observed
    /// by the command.
    /// </summary>
    public class FirmwarePackageTransferDialogViewModel : BaseWindowViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Replaced by each upload, refresh and delete. Cancel only reaches the operation that
        /// created the current instance, and a nested refresh replaces it mid-upload.
        /// </summary>
        private CancellationTokenSource? _cancellationTokenSource;
        private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;
        private readonly CDT2Settings _cdt2Settings;
        private readonly RenlanixService _renlanixService;
        /// <summary>
        /// Shared between the upload loop and the progress handler: the handler finds the file
        /// being written here by target path and sums the byte counts of all entries.
        /// </summary>
        private readonly List<FirmwareFileProxy> _filesToTransfer = new();
        /// <summary>
        /// Started just before the first file is written, so speed and time estimates exclude the
        /// local folder scan.
        /// </summary>
        private readonly Stopwatch _stopwatch = new();
        /// <summary>
        /// Holds the commands created in the constructor and is disposed when the view closes.
        /// </summary>
        private readonly CompositeDisposable _compositeDisposable = new();
        /// <summary>
        /// Marker file a folder must contain to count as a firmware package. During upload it is
        /// replaced by regenerated content and written last.
        /// </summary>
        private const string VersInfoFileName = "VERSINFO.TXT";
        private const string SdCardSubFolder = "SD-Card";
        /// <summary>
        /// The inline (?i) makes only the BIN part case-insensitive, and the unescaped dot matches
        /// any character. FONT01.BIN and FONT01.bin both match. Callers test it unanchored against
        /// the full path, so any path containing such a name is excluded from uploads.
        /// </summary>
        public const string FontBinFileFilter = "FONT[0-9][0-9].(?i)\\bBIN\\b";

        public FirmwarePackageTransferDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel, CDT2Settings cdt2Settings)
        {
            _physicalDeviceViewModel = physicalDeviceViewModel;
            _cdt2Settings = cdt2Settings;
            _renlanixService = physicalDeviceViewModel.RenlanixService;

            MainViewModel = ViewModelLocator.Instance.MainViewModel;
            FirmwarePackagesOnDevice = new ObservableCollection<FirmwarePackageProxy>();
            SelectedFirmwarePackagesOnDevice = new ObservableCollection<FirmwarePackageProxy>();

            // Emits whether any package is selected, but only after the collection first changes,
            // because FromEventPattern produces nothing until an event fires. Replay(1).RefCount
            // shares one subscription and hands the latest value to late subscribers.
            IObservable<bool> hasSelection = Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                    handler => SelectedFirmwarePackagesOnDevice.CollectionChanged += handler,
                    handler => SelectedFirmwarePackagesOnDevice.CollectionChanged -= handler)
                .Select(x => (x.Sender as ObservableCollection<FirmwarePackageProxy> ?? throw new InvalidOperationException()).Any())
                .DistinctUntilChanged().Replay(1).RefCount();
            // Same pattern as above, for whether the device listing is non-empty. It drives the
            // enabled state of delete-all.
            IObservable<bool> hasPackagesOnDevice = Observable.FromEventPattern<NotifyCollectionChangedEventHandler, NotifyCollectionChangedEventArgs>(
                    handler => FirmwarePackagesOnDevice.CollectionChanged += handler,
                    handler => FirmwarePackagesOnDevice.CollectionChanged -= handler)
                .Select(x => (x.Sender as ObservableCollection<FirmwarePackageProxy> ?? throw new InvalidOperationException()).Any())
                .DistinctUntilChanged().Replay(1).RefCount();
            IObservable<bool> isBusySubject = this.WhenNotifyPropertyChanged(nameof(IsBusy), x => x.IsBusy).DistinctUntilChanged().Replay(1).RefCount();
            // Only a connection value equal to true counts as connected. Every device-touching
            // command is disabled while any operation holds IsBusy.
            IObservable<bool> connectedAndNotBusy = _physicalDeviceViewModel.IsConnectedObs.CombineLatest(isBusySubject, (connected, isBusy) => connected == true && isBusy == false);

            IObservable<bool> canDeleteSelected = hasSelection.CombineLatest(connectedAndNotBusy, (anySelected, connectedAndNotBusy) => anySelected && connectedAndNotBusy);
            IObservable<bool> canDeleteAll = hasPackagesOnDevice.CombineLatest(connectedAndNotBusy, (anyPackagesOnDevice, connectedAndNotBusy) => anyPackagesOnDevice && connectedAndNotBusy);

            DeleteSelectedFirmwarePackagesCommand = ReactiveCommand.Create(DeleteSelectedFirmwarePackages, canDeleteSelected).DisposeWith(_compositeDisposable);
            DeleteAllFirmwarePackagesCommand = ReactiveCommand.Create(DeleteAllFirmwarePackages, canDeleteAll).DisposeWith(_compositeDisposable);
            RefreshFirmwarePackagesListingCommand = ReactiveCommand.Create(RefreshFirmwarePackagesListing, connectedAndNotBusy).DisposeWith(_compositeDisposable);
            // Cancel is enabled only while busy and while the current operation has chosen to show
            // the cancel button. Deleting an existing package before an overwrite hides it.
            CancelButtonCommand = ReactiveCommand.Create(Cancel, this.WhenAnyValue(x => x.IsBusy).CombineLatest(this.WhenAnyValue(x => x.ShowCancelButton), (busy, showCancelButton) => busy && showCancelButton)).DisposeWith(_compositeDisposable);
            UploadFirmwarePackageCommand = ReactiveCommand.Create(UploadFirmwarePackage, connectedAndNotBusy).DisposeWith(_compositeDisposable);

            CancelButtonTitle = SoftwareTexts.T_Cancel;
        }



        public ReactiveCommand<RxVoid, RxVoid> UploadFirmwarePackageCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> DeleteSelectedFirmwarePackagesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> DeleteAllFirmwarePackagesCommand { get; }
        public ReactiveCommand<RxVoid, RxVoid> RefreshFirmwarePackagesListingCommand { get; }
        public ICommand CancelButtonCommand { get; }

        /// <summary>
        /// Full upload flow: pick a folder, locate VERSINFO.TXT, choose language packs, and derive
        /// the target folder from the parsed version. If that version already exists on the device,
        /// the user can have it deleted. Next comes a free-space check, then each file is written
        /// with progress reporting, and finally the listing is reloaded. Any early return leaves
        /// the device untouched.
        /// </summary>
        private async void UploadFirmwarePackage()
        {
            string firmwareFolderPath = _cdt2Settings.UserSettings.DefaultWorkingPath;

            // The chosen path comes back through the ref argument. A false result means the user
            // aborted, and nothing is saved.
            if (!FolderBrowserEx.ShowDialog(ref firmwareFolderPath, SoftwareTexts.T_RSTX100_SelectFirmwareFolder))
            {
                return;
            }

            // The chosen folder is persisted as the next default before it is validated, so even a
            // folder that gets rejected is remembered.
            _cdt2Settings.UserSettings.DefaultWorkingPath = firmwareFolderPath;
            _cdt2Settings.Save();

            string versInfoFilePath = Path.Combine(firmwareFolderPath, VersInfoFileName);

            // A package is accepted either with VERSINFO.TXT at its root or inside an SD-Card
            // subfolder. In the second case that subfolder becomes the upload root, so only its
            // contents are transferred.
            if (!File.Exists(versInfoFilePath))
            {
                string sdCardFolder = Path.Combine(firmwareFolderPath, SdCardSubFolder);
                versInfoFilePath = Path.Combine(sdCardFolder, VersInfoFileName);
                if (!Directory.Exists(sdCardFolder) || !File.Exists(versInfoFilePath))
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX100_SelectedFolderDoesNotContainValidFirmwarePackage);
                    return;
                }

                firmwareFolderPath = sdCardFolder;
            }

            // The language dialog is pointed at the package's SETTINGS folder. Cancelling it
            // aborts the upload.
            var languagePackViewModel = new LanguagePackageSelectionDialogViewModel(Path.Combine(firmwareFolderPath, "SETTINGS"));
            var dialog = new LanguagePackageSelectionDialog();

            if (!WindowHelper.ShowWindowModal(View, dialog, languagePackViewModel))
            {
                return;
            }

            var selectedLanguagePackages = languagePackViewModel.LanguagePackages
                .Where(x => x.IsSelected).ToList();

            var parser = FirmwareFilesVersInfoParser.Parse(versInfoFilePath);

            // Collects the local files to send. Files named TEXTnn.BIN are kept only if a selected
            // language package has exactly that file name, and every other name passes. More than
            // one selected entry with the same FileName would make SingleOrDefault throw. Font
            // files are removed afterwards.
            List<string> filesToTransfer = Directory
                .GetFiles(firmwareFolderPath, "*", SearchOption.AllDirectories)
                .Where(x =>
                {
                    var result = !Regex.IsMatch(Path.GetFileName(x), "TEXT[0-9][0-9].BIN") ||
                                 selectedLanguagePackages.SingleOrDefault(y => y.FileName == Path.GetFileName(x) && y.IsSelected) != null;
                    return result;
                })
                .Where(x => !Regex.IsMatch(x, FontBinFileFilter)).ToList(); // Font files should only be uploaded during the font update process

            var deviceIdentType = parser.DeviceIdentType;
            // Each part is zero-padded to at least two digits, and longer numbers are not cut.
            // Variant 3 with version 1.2.15 gives versionHex "03010215" and fwPackage
            // "03-01.02.15". Without a variant these become "010215" and "01.02.15".
            var variant = parser.VariantNumber.HasValue ? parser.VariantNumber.Value.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') : string.Empty;
            var versionHex = variant + parser.OverallVersion.Major.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + parser.OverallVersion.Minor.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0') + parser.OverallVersion.Build.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');
            var fwPackage = string.Empty;
            if (!string.IsNullOrEmpty(variant))
            {
                fwPackage += variant + "-";
            }

            fwPackage += parser.OverallVersion.Major.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')
                         + "." + parser.OverallVersion.Minor.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0')
                         + "." + parser.OverallVersion.Build.ToString(CultureInfo.InvariantCulture).PadLeft(2, '0');

            // Device-side layout is UpFullPathDirectory\<numeric device ident
            // type>\FIRMWARE\<versionHex>. The listing and the delete-all code scan the same
            // structure.
            var targetBasePath = Path.Combine(RstxFolders.UpFullPathDirectory, ((int)deviceIdentType).ToString(CultureInfo.InvariantCulture), "FIRMWARE", versionHex);

            // This token source is never handed to the existence check. It only lets a Cancel
            // issued during the await stop the flow afterwards.
            _cancellationTokenSource = new CancellationTokenSource();
            AppResponseGetFolderListining result = await ((IoService)_renlanixService).DirOrFileExistAsync(targetBasePath);
            if (_cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            // An existing folder for this product and version has to be removed before uploading.
            // Declining the prompt ends the upload, and accepting deletes the whole folder.
            if (result.Exist)
            {
                if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_RSTX100_FirmwarePackageVersionAlreadyExistsForSelectedProduct
                        .Replace("$PRODUCT$", deviceIdentType.MapToProductType().GetDisplayName())
                        .Replace("$VERSION$", fwPackage),
                        SoftwareTexts.T_RSTX_DeleteFirmwarePackage, MessageBoxResult.No) != MessageBoxResult.Yes)
                {
                    IsBusy = false;
                    ShowFirmwareTransferProgress = false;
                    return;
                }

                ShowCancelButton = false;
                IsIndeterminate = true;
                BusyMessage = SoftwareTexts.T_RSTX_DeletingSelectedFirmwarePackagesPleaseWait;
                ShowFirmwareTransferProgress = false;
                IsBusy = true;
                AppResponseDeleteDirectory deleteDirResponse = await ((IoService)_renlanixService).WriteDeleteDirectoryAsync(targetBasePath);
                if (deleteDirResponse.Error)
                {
                    MessageBoxEx.ShowError(View, deleteDirResponse.ServiceProtocol.ErrorMessage);
                    IsBusy = false;
                    ShowFirmwareTransferProgress = false;
                    return;
                }

                // Refreshes without a cancel button. This replaces _cancellationTokenSource and
                // clears IsBusy when done, which is why the transfer below creates its own token
                // source and sets the busy state again.
                await RefreshFirmwarePackagesListingAsync(false);
            }

            // Package size is the sum of local file lengths from the filtered list. Excluded
            // language and font files are not counted.
            var totalDiskSpaceUsed = filesToTransfer
                .Select(filePath => new FileInfo(filePath))
                .Select(fileInfo => fileInfo.Length)
                .Sum();

            if (_physicalDeviceViewModel.ClickerMemoryFreeBytes == null)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX100_FreeDiskSpaceCouldNotBeCalculated);
                IsBusy = false;
                ShowFirmwareTransferProgress = false;
                return;
            }

            // Keeps a 5 % reserve. With 1,000,000 bytes free the limit is 950,000, so a package of
            // exactly 950,000 bytes is already rejected. The placeholders in the message are
            // filled with human-readable sizes, and literal \n markers become line breaks.
            if (totalDiskSpaceUsed >= 0.95m * _physicalDeviceViewModel.ClickerMemoryFreeBytes.Value)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX100_NotEnoughFreeDiskSpaceAvailable.Replace("\\n", Environment.NewLine)
                    .Replace("$PACKAGESIZE$", FileSizeCalculator.GetDetailedFileSizeString(totalDiskSpaceUsed, FileSizeUnit.Auto))
                    .Replace("$FREESPACE$", FileSizeCalculator.GetDetailedFileSizeString(_physicalDeviceViewModel.ClickerMemoryFreeBytes.Value, FileSizeUnit.Auto)));
                IsBusy = false;
                ShowFirmwareTransferProgress = false;
                return;
            }


            _cancellationTokenSource = new CancellationTokenSource();

            ShowCancelButton = true;
            IsIndeterminate = true;
            BusyMessage = SoftwareTexts.T_RSTX_TransferringFirmwarePackagePleaseWait;
            Progress = 0;
            IsBusy = true;
            ShowFirmwareTransferProgress = true;

            // Creates the target root with the current local time as its timestamp. If this fails,
            // nothing has been written yet and the upload stops.
            AppResponseCreateDirectory response = await _renlanixService.WriteCreateDirectoryAsync(targetBasePath, FileAttributes.Directory, DateTime.Now);
            if (response.Error)
            {
                IsBusy = false;
                ShowFirmwareTransferProgress = false;
                MessageBoxEx.ShowError(View, response.ServiceProtocol.ErrorMessage);
                return;
            }

            try
            {
                ((IoService)_renlanixService).WriteFileInProgress -= RenlanixServiceOnWriteFileInProgress;
                ((IoService)_renlanixService).WriteFileInProgress += RenlanixServiceOnWriteFileInProgress;
                // Switches the busy layer to the determinate progress bar, which the progress
                // handler drives.
                IsIndeterminate = false;
                // Scanning and writing run on a pool thread. The token passed to Task.Run only
                // prevents the start if cancellation is already requested, while the checks inside
                // the loop and the token given to WriteFileAsync stop a running transfer.
                await Task.Run(async () =>
                {
                    // The folder is scanned again with the same language and font filters. This
                    // list, not the earlier one, decides what gets written.
                    string[] allFilesInFolder = Directory.GetFiles(firmwareFolderPath, "*", SearchOption.AllDirectories);
                    List<string> allFilesToTransfer = allFilesInFolder
                        .Where(x =>
                        {
                            return !Regex.IsMatch(Path.GetFileName(x), "TEXT[0-9][0-9].BIN") || selectedLanguagePackages.SingleOrDefault(y => y.FileName == Path.GetFileName(x) && y.IsSelected) != null;
                        })
                        .Where(x => !Regex.IsMatch(x, FontBinFileFilter)).ToList(); // Font files should only be uploaded during the font update process

                    // ensure that versioninfo.txt will be uploaded after all other files
                    string? versInfoFile = allFilesToTransfer.Single(x => Path.GetFileName(x) == VersInfoFileName);
                    // Single throws if no file, or more than one file anywhere in the tree, is
                    // named VERSINFO.TXT. The exception ends up in the general catch and is shown
                    // to the user.
                    allFilesToTransfer.Remove(versInfoFile);
                    allFilesToTransfer.Add(versInfoFile);

                    string sdCardDir = RenlanixFirmwareSaveService.GetSDCardDir(firmwareFolderPath);
                    // The replacement VERSINFO.TXT content is generated from the earlier filtered
                    // list, with the GetSDCardDir result removed from each path. The local file on
                    // disk is left unchanged.
                    var versInfoFileByteArray = parser.CreateNewFile(filesToTransfer.Select(x => x.Replace(sdCardDir, "")).ToList());

                    _totalFilesCount = allFilesToTransfer.Count;
                    _filesToTransfer.Clear();

                    // prepare all files for upload
                    foreach (string sourcePath in allFilesToTransfer)
                    {
                        var fileInfo = new FileInfo(sourcePath);
                        var fileProxy = new FirmwareFileProxy();

                        // the relative path calculated is relative to the parent firmware folder which includes sd-card and settings folder. But the target path is relative to the how the package in rstx folder structure
                        var relativeSourcePath = sourcePath.Remove(0, firmwareFolderPath.Length).TrimStart('\\');
                        var relativeTargetPath = Path.Combine(targetBasePath, relativeSourcePath);
                        // VERSINFO.TXT is sent from the generated bytes instead of the file. Its
                        // size starts as the local file length until the progress handler
                        // overwrites it with the size the service reports.
                        if (fileInfo.Name == VersInfoFileName)
                        {
                            fileProxy.SourceBytes = versInfoFileByteArray;
                            fileProxy.TargetPath = relativeTargetPath;
                            fileProxy.SizeInBytes = fileInfo.Length;
                            fileProxy.LastModified = fileInfo.LastWriteTime;
                        }
                        else
                        {
                            fileProxy.SourcePath = sourcePath;
                            fileProxy.TargetPath = relativeTargetPath;
                            fileProxy.SizeInBytes = fileInfo.Length;
                            fileProxy.LastModified = fileInfo.LastWriteTime;
                        }

                        _filesToTransfer.Add(fileProxy);
                    }

                    _stopwatch.Reset();
                    _stopwatch.Start();

                    // Counts completed writes. The progress handler reads it for the
                    // files-transferred text, so it lags the file currently in progress by one.
                    _transferredFilesCount = 0;

                    // begin actual file transfer
                    foreach (FirmwareFileProxy fileProxy in _filesToTransfer)
                    {
                        // Cancellation is checked before each file, so an already-started write
                        // runs until WriteFileAsync observes the token.
                        if (_cancellationTokenSource.IsCancellationRequested)
                        {
                            break;
                        }

                        byte[] bytes;
                        // An empty SourcePath marks the in-memory VERSINFO.TXT entry. Every other
                        // entry is read from disk only when its turn comes, so only one file's
                        // bytes are held at a time.
                        if (string.IsNullOrEmpty(fileProxy.SourcePath))
                        {
                            bytes = fileProxy.SourceBytes ?? throw new InvalidOperationException($"{nameof(fileProxy.SourceBytes)} null");
                        }
                        else
                        {
                            bytes = File.ReadAllBytes(fileProxy.SourcePath);
                        }

                        // Each file keeps its local last-write time on the device. The awaited
                        // write raises WriteFileInProgress, which updates the progress properties.
                        await _renlanixService.WriteFileAsync(bytes, fileProxy.TargetPath, FileAttributes.Normal, fileProxy.LastModified, _cancellationTokenSource.Token);
                        _transferredFilesCount++;
                    }
                }, _cancellationTokenSource.Token);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception e)
            {
                MessageBoxEx.ShowError(View, e);
            }
            finally
            {
                ((IoService)_renlanixService).WriteFileInProgress -= RenlanixServiceOnWriteFileInProgress;
                _stopwatch.Stop();
                // The busy state and the subscription are reset on success, cancellation and error
                // alike, and the listing below is reloaded in all three cases.
                IsBusy = false;
                ShowFirmwareTransferProgress = false;
            }

            await RefreshFirmwarePackagesListingAsync();
        }

        /// <summary>
        /// Handles progress events from the IO service. Events for paths that are not in the
        /// current transfer list are ignored.
        /// </summary>
        private void RenlanixServiceOnWriteFileInProgress(object? sender, WriteFileProgressEventArgs e)
        {
            FirmwareFileProxy? fileProxy = _filesToTransfer.SingleOrDefault(x => x.TargetPath == e.Path);
            if (fileProxy != null)
            {
                // Stores the size the service reports. The overall total therefore moves from
                // local file lengths to actual transfer sizes as each file begins.
                fileProxy.SizeInBytes = e.TotalBytes;
                fileProxy.TransferredBytes = e.WrittenBytes;
                FileProgress = 100.0 * e.WrittenBytes / e.TotalBytes;
                FileByteProgress = FileSizeCalculator.GetDetailedFileSizeString(e.WrittenBytes, FileSizeUnit.Kilobyte) + " von " + FileSizeCalculator.GetDetailedFileSizeString(e.TotalBytes, FileSizeUnit.Kilobyte);
                CurrentFileName = Path.GetFileName(e.Path) ?? string.Empty;

                // Calculate overall transfer statistics
                var totalBytesTransferred = _filesToTransfer.Sum(x => x.TransferredBytes);
                var totalKiloBytesTransferred = totalBytesTransferred / 1024.0;
                var totalTime = _stopwatch.Elapsed;
                var totalTimeInSeconds = totalTime.TotalSeconds;
                var totalTimeInMinutes = totalTime.TotalMinutes;
                // Splits fractional minutes into m:ss. 2.5 minutes gives 2 and 30 seconds, shown
                // as "2:30".
                var minutesInInteger = Math.Floor(totalTimeInMinutes);
                var secondsFraction = (totalTimeInMinutes - minutesInInteger) * 60;
                var elapsedTime = $"{minutesInInteger}:{secondsFraction.ToString("F0", CultureInfo.InvariantCulture).PadLeft(2, '0')}";
                // Multiplying kilobytes by 8 gives kilobits, and dividing by seconds gives a rate,
                // rounded to one decimal. 1024 KB in 8 s gives 1024.0 kBit/s.
                var totalAverageSpeed = Math.Round(8.0 * totalKiloBytesTransferred / (totalTimeInSeconds), 1, MidpointRounding.AwayFromZero);

                var totalBytesAllToTransfer = _filesToTransfer.Sum(x => x.SizeInBytes);
                // Projects the total time linearly from the fraction done. 3 minutes elapsed at 25
                // % gives an estimate of 12 minutes and 9 minutes remaining, shown as "12:00" and
                // "9:00".
                var overallProgressInPercent = 100.0 * totalBytesTransferred / totalBytesAllToTransfer;
                var estimatedMinutesInDecimal = 100.0 * totalTimeInMinutes / overallProgressInPercent;
                var estimatedMinutesInInteger = Math.Floor(estimatedMinutesInDecimal);
                var estimatedSecondsFraction = (estimatedMinutesInDecimal - estimatedMinutesInInteger) * 60;
                var estimatedTotalTime = $"{estimatedMinutesInInteger}:{estimatedSecondsFraction.ToString("F0", CultureInfo.InvariantCulture).PadLeft(2, '0')}";
                var remainingMinutesInDecimal = estimatedMinutesInDecimal - totalTimeInMinutes;
                var remainingMinutesInInteger = Math.Floor(remainingMinutesInDecimal);
                var remainingSecondsFraction = (remainingMinutesInDecimal - remainingMinutesInInteger) * 60;
                var remainingTime = $"{remainingMinutesInInteger}:{remainingSecondsFraction.ToString("F0", CultureInfo.InvariantCulture).PadLeft(2, '0')}";
                TotalByteProgress = "$TRANSFERREDBYTES$ von $TOTALBYTES$".Replace("$TRANSFERREDBYTES$", FileSizeCalculator.GetDetailedFileSizeString(totalBytesTransferred, FileSizeUnit.Kilobyte)).Replace("$TOTALBYTES$", FileSizeCalculator.GetDetailedFileSizeString(totalBytesAllToTransfer, FileSizeUnit.Kilobyte));
                TotalAverageSpeed = string.Format("{0:F1} kBit/s", totalAverageSpeed);
                TransferredFilesInfo = "$CURRENTCOUNT$ von $TOTALCOUNT$ Dateien übertragen.".Replace("$CURRENTCOUNT$", _transferredFilesCount.ToString(CultureInfo.CurrentUICulture)).Replace("$TOTALCOUNT$", _totalFilesCount.ToString(CultureInfo.CurrentUICulture));
                ElapsedTimeString = elapsedTime;
                RemainingTimeString = remainingTime;
                TotalEstimatedDurationString = estimatedTotalTime;

                // Overall progress in percent, 0 to 100, bound to the busy layer's progress bar.
                Progress = overallProgressInPercent;
            }
        }

        public ObservableCollection<FirmwarePackageProxy> FirmwarePackagesOnDevice { get; }
        public ObservableCollection<FirmwarePackageProxy> SelectedFirmwarePackagesOnDevice { get; }
        public MainViewModel MainViewModel { get; }

        private bool _showCancelButton;
        /// <summary>
        /// Like the other bindable properties below, it raises PropertyChanged only when the stored
        /// value actually changes.
        /// </summary>
        public bool ShowCancelButton
        {
            get => _showCancelButton;
            set
            {
                if (value == _showCancelButton)
                    return;
                _showCancelButton = value;
                RaisePropertyChanged();
            }
        }

        /// <inheritdoc />
        public string? CancelButtonTitle
        {
            get => _cancelButtonTitle;
            set
            {
                if (value == _cancelButtonTitle)
                    return;
                _cancelButtonTitle = value;
                RaisePropertyChanged();
            }
        }

        private string? _cancelButtonTitle;

        /// <summary>
        /// Gives immediate feedback and signals whichever operation owns the current token source.
        /// The running loop stops at its next check, and that operation then clears IsBusy.
        /// </summary>
        private void Cancel()
        {
            // Hide everything
            BusyMessage = SoftwareTexts.T_RSTX100_WillBeCancelled;
            ShowCancelButton = false;
            ShowFirmwareTransferProgress = false;
            _cancellationTokenSource?.Cancel();
        }

        private double _progress;
        public double Progress
        {
            get => _progress;
            set
            {
                // Only a difference of exactly zero counts as unchanged, because double.Epsilon is
                // the smallest positive double. Any real change raises the notification.
                if (Math.Abs(value - _progress) < double.Epsilon)
                    return;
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
                    return;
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
                    return;
                _isIndeterminate = value;
                RaisePropertyChanged();
            }
        }

        private double _fileProgress;
        public double FileProgress
        {
            get => _fileProgress;
            set
            {
                if (Math.Abs(value - _fileProgress) < double.Epsilon)
                    return;
                _fileProgress = value;
                RaisePropertyChanged();
            }
        }

        private bool _showFirmwareTransferProgress;
        public bool ShowFirmwareTransferProgress
        {
            get => _showFirmwareTransferProgress;
            set
            {
                if (value == _showFirmwareTransferProgress)
                    return;
                _showFirmwareTransferProgress = value;
                RaisePropertyChanged();
            }
        }

        private string? _totalByteProgress;
        private string? _fileByteProgress;
        private string? _totalAverageSpeed;
        private string? _currentFileName;
        private string? _transferredFilesInfo;
        private string? _elapsedTimeString;
        private string? _remainingTimeString;
        private string? _totalEstimatedDurationString;
        private int _transferredFilesCount;
        private int _totalFilesCount;

        public string? TotalByteProgress
        {
            get => _totalByteProgress;
            set
            {
                if (value == _totalByteProgress)
                    return;
                _totalByteProgress = value;
                RaisePropertyChanged();
            }
        }

        public string? FileByteProgress
        {
            get => _fileByteProgress;
            set
            {
                if (value == _fileByteProgress)
                    return;
                _fileByteProgress = value;
                RaisePropertyChanged();
            }
        }

        public string? TotalAverageSpeed
        {
            get => _totalAverageSpeed;
            set
            {
                if (value == _totalAverageSpeed)
                    return;
                _totalAverageSpeed = value;
                RaisePropertyChanged();
            }
        }

        public string? CurrentFileName
        {
            get => _currentFileName;
            set
            {
                if (value == _currentFileName)
                    return;
                _currentFileName = value;
                RaisePropertyChanged();
            }
        }

        public string? TransferredFilesInfo
        {
            get => _transferredFilesInfo;
            set
            {
                if (value == _transferredFilesInfo)
                    return;
                _transferredFilesInfo = value;
                RaisePropertyChanged();
            }
        }

        public string? ElapsedTimeString
        {
            get => _elapsedTimeString;
            set
            {
                if (value == _elapsedTimeString)
                    return;
                _elapsedTimeString = value;
                RaisePropertyChanged();
            }
        }

        public string? RemainingTimeString
        {
            get => _remainingTimeString;
            set
            {
                if (value == _remainingTimeString)
                    return;
                _remainingTimeString = value;
                RaisePropertyChanged();
            }
        }

        public string? TotalEstimatedDurationString
        {
            get => _totalEstimatedDurationString;
            set
            {
                if (value == _totalEstimatedDurationString)
                    return;
                _totalEstimatedDurationString = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// The device listing is loaded once, when the view appears.
        /// </summary>
        protected override async void OnViewLoaded()
        {
            await RefreshFirmwarePackagesListingAsync();
        }

        /// <summary>
        /// Disposes the commands and their can-execute subscriptions, then allows the close without
        /// conditions.
        /// </summary>
        protected override async Task<bool> OnViewClosing()
        {
            _compositeDisposable.Dispose();
            return true;
        }

        /// <summary>
        /// Rebuilds FirmwarePackagesOnDevice from the device. For every supported device type it
        /// lists the FIRMWARE folder and turns each subdirectory into one entry, with its size and
        /// the version read from that folder's VERSINFO.TXT. Entries appear as they are found. The
        /// sort, or the clear after a cancel, is done in a single dispatcher callback at the end,
        /// which also clears IsBusy.
        /// </summary>
        private async Task RefreshFirmwarePackagesListingAsync(bool showCancelButton = true)
        {
            // Clearing first raises CollectionChanged, which disables delete-all and updates the
            // selection-driven state while the listing runs.
            FirmwarePackagesOnDevice.Clear();

            ShowCancelButton = showCancelButton;
            IsIndeterminate = true;
            IsBusy = true;
            BusyMessage = SoftwareTexts.T_RSTX_ListingExistingFirmwarePackagesPleaseWait;
            _cancellationTokenSource = new CancellationTokenSource();

            foreach (int supportedDeviceId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }

                string deviceTypeFirmwarePackagesPath = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceId.ToString(CultureInfo.InvariantCulture), "FIRMWARE");

                AppResponseGetFolderListining response = await ((IoService)_renlanixService).ReadDirectoryInfoAsync(deviceTypeFirmwarePackagesPath, false);
                // A device type without a FIRMWARE folder contributes no entries.
                if (response.Exist)
                {
                    // The list is materialized before the loop, so reusing response for the nested
                    // calls below does not affect the iteration.
                    List<Client.Modules.Utils.Common.Logic.Directories.DirectoryObjectInfo> firmwarePackageDirs = response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == Client.Modules.Utils.Common.Logic.Directories.DirectoryObjectInfoType.Directory).ToList();

                    foreach (var firmwarePackageDir in firmwarePackageDirs)
                    {
                        if (_cancellationTokenSource.IsCancellationRequested)
                        {
                            break;
                        }

                        string basePath = Path.Combine(deviceTypeFirmwarePackagesPath, firmwarePackageDir.Name);

                        // get the size
                        response = await ((IoService)_renlanixService).ReadDirectoryInfoAsync(basePath, true);
                        // Each entry starts with a not-available version string. It is added
                        // before its VERSINFO.TXT is checked, so folders with missing or
                        // unreadable info still appear, marked with a status.
                        var firmwarePackageProxy = new FirmwarePackageProxy(basePath)
                        {
                            FirmwareVersionString = SoftwareTexts.NotAvailable,
                            Timestamp = firmwarePackageDir.Modified,
                            ProductType = ((DeviceIdentType)supportedDeviceId).MapToProductType(),
                            SizeInBytes = response.TotalSize
                        };
                        FirmwarePackagesOnDevice.Add(firmwarePackageProxy);

                        string versInfoFile = Path.Combine(basePath, VersInfoFileName);
                        AppResponseGetFolderListining fileExistResponse = await ((IoService)_renlanixService).DirOrFileExistAsync(versInfoFile);
                        if (!fileExistResponse.Exist)
                        {
                            firmwarePackageProxy.FirmwarePackageStatus = FirmwarePackageStatus.VersInfoNotFound;
                        }
                        else
                        {
                            // parse versioninfo
                            AppResponseReadFile fileContents = await ((IoService)_renlanixService).ReadFileAsync(versInfoFile);
                            // A read error, a cancelled read or missing data marks the package as
                            // Error instead of aborting the whole listing.
                            if (fileContents.Error || fileContents.IsCancelled || fileContents.Data == null)
                            {
                                firmwarePackageProxy.FirmwarePackageStatus = FirmwarePackageStatus.Error;
                            }
                            else
                            {
                                using (var memoryStream = new MemoryStream(fileContents.Data))
                                {
                                    // VERSINFO.TXT content is decoded as ASCII before parsing. The
                                    // parsed overall version becomes both the sort key and the
                                    // displayed three-part version string.
                                    using (var sr = new StreamReader(memoryStream, Encoding.ASCII))
                                    {
                                        var versInfoParser = FirmwareFilesVersInfoParser.Parse(sr);
                                        var embeddedVersion = new EmbeddedVersion(versInfoParser.OverallVersionString, null);
                                        firmwarePackageProxy.Version = embeddedVersion;
                                        firmwarePackageProxy.FirmwareVersionString = embeddedVersion.FirmwareVersionWith3Numbers;
                                    }
                                }

                                firmwarePackageProxy.FirmwarePackageStatus = FirmwarePackageStatus.Valid;
                            }
                        }
                    }
                }
            }

            // Queued at ContextIdle on the current thread's dispatcher. Replacing the items in
            // sorted order avoids moving them one by one in the bound collection.
            await Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
            {
                if (!_cancellationTokenSource.IsCancellationRequested)
                {
                    // Sorts by product type, then by firmware version. Packages without a parsed
                    // version have a null key and sort before versioned ones of the same product.
                    List<FirmwarePackageProxy> orderedPackages = FirmwarePackagesOnDevice.OrderBy(x => x.ProductType).ThenBy(x => x.Version?.FirmwareVersion).ToList();
                    FirmwarePackagesOnDevice.Clear();
                    foreach (FirmwarePackageProxy package in orderedPackages)
                    {
                        FirmwarePackagesOnDevice.Add(package);
                    }
                }
                else
                {
                    // A cancelled listing is discarded completely rather than shown partially.
                    FirmwarePackagesOnDevice.Clear();
                }

                IsBusy = false;
            }), DispatcherPriority.ContextIdle);
        }

        private async void RefreshFirmwarePackagesListing()
        {
            await RefreshFirmwarePackagesListingAsync();
        }

        /// <summary>
        /// Confirms and deletes a snapshot of the current selection, then reloads the listing. An
        /// empty selection leaves the result at No, so nothing happens.
        /// </summary>
        private async void DeleteSelectedFirmwarePackages()
        {
            var result = MessageBoxResult.No;
            List<FirmwarePackageProxy> firmwarePackagesToDelete = SelectedFirmwarePackagesOnDevice.ToList();
            if (firmwarePackagesToDelete.Count == 1)
            {
                FirmwarePackageProxy firmwarePackage = firmwarePackagesToDelete.First();
                result = MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_RSTX_ConfirmationDeletingSingleFirmwarePackage.Replace("$DETAILS$", firmwarePackage.FirmwareVersionString ?? string.Empty), SoftwareTexts.T_RSTX_DeleteFirmwarePackage, MessageBoxResult.No);
            }
            else if (firmwarePackagesToDelete.Count > 1)
            {
                result = MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_RSTX_ConfirmationDeletingSelectedFirmwarePackages.Replace("$COUNT$", $"{firmwarePackagesToDelete.Count}"), SoftwareTexts.T_RSTX_DeleteFirmwarePackages, MessageBoxResult.No);
            }

            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            BusyMessage = SoftwareTexts.T_RSTX_DeletingSelectedFirmwarePackagesPleaseWait;
            // A single deletion shows an indeterminate bar, while two or more show per-package
            // progress. This reads the live selection, not the snapshot.
            IsIndeterminate = SelectedFirmwarePackagesOnDevice.Count < 2;
            ShowCancelButton = true;
            Progress = 0;

            IsBusy = true;

            // Progress<double> created here raises ProgressChanged through the captured
            // synchronization context, so Progress is updated on the UI thread.
            var progressIndicator = new Progress<double>();
            progressIndicator.ProgressChanged += (_, d) => Progress = d;

            await DeleteSelectedFirmwarePackagesAsync(firmwarePackagesToDelete, progressIndicator, _cancellationTokenSource);
            IsBusy = false;

            await RefreshFirmwarePackagesListingAsync();
        }

        /// <summary>
        /// After confirmation, removes every firmware package on the device and reloads the
        /// listing. There is no per-package progress, so the bar stays indeterminate.
        /// </summary>
        private async void DeleteAllFirmwarePackages()
        {
            if (MessageBoxEx.ShowQuestion(View, SoftwareTexts.T_RSTX_ConfirmationDeleteAllFirmwarePackages, SoftwareTexts.T_RSTX_DeleteAllFirmwarePackages, MessageBoxResult.No) != MessageBoxResult.Yes)
            {
                return;
            }

            _cancellationTokenSource = new CancellationTokenSource();

            IsIndeterminate = true;
            ShowCancelButton = true;

            IsBusy = true;
            await DeleteAllFirmwarePackagesAsync(_renlanixService, View, _cancellationTokenSource);
            IsBusy = false;

            await RefreshFirmwarePackagesListingAsync();
        }

        /// <summary>
        /// Public and static so other views can reuse it with their own service, owner window and
        /// token source. For each supported device type the whole FIRMWARE folder is deleted if it
        /// can be listed without error. Errors are shown and the loop moves on to the next type.
        /// Cancellation is checked only between device types.
        /// </summary>
        public static async Task DeleteAllFirmwarePackagesAsync(IIoService renlanixService, Window view, CancellationTokenSource cts)
        {
            foreach (int supportedDeviceId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                if (cts.IsCancellationRequested)
                {
                    return;
                }

                string deviceTypeFirmwarePackagesPath = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceId.ToString(CultureInfo.InvariantCulture), "FIRMWARE");

                AppResponseGetFolderListining response = await renlanixService.ReadDirectoryInfoAsync(deviceTypeFirmwarePackagesPath, false);
                if (!response.Error)
                {
                    AppResponseDeleteDirectory deleteResponse = await renlanixService.WriteDeleteDirectoryAsync(deviceTypeFirmwarePackagesPath);
                    if (deleteResponse.Error)
                    {
                        MessageBoxEx.ShowError(view, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteResponse.ServiceProtocol.ErrorMessage ?? string.Empty));
                    }
                }
                else
                {
                    MessageBoxEx.ShowError(view, SoftwareTexts.T_RSTX_ErrorWhileDeletingAllFirmwarePackages.Replace("$ERROR$", response.ServiceProtocol.ErrorMessage ?? string.Empty));
                }
            }
        }

        /// <summary>
        /// Deletes the packages one by one in list order. After each successful call it reports the
        /// completed fraction; for 4 packages that is 25, 50, 75 and 100. An exception is shown and
        /// skips only that package's progress report, and the loop continues with the next package.
        /// </summary>
        private async Task DeleteSelectedFirmwarePackagesAsync(IReadOnlyList<FirmwarePackageProxy> firmwarePackagesToDelete, IProgress<double> progress, CancellationTokenSource cts)
        {
            if (cts.IsCancellationRequested)
            {
                return;
            }

            for (int i = 0; i < firmwarePackagesToDelete.Count; i++)
            {
                if (cts.IsCancellationRequested)
                {
                    return;
                }

                var fpp = firmwarePackagesToDelete[i];
                try
                {
                    await ((IoService)_renlanixService).WriteDeleteDirectoryAsync(fpp.FullPackageBasePath);
                    progress.Report(100.0 * (i + 1) / firmwarePackagesToDelete.Count);
                }
                catch (Exception e)
                {
                    MessageBoxEx.ShowError(View, e);
                }
            }
        }
    }
}
