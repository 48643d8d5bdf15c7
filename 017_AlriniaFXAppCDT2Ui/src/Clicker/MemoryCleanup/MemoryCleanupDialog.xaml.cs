/*
 * Runs a device memory cleanup dialog. When the view loads, it lists directories through the
 * device service and sums file sizes recursively for snapshots, temp files, and the CONFIG and
 * FIRMWARE folders of each supported device ident type under the UP directory. It shows each total
 * as a formatted string. Four checkbox flags live in subjects whose observables, combined with the
 * connection state and IsBusy, enable the start command. Starting asks for confirmation, deletes
 * the chosen directories one after another while checking a cancellation token between steps,
 * reports each failure in a message box, then measures again.
 */
using System;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Disposables;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using ReactiveUI;
using RxVoid = ReactiveUI.Primitives.RxVoid;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.FileSystemItems.Base;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.Common.Service.Renlanix;

namespace Alrinia.FX.App.CDT2.Ui.Clicker.MemoryCleanup;

public partial class MemoryCleanupDialog : CDT2WindowBase
{
    public MemoryCleanupDialog()
    {
        InitializeComponent();
    }
}

public class MemoryCleanupDialogViewModel : BaseWindowViewModel, ICancelableProgressBusy
{
    #region Fields

    /// <summary>
    /// Created anew for each confirmed cleanup run and null before the first one, which is why
    /// Cancel uses a null-conditional call. Its token is only polled between delete steps and is
    /// not passed to the service, so a running delete call always finishes first.
    /// </summary>
    private CancellationTokenSource _cancellationTokenSource;

    /// <summary>
    /// Holds both commands so that OnViewClosing can dispose them together.
    /// </summary>
    private readonly CompositeDisposable _compositeDisposable = new CompositeDisposable();

    private readonly PhysicalDeviceViewModel _physicalDeviceViewModel;

    /// <summary>
    /// These three flags are read and written through GetSubject with a name argument, and the
    /// start command's enablement is derived from their observables.
    /// </summary>
    private readonly BehaviorSubjectEx<bool> _clearSnapshotsSubject = new BehaviorSubjectEx<bool>(false);
    private readonly BehaviorSubjectEx<bool> _clearFirmwarePackagesSubject = new BehaviorSubjectEx<bool>(false);
    private readonly BehaviorSubjectEx<bool> _clearConfigFilesSubject = new BehaviorSubjectEx<bool>(false);
    /// <summary>
    /// A plain BehaviorSubject, so the ClearTempFiles setter can compare against Value and skip
    /// unchanged values. The other three flag setters push and raise on every set, even when the
    /// value is equal.
    /// </summary>
    private readonly BehaviorSubject<bool> _clearTempFilesSubject = new BehaviorSubject<bool>(false);

    private readonly RenlanixService _renlanixService;

    /// <summary>
    /// Formatted size texts, filled only by RefreshMemoryStatus after each measurement.
    /// </summary>
    private string _totalSnapshotsSize;
    private string _totalFirmwarePackageSize;
    private string _totalConfigFilesSize;
    private string _totalTempFilesSize;

    private bool _showCancelButton;
    private string _cancelButtonTitle;

    #endregion

    #region Properties

    #region ICancelableProgressBusy

    /// <summary>
    /// Backing fields for the busy layer's progress display; this class only ever sets
    /// IsIndeterminate, always to true.
    /// </summary>
    private double _progress;
    private bool _hideProgress;
    private bool _isIndeterminate;

    #endregion

    /// <summary>
    /// Created from a void-returning async method, so the command returns as soon as
    /// StartMemoryCleanup reaches its first await. IsBusy, not the command's own execution state,
    /// is what tracks the running cleanup.
    /// </summary>
    public ReactiveUI.ReactiveCommand<RxVoid, RxVoid> StartMemoryCleanupCommand { get; }
    public ICommand CancelButtonCommand { get; }

    public bool ClearSnapshots
    {
        get
        {
            return _clearSnapshotsSubject.GetSubject(nameof(ClearSnapshots)).Value;
        }

        set
        {
            _clearSnapshotsSubject.GetSubject(nameof(ClearSnapshots)).OnNext(value);
            RaisePropertyChanged(nameof(ClearSnapshots));
        }
    }

    /// <summary>
    /// Feeds the CombineLatest in the constructor that decides whether the start command can
    /// execute.
    /// </summary>
    public IObservable<bool> ClearSnapshotsObs => _clearSnapshotsSubject.GetSubject(nameof(ClearSnapshotsObs));

    public bool ClearFirmwarePackages
    {
        get
        {
            return _clearFirmwarePackagesSubject.GetSubject(nameof(ClearFirmwarePackages)).Value;
        }

        set
        {
            _clearFirmwarePackagesSubject.GetSubject(nameof(ClearFirmwarePackages)).OnNext(value);
            RaisePropertyChanged(nameof(ClearFirmwarePackages));
        }
    }

    public IObservable<bool> ClearFirmwarePackagesObs => _clearFirmwarePackagesSubject.GetSubject(nameof(ClearFirmwarePackagesObs));

    public bool ClearConfigFiles
    {
        get
        {
            return _clearConfigFilesSubject.GetSubject(nameof(ClearConfigFiles)).Value;
        }

        set
        {
            _clearConfigFilesSubject.GetSubject(nameof(ClearConfigFiles)).OnNext(value);
            RaisePropertyChanged(nameof(ClearConfigFiles));
        }
    }

    public IObservable<bool> ClearConfigFilesObs => _clearConfigFilesSubject.GetSubject(nameof(ClearConfigFilesObs));

    public bool ClearTempFiles
    {
        get
        {
            return _clearTempFilesSubject.Value;
        }

        set
        {
            // Skipping equal values avoids a duplicate emission into the can-execute chain and a
            // redundant change notification.
            if (_clearTempFilesSubject.Value == value)
            {
                return;
            }

            _clearTempFilesSubject.OnNext(value);
            RaisePropertyChanged(nameof(ClearTempFiles));
        }
    }

    /// <summary>
    /// A BehaviorSubject hands its current value to each new subscriber, so the CombineLatest in
    /// the constructor gets a starting value for this flag at once.
    /// </summary>
    public IObservable<bool> ClearTempFilesObs => _clearTempFilesSubject;

    public string TotalSnapshotsSize
    {
        get
        {
            return _totalSnapshotsSize;
        }

        set
        {
            if (value == _totalSnapshotsSize)
            {
                return;
            }

            _totalSnapshotsSize = value;
            RaisePropertyChanged(nameof(TotalSnapshotsSize));
        }
    }

    public string TotalFirmwarePackageSize
    {
        get
        {
            return _totalFirmwarePackageSize;
        }

        set
        {
            if (value == _totalFirmwarePackageSize)
            {
                return;
            }

            _totalFirmwarePackageSize = value;
            RaisePropertyChanged(nameof(TotalFirmwarePackageSize));
        }
    }

    public string TotalConfigFilesSize
    {
        get
        {
            return _totalConfigFilesSize;
        }

        set
        {
            if (value == _totalConfigFilesSize)
            {
                return;
            }

            _totalConfigFilesSize = value;
            RaisePropertyChanged(nameof(TotalConfigFilesSize));
        }
    }

    public string TotalTempFilesSize
    {
        get
        {
            return _totalTempFilesSize;
        }

        set
        {
            if (value == _totalTempFilesSize)
            {
                return;
            }

            _totalTempFilesSize = value;
            RaisePropertyChanged(nameof(TotalTempFilesSize));
        }
    }

    public bool ShowCancelButton
    {
        get
        {
            return _showCancelButton;
        }

        set
        {
            if (value == _showCancelButton)
            {
                return;
            }

            _showCancelButton = value;
            RaisePropertyChanged(nameof(ShowCancelButton));
        }
    }

    public string CancelButtonTitle
    {
        get
        {
            return _cancelButtonTitle;
        }

        set
        {
            if (value == _cancelButtonTitle)
            {
                return;
            }

            _cancelButtonTitle = value;
            RaisePropertyChanged(nameof(CancelButtonTitle));
        }
    }

    #region ICancelableProgressBusy

    public double Progress
    {
        get
        {
            return _progress;
        }

        set
        {
            // double.Epsilon is the smallest positive double, so this only skips when the
            // difference is exactly zero. For example, 0.5 against 0.5 gives 0 and returns early,
            // while 0.5 against 0.6 is stored.
            if (Math.Abs(value - _progress) < double.Epsilon)
            {
                return;
            }

            _progress = value;
            RaisePropertyChanged(nameof(Progress));
        }
    }

    public bool HideProgress
    {
        get
        {
            return _hideProgress;
        }

        set
        {
            if (value == _hideProgress)
            {
                return;
            }

            _hideProgress = value;
            RaisePropertyChanged(nameof(HideProgress));
        }
    }

    public bool IsIndeterminate
    {
        get
        {
            return _isIndeterminate;
        }

        set
        {
            if (value == _isIndeterminate)
            {
                return;
            }

            _isIndeterminate = value;
            RaisePropertyChanged(nameof(IsIndeterminate));
        }
    }

    #endregion

    #endregion

    #region Constructors

    public MemoryCleanupDialogViewModel(PhysicalDeviceViewModel physicalDeviceViewModel)
    {
        _physicalDeviceViewModel = physicalDeviceViewModel;
        _renlanixService = physicalDeviceViewModel.RenlanixService;

        // DistinctUntilChanged drops repeated busy values, and Replay(1).RefCount shares one
        // subscription while handing the last value to late subscribers.
        var isBusyObs = this
            .WhenNotifyPropertyChanged(nameof(IsBusy), x => x.IsBusy)
            .DistinctUntilChanged()
            .Replay(1).RefCount();

        // The connection state is a nullable bool, and null counts as not connected. For example,
        // connected = null with busy = false yields false, and connected = true with busy = false
        // yields true.
        var isConnectedAndNotBusyObs =
            _physicalDeviceViewModel.IsConnectedObs
                .CombineLatest(isBusyObs, (connected, isBusy) => connected.HasValue && connected.Value && isBusy == false);

        // CombineLatest emits only after all five sources have produced a value. With the device
        // connected and idle and only the temp flag checked, the result is true. With all four
        // flags unchecked it is false whatever the connection state.
        var atLeastOneFilterActiveObs =
            ClearSnapshotsObs
                .CombineLatest(ClearFirmwarePackagesObs, ClearConfigFilesObs, ClearTempFilesObs, isConnectedAndNotBusyObs,
                    (snapshots, firmware, configs, tempFiles, connectedAndNotBusy) =>
                        connectedAndNotBusy && (snapshots || firmware || configs || tempFiles));

        // Cancel is enabled only while busy with ShowCancelButton set. RefreshMemoryStatus never
        // sets ShowCancelButton, so a size analysis cannot be cancelled from this button.
        CancelButtonCommand = ReactiveUI.ReactiveCommand.Create(
            Cancel,
            this.WhenAnyValue(x => x.IsBusy).CombineLatest(this.WhenAnyValue(x => x.ShowCancelButton), (busy, showCancelButton) => busy && showCancelButton)
        ).DisposeWith(_compositeDisposable);

        StartMemoryCleanupCommand = ReactiveUI.ReactiveCommand
            .Create(StartMemoryCleanup, atLeastOneFilterActiveObs)
            .DisposeWith(_compositeDisposable);

        CancelButtonTitle = SoftwareTexts.T_Cancel;
    }

    #endregion

    /// <summary>
    /// Blocks the close/cancel path while an analysis or a cleanup has IsBusy set.
    /// </summary>
    protected override bool CloseCancelCanExecute()
    {
        return IsBusy == false;
    }

    /// <summary>
    /// The deletion order is snapshots, then each type's CONFIG folder, then each FIRMWARE folder,
    /// then the whole UP directory, then temp files. A failed step shows an error box and the run
    /// continues with the next step.
    /// </summary>
    private async void StartMemoryCleanup()
    {
        var result = MessageBoxEx.ShowQuestion(View,
            SoftwareTexts.T_RSTX_ConfirmationMemoryCleanup,
            SoftwareTexts.T_RSTX_MemoryCleanup,
            image: MessageBoxImage.Question,
            messageBoxButton: MessageBoxButton.YesNo);

        if (result != MessageBoxResult.Yes)
        {
            return;
        }

        // A fresh source per run means a cancel from an earlier run does not carry over.
        _cancellationTokenSource = new CancellationTokenSource();

        // ShowCancelButton is set before IsBusy, so the cancel command becomes executable as soon
        // as IsBusy turns true.
        IsIndeterminate = true;
        ShowCancelButton = true;

        BusyMessage = SoftwareTexts.T_RSTX_MemoryCleanupInProgressPleaseWait;
        IsBusy = true;

        // Snapshots löschen
        if (ClearSnapshots && _cancellationTokenSource.IsCancellationRequested == false)
        {
            BusyMessage = SoftwareTexts.T_RSTX_MemoeryCleanupInProgressDeletingSnapshotsPleaseWait;

            // Failure is reported through the response's Error flag rather than an exception. The
            // service's error text replaces the $ERROR$ placeholder, and a null message becomes
            // empty.
            var deleteSnapshotResponse = await _renlanixService.WriteDeleteDirectoryAsync(RstxFolders.SnapshotsFullPathDirectory);
            if (deleteSnapshotResponse.Error)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteSnapshotResponse.ServiceProtocol.ErrorMessage ?? ""));
            }
        }

        // Device ist unterschieden anhand des DeviceIdentType - DAS UP-Verzeichnis ist nach DeviceIdentTypeId gegliedert
        // Config-Files löschen
        if (ClearConfigFiles && _cancellationTokenSource.IsCancellationRequested == false)
        {
            BusyMessage = SoftwareTexts.T_RSTX_MemoeryCleanupInProgressDeletingConfigsPleaseWait;

            // One CONFIG folder per supported type id under UP. The invariant culture keeps the
            // numeric folder name independent of the locale, so an id of 12 gives UP/12/CONFIG
            // after Path.Combine.
            foreach (var supportedDeviceIdentTypeId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                // Checked before each folder, so a cancel stops the loop between folders but not
                // during a running delete.
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }

                string configFilesDirectoryParent = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceIdentTypeId.ToString(System.Globalization.CultureInfo.InvariantCulture), "CONFIG");

                var deleteConfigResponse = await _renlanixService.WriteDeleteDirectoryAsync(configFilesDirectoryParent);
                if (deleteConfigResponse.Error)
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteConfigResponse.ServiceProtocol.ErrorMessage ?? ""));
                }
            }
        }

        // Firmware-Pakete löschen
        if (ClearFirmwarePackages && _cancellationTokenSource.IsCancellationRequested == false)
        {
            BusyMessage = SoftwareTexts.T_RSTX_MemoeryCleanupInProgressDeletingFirmwarePackagesPleaseWait;

            foreach (var supportedDeviceIdentTypeId in RstxFolders.SupportedDeviceIdentTypeIds)
            {
                if (_cancellationTokenSource.IsCancellationRequested)
                {
                    break;
                }

                // Built the same way as the CONFIG path, with FIRMWARE as the last segment.
                string firmwarePackageDirectoryParent = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceIdentTypeId.ToString(System.Globalization.CultureInfo.InvariantCulture), "FIRMWARE");

                var deleteFirmwarePackageResponse = await _renlanixService.WriteDeleteDirectoryAsync(firmwarePackageDirectoryParent);
                if (deleteFirmwarePackageResponse.Error)
                {
                    MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteFirmwarePackageResponse.ServiceProtocol.ErrorMessage ?? ""));
                }
            }
        }

        // Device-Verzeichnis löschen
        if (ClearFirmwarePackages && ClearConfigFiles && _cancellationTokenSource.IsCancellationRequested == false)
        {
            // The whole UP directory is removed only when both config and firmware cleanup were
            // chosen, so choosing just one leaves the other type's folders in place. No busy
            // message is set for this step, so the firmware message stays on screen.
            var deleteUpResponse = await _renlanixService.WriteDeleteDirectoryAsync(RstxFolders.UpFullPathDirectory);
            if (deleteUpResponse.Error)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteUpResponse.ServiceProtocol.ErrorMessage ?? ""));
            }
        }

        // temp-Dateien löschen
        if (ClearTempFiles && _cancellationTokenSource.IsCancellationRequested == false)
        {
            BusyMessage = SoftwareTexts.T_RSTX_MemoeryCleanupInProgressDeletingTempFilesPleaseWait;

            var deleteTempFilesResponse = await _renlanixService.WriteDeleteDirectoryAsync(RstxFolders.TempFilesFullPathDirectory);
            if (deleteTempFilesResponse.Error)
            {
                MessageBoxEx.ShowError(View, SoftwareTexts.T_RSTX_ErrorWhileDeletingDirectory.Replace("$ERROR$", deleteTempFilesResponse.ServiceProtocol.ErrorMessage ?? ""));
            }
        }

        // Unchecking the flags pushes false into their subjects, which disables the start command
        // until the user picks a category again.
        ShowCancelButton = false;
        ClearConfigFiles = false;
        ClearFirmwarePackages = false;
        ClearSnapshots = false;

        // Busy is cleared before the info box. RefreshMemoryStatus then sets it again with its own
        // message while it measures.
        IsBusy = false;

        MessageBoxEx.ShowInfo(View, SoftwareTexts.T_RSTX_MemoryCleanupCompleted);

        // Measuring again makes the shown totals reflect what was actually deleted, including
        // partial results after a cancel or an error.
        await RefreshMemoryStatus();
    }

    private void Cancel()
    {
        // Only signals the token. The cleanup notices it at its next check, after any delete call
        // it is awaiting returns.
        _cancellationTokenSource?.Cancel();
    }

    /// <summary>
    /// The first measurement runs when the view has loaded, so the totals are empty until it
    /// completes.
    /// </summary>
    protected override async void OnViewLoaded()
    {
        await RefreshMemoryStatus();
    }

    /// <summary>
    /// Each category starts at zero and only adds sizes from successful listings, so a missing or
    /// unreadable folder counts as 0 rather than failing the whole analysis. For example, snapshots
    /// returning 1500 bytes and a failed temp listing give 1500 and 0.
    /// </summary>
    private async Task RefreshMemoryStatus()
    {
        IsIndeterminate = true;

        BusyMessage = SoftwareTexts.T_RSTX_AnalyzingMemoryUsagePleaseWait;
        IsBusy = true;

        long snapshotFilesSize = 0;
        long tempFilesSize = 0;

        var snapshotDirSizeResponse = await GetDirectorySizeRecursiveAsync(RstxFolders.SnapshotsFullPathDirectory);
        if (snapshotDirSizeResponse.Success)
        {
            snapshotFilesSize += snapshotDirSizeResponse.Size;
        }

        var tempDirSizeResponse = await GetDirectorySizeRecursiveAsync(RstxFolders.TempFilesFullPathDirectory);
        if (tempDirSizeResponse.Success)
        {
            tempFilesSize += tempDirSizeResponse.Size;
        }

        long configFilesSize = 0;
        long firmwarePackageFilesSize = 0;

        // For each supported type id, both its CONFIG and its FIRMWARE folder sizes are added into
        // the running totals, so the figures shown are sums across all types.
        foreach (var supportedDeviceId in RstxFolders.SupportedDeviceIdentTypeIds)
        {
            string configFilesDirectoryParent = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceId.ToString(System.Globalization.CultureInfo.InvariantCulture), "CONFIG");
            var configDirSizeResponse = await GetDirectorySizeRecursiveAsync(configFilesDirectoryParent);
            if (configDirSizeResponse.Success)
            {
                configFilesSize += configDirSizeResponse.Size;
            }

            string firmwarePackageFilesDirectoryParent = Path.Combine(RstxFolders.UpFullPathDirectory, supportedDeviceId.ToString(System.Globalization.CultureInfo.InvariantCulture), "FIRMWARE");
            var firmwarePackageDirSizeResponse = await GetDirectorySizeRecursiveAsync(firmwarePackageFilesDirectoryParent);
            if (firmwarePackageDirSizeResponse.Success)
            {
                firmwarePackageFilesSize += firmwarePackageDirSizeResponse.Size;
            }
        }

        // All four totals are formatted with automatic unit selection after every folder has been
        // read, so the display updates in one pass.
        TotalSnapshotsSize = FileSizeCalculator.GetDetailedFileSizeString(snapshotFilesSize, FileSizeUnit.Auto);
        TotalConfigFilesSize = FileSizeCalculator.GetDetailedFileSizeString(configFilesSize, FileSizeUnit.Auto);
        TotalFirmwarePackageSize = FileSizeCalculator.GetDetailedFileSizeString(firmwarePackageFilesSize, FileSizeUnit.Auto);
        TotalTempFilesSize = FileSizeCalculator.GetDetailedFileSizeString(tempFilesSize, FileSizeUnit.Auto);

        IsBusy = false;
    }

    /// <summary>
    /// Lists one directory, recurses into each subdirectory using the name joined to dirPath, and
    /// adds the sizes of its own files. A subdirectory that fails to list is skipped while the
    /// parent still reports success. For example, files of 100 and 200 bytes plus a subfolder
    /// holding a 50-byte file give 350.
    /// </summary>
    private async Task<MemorySizeInfo> GetDirectorySizeRecursiveAsync(string dirPath)
    {
        AppResponseGetFolderListining response = await _renlanixService.ReadDirectoryInfoAsync(dirPath);

        long memorySize = 0;

        if (response.Error == false)
        {
            // Only entries typed Directory or File are counted; any other entry type is ignored.
            var dirs = response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.Directory);
            var files = response.DirectoryInfo.DirectoryObjects.Where(x => x.Type == DirectoryObjectInfoType.File);

            // Dateien in Unterverzeichnissen zählen
            foreach (var dir in dirs)
            {
                var dirSize = await GetDirectorySizeRecursiveAsync(Path.Combine(dirPath, dir.Name));
                if (dirSize.Success)
                {
                    memorySize += dirSize.Size;
                }
            }

            foreach (var file in files)
            {
                memorySize += file.Size;
            }

            return new MemorySizeInfo
            {
                Success = true,
                Size = memorySize,
            };
        }

        // Only a failed top-level listing reaches here, so Size is always 0 and the service's
        // inner exception is carried along.
        return new MemorySizeInfo
        {
            Success = false,
            Size = memorySize,
            Exception = response.ServiceProtocol.InnerException
        };
    }

    /// <summary>
    /// Disposes both commands, which ends their can-execute subscriptions, and always lets the
    /// window close.
    /// </summary>
    protected override async Task<bool> OnViewClosing()
    {
        _compositeDisposable.Dispose();

        return await Task.FromResult(true);
    }
}

/// <summary>
/// Result of one recursive size query. Exception is only set when the top-level listing failed.
/// </summary>
public class MemorySizeInfo
{
    public bool Success { get; set; }
    public Exception Exception { get; set; }
    public long Size { get; set; }
}
