/*
 * Drives the panel for one physically connected device. The constructor stores the injected
 * services and builds a device authorization service. It keeps the device level list in step with
 * the application user level and listens for favorite-connection changes. It then builds every
 * command, each gated by connection, busy and communication state, device feature flags from
 * RenlanixDeviceInfoService, and user-level checks. OnDispose closes the open dialogs, disposes
 * the services, cancels pending work and detaches the IO service. Disconnect may first set the
 * virtual switch to Remote, then tears the connection down and resets the connection flags.
 */
#region Using Directives

using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.FX.App.CDT2.Ui.Account.Services;
using Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using GalaSoft.MvvmLight.CommandWpf;
using ReactiveUI.Fody.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Reactive.Disposables.Fluent;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.Account.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.ViewModels;

#endregion

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
{
public override string TargetName { get; set; } = "LayoutHostRight";

/// <summary>
/// Test Commands
/// </summary>
public RelayCommand DebugTestCmd
{
    get
    {
        // Created on first read and cached in the backing field; the action returns at once, so
        // executing it has no effect.
        return _debugTestCmd ?? (_debugTestCmd = _debugTestCmd = new RelayCommand(() => { return; }));
    }
}

public RelayCommand DebugTestCmd2
{
    get
    {
        // Same lazy pattern as DebugTestCmd: a cached command whose action does nothing.
        return _debugTestCmd2 ?? (_debugTestCmd2 = _debugTestCmd2 = new RelayCommand(() => { return; }));
    }
}

/// <summary>
/// Starts at null rather than false, so an observer can tell "no connection state yet" apart from
/// "disconnected".
/// </summary>
private readonly BehaviorSubjectEx<bool?> _isConnectedSubject = new(null);

public string ClickerMemoryUsagePercentageString
{
    get
    {
        // Shows the localized not-available text while the percentage is invalid, so a default or
        // stale number never appears. Otherwise the value is formatted with the UI culture, e.g.
        // 42 gives "42 %".
        if (!ClickerMemoryUsagePercentageValid) return SoftwareTexts.NotAvailable;
        return $"{ClickerMemoryUsagePercentage.ToString(CultureInfo.CurrentUICulture)} %";
    }
}

public string ClickerMemoryUsageInfo
{
    // Backed by the base class property store; the private setter means only this class changes
    // the text.
    get => GetProperty(() => ClickerMemoryUsageInfo);
    private set => SetProperty(() => ClickerMemoryUsageInfo, value);
}

public RelayCommand DownloadConfigCmd { get; }
public RelayCommand DownloadChartFilesCmd { get; }
public RelayCommand DownloadEventLogFileCmd { get; }
public RelayCommand OpenMaintenanceInfoCmd { get; }
public RelayCommand CreateSnapshotCmd { get; }
public RelayCommand ToggleConnectionCommand { get; }
public RelayCommand DisconnectCmd { get; }
public RelayCommand ConnectCmd { get; }
public RelayCommand ShowFirmwareManagerCmd { get; }
public RelayCommand OpenDateTimeDialogCmd { get; }
public RelayCommand<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.MotorDirection> OpenTrippingTorqueDialogCmd { get; }
public RelayCommand OpenSimulationIOsDialogCmd { get; }
public RelayCommand OpenProcessDataMonitorCommand { get; }
public RelayCommand OpenLiveViewCommand { get; }
public RelayCommand OpenDataObjectMonitorCommand { get; }
public RelayCommand OpenDataThroughputInfoCommand { get; }
public RelayCommand OpenSpecialMotorsOverviewCommand { get; }
public RelayCommand ToggleLongTermRecordingCommand { get; }
public ICommand CancelButtonCommand { get; set; }
public RelayCommand ShowEnterUnlockCodeDialogCmd { get; }
public RelayCommand ShowRemoteControlCommand { get; }
public RelayCommand ShowSetEndPositionsDialogCommand { get; }
public RelayCommand ShowActuatorSignalSimulationDialogCommand { get; }
public RelayCommand ShowTorquePivotPointsDialogCmd { get; }
public RelayCommand ShowDeviceInfoClientCmd { get; }
public RelayCommand ShowTorqueProfilesCmd { get; }
public RelayCommand ChangeDevicePasswordCommand { get; }
public RelayCommand CreateServiceRequestCommand { get; }
public RelayCommand ResetErrorsCommand { get; }
public RelayCommand ShowFileExplorerCommand { get; }
public RelayCommand ShowCloneActuatorDialogCommand { get; }
public RelayCommand RestartActuatorControlCommand { get; }
public RelayCommand ShowFileSystemCheckDialogCommand { get; }
public RelayCommand ShowNandHealthStateDialogCommand { get; }
public RelayCommand ShowSnapshotTransferDialogCommand { get; }
public RelayCommand ShowFirmwarePackageTransferDialogCommand { get; }
public RelayCommand ShowConfigFileTransferDialogCommand { get; }
public RelayCommand DoMemoryCleanupCommand { get; }
public RelayCommand OpenProcessControllerDialogCmd { get; }
public RelayCommand ResetOperationalAndMaintenanceDataCommand { get; }
public RelayCommand SetAsPreferredFavoriteConnectionCommand { get; }
public RelayCommand AddToFavoriteConnectionCommand { get; }

public PhysicalDeviceViewModel(Alrinia.Common.Service.Renlanix.IO.Device device, RecentFilesService recentFilesService, CDT2Settings cdt2Settings, PermissionService permissionService)
{
    _recentFilesService = recentFilesService;
    _cdt2Settings = cdt2Settings;
    _permissionService = permissionService;
    AllowClose = false;
    IsIndeterminate = true;
    ServiceType = Alrinia.Common.Service.Renlanix.Services.Device.ServiceType.Physical;

    Device = device;

    // Starts at Maintenance level. Several can-execute checks below read CurrentDeviceUserLevel,
    // so the level-changed handler is attached at once.
    DeviceAuthorizationService = new DeviceAuthorizationService(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Maintenance);
    DeviceAuthorizationService.DeviceUserLevelChanged += DeviceAuthorizationServiceOnDeviceUserLevelChanged;
    // The singleton's event fires for any favorite change; the handler requeries the two favorite
    // commands built at the end of this constructor.
    FavoriteConnectionService.Instance.FavoriteConnectionsChanged += FavoriteConnectionServiceOnFavoriteConnectionsChanged; 

    // Seeds the list synchronously from the current user level. The null-forgiving operators only
    // silence warnings: a null subject or value here throws.
    UpdateDeviceLevelList(_permissionService.UserInfoManager.UserLevelSubject.GetSubject()!.Value!.Level);
    // Skip(1) drops the value the subject replays on subscription, which the line above already
    // handled. Only later level changes re-run the update, this time with RenlanixService. The
    // subscription ends when CompositeDisposable is disposed.
    _permissionService.UserInfoManager.UserLevelSubject.GetSubject()!
        .Skip(1)
        .Subscribe(x =>
        {
            // If Application.Current or its Dispatcher is null, the null-conditional operators
            // skip the update without error.
            Application.Current?.Dispatcher?.Invoke( //not important if it was not executed. thus dont need await
                async () => { await UpdateDeviceLevelList(x.Level, RenlanixService); });
        }).DisposeWith(CompositeDisposable);

    // Reset before any command exists, so no command can run against an old cancellation state.
    ResetCancelToken();

    CancelButtonTitle = SoftwareTexts.T_Cancel;
    DisplayNameTextId = "T_PhysicalDeviceViewModel_ConnectionInformation";

    // Receives this instance, so the info view model can read this panel's state.
    DeviceInfoViewModel = new DeviceInfoViewModel(this);

    // Commands ****************************

    DownloadConfigCmd = new RelayCommand(DownloadAndShowConfiguration, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsConfigurationFunctionSupported);

    // Most commands share the gate IsConnected && !IsBusy && !IsCommunicationActive, and many add
    // a support flag from RenlanixDeviceInfoService. These predicates are re-evaluated on every
    // requery, so each call reads the service again.
    DownloadChartFilesCmd = new RelayCommand(DownloadAndShowChartFiles, () => IsConnected && RenlanixDeviceInfoService.IsCharacteristicsSupported && AreChartFilesAvailable && !IsBusy && !IsCommunicationActive);

    DownloadEventLogFileCmd = new RelayCommand(DownloadAndShowEventLogFile, () => IsConnected && RenlanixDeviceInfoService.IsEventLogFileSupported && IsEventLogFileAvailable && !IsBusy && !IsCommunicationActive);

    OpenMaintenanceInfoCmd = new RelayCommand(OpenMaintenanceInfo, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsMaintenanceSupported);
    CreateSnapshotCmd = new RelayCommand(CreateSnapshot, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsSnapshotFunctionSupported);

    // Unlike most commands it does not require IsConnected, because toggling must also work while
    // disconnected.
    ToggleConnectionCommand = new RelayCommand(ToggleConnection, () => !IsBusy && !IsCommunicationActive);

    // Disconnect runs inside an async lambda, so the command returns before the disconnect
    // finishes.
    DisconnectCmd = new RelayCommand(async () => await Disconnect(), () => !IsBusy && !IsCommunicationActive);
    // No can-execute predicate, so this command is always enabled.
    ConnectCmd = new RelayCommand(Connect);

    ShowFirmwareManagerCmd = new RelayCommand(ShowFirmwareManager, () => IsConnected && !IsBusy && !IsCommunicationActive);

    OpenProcessDataMonitorCommand = new RelayCommand(OpenProcessDataMonitor, () => IsConnected && !IsBusy && !IsCommunicationActive);

    OpenLiveViewCommand = new RelayCommand(OpenLiveView, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsLiveViewSupported);

    OpenDataObjectMonitorCommand = new RelayCommand(OpenDataObjectMonitor, () => IsConnected && !IsBusy && !IsCommunicationActive);

    OpenDataThroughputInfoCommand = new RelayCommand(OpenDataThroughputInfoCenter, () => IsConnected && !IsBusy && !IsCommunicationActive);

    OpenSpecialMotorsOverviewCommand = new RelayCommand(OpenSpecialMotorsOverview, () => IsConnected && !IsBusy && !IsCommunicationActive);

    ToggleLongTermRecordingCommand = new RelayCommand(ToggleLongTermRecording, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsLongTermRecordingSupported);

    ShowEnterUnlockCodeDialogCmd = new RelayCommand(ShowEnterUnlockCodeDialog, () => IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsEnableFunctionSupported);

    // The null check comes before RuleOfCommandSatisfied, and && short-circuits, so the rule is
    // never queried on a null DeviceConfigVM. OnDispose sets DeviceConfigVM to null.
    OpenDateTimeDialogCmd = new RelayCommand(OpenDateTimeDialog, () => IsConnected && !IsBusy && !IsCommunicationActive && DeviceConfigVM != null && RenlanixDeviceInfoService.IsSetDateAndTimeSupported && DeviceConfigVM.RuleOfCommandSatisfied(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.CommandId.SetDateTime));

    // The direction argument x is ignored by the predicate. The dialog is enabled if either the
    // close or the open tripping-torque command is allowed, regardless of the direction requested.
    OpenTrippingTorqueDialogCmd = new RelayCommand<Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.MotorDirection>(OpenTrippingTorqueDialog, x => IsConnected && !IsBusy && !IsCommunicationActive && DeviceConfigVM != null && RenlanixDeviceInfoService.IsTrippingTorqueSupported && (DeviceConfigVM.RuleOfCommandSatisfied(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.CommandId.SetTrippingTorqueClose) || DeviceConfigVM.RuleOfCommandSatisfied(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.CommandId.SetTrippingTorqueOpen)));

    // The action calls DeviceConfigVM directly and relies on the predicate's null and
    // StatusInterface-rule checks having passed.
    OpenSimulationIOsDialogCmd = new RelayCommand(() => DeviceConfigVM.OpenSimulationIOsDialog(), () => IsConnected && !IsBusy && !IsCommunicationActive && DeviceConfigVM != null && RenlanixDeviceInfoService.IsStatusInterfaceSupported && DeviceConfigVM.RuleOfCommandSatisfied(Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.CommandId.StatusInterface));

    // Needs both the application permission and a device user level of at least Maintenance. The
    // >= compares the enum's underlying values.
    ShowActuatorSignalSimulationDialogCommand = new RelayCommand(ShowActuatorSignalSimulationDialog, () => IsConnected && !IsBusy && !IsCommunicationActive && DeviceConfigVM != null && PermissionService.Permissions.ShowActuatorSignalSimulation && DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Maintenance);

    CancelButtonCommand = new RelayCommand(Cancel, () => CanExecuteCancel);

    ResetErrorsCommand = new RelayCommand(ResetErrors, () => IsConnected && !IsBusy && !IsCommunicationActive);

    ShowRemoteControlCommand = new RelayCommand(ShowRemoteControl, CanExecuteShowRemoteControl);

    ShowSetEndPositionsDialogCommand = new RelayCommand(ShowSetEndPositionsDialog, CanExecuteShowSetEndPositionsDialog);

    ShowTorquePivotPointsDialogCmd = new RelayCommand(ShowTorquePivotPointsDialog, () => IsConnected && !IsBusy && !IsCommunicationActive);

    // Omits the IsCommunicationActive check, so device info stays reachable while communication is
    // running; the torque profiles command below does the same.
    ShowDeviceInfoClientCmd = new RelayCommand(ShowDeviceInfoClient, () => IsConnected && !IsBusy);

    ShowTorqueProfilesCmd =
        new RelayCommand(ShowTorqueProfile, () => IsConnected && !IsBusy && RenlanixDeviceInfoService.IsTorqueProfileRecordingSupported);

    ShowFileExplorerCommand = new RelayCommand(ShowFileExplorer, () => IsConnected && !IsBusy && !IsCommunicationActive);
    // Cloning ignores IsCommunicationActive but requires Maintenance level or higher.
    ShowCloneActuatorDialogCommand = new RelayCommand(ShowCloneActuatorDialog, () => IsConnected && !IsBusy && DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Maintenance);
    ChangeDevicePasswordCommand = new RelayCommand(ChangeDevicePassword, () => IsConnected && !IsBusy && !IsCommunicationActive && DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Operator);
    // Does not depend on the device at all: it needs only an online internet connection and the
    // user's permission from the global locator.
    CreateServiceRequestCommand = new RelayCommand(CreateServiceRequest, () => InternetConnectionObserver.IsOnline && ViewModelLocator.Instance.UserViewModel.PermissionService.Permissions.CanCreateServiceRequest);

    RestartActuatorControlCommand = new RelayCommand(RestartActuatorControl, CanExecuteRestartActuatorCommand);

    // Starts empty.
    FirmwareFilesFileInfos = new ObservableCollection<Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware.FirmwareFilesFileInfo>();

    // The remaining diagnostic and transfer commands use IsReady as their common gate instead of
    // the three separate flags.
    ShowFileSystemCheckDialogCommand = new RelayCommand(ShowFileSystemCheckDialog, () => IsReady && RenlanixDeviceInfoService.IsSystemFileCheckSupported);
    ShowNandHealthStateDialogCommand = new RelayCommand(ShowNandHealthStateDialog, () => IsReady && RenlanixDeviceInfoService.IsNandHealthStateSupported);
    ShowSnapshotTransferDialogCommand = new RelayCommand(ShowSnapshotTransferDialog, () => IsReady && RenlanixDeviceInfoService.IsClickerSnapshotTransferSupported);
    ShowFirmwarePackageTransferDialogCommand = new RelayCommand(ShowFirmwarePackageTransferDialog, () => IsReady && RenlanixDeviceInfoService.IsClickerFirmwarePackageTransferSupported);
    ShowConfigFileTransferDialogCommand = new RelayCommand(ShowConfigFileTransferDialog, () => IsReady && RenlanixDeviceInfoService.IsClickerConfigFileTransferSupported);
    // Gated by product type instead of a feature flag: only RSTX100 devices offer cleanup.
    DoMemoryCleanupCommand = new RelayCommand(DoMemoryCleanup, () => IsReady && ProductType == Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.RSTX100);
    OpenProcessControllerDialogCmd = new RelayCommand(OpenProcessControllerDialog, () => IsReady && RenlanixDeviceInfoService.IsProcessControllerSupported);
    // Needs the highest check in this constructor, a device level of at least Renlanix, plus
    // device support.
    ResetOperationalAndMaintenanceDataCommand = new RelayCommand(ResetOperationalAndMaintenanceData, () => IsReady && DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel >= Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType.Renlanix && RenlanixDeviceInfoService.IsResetOfOperationalAndMaintenanceDataSupported);
    SetAsPreferredFavoriteConnectionCommand = new RelayCommand(SetAsPreferredFavoriteConnection, () =>
    {
        // Looks the connection up by address, adapter name, connection type, device name and
        // low-energy flag. A device not stored as a favorite returns null and disables the
        // command. An entry with IsPreferred false enables it.
        var favoriteConnection = FavoriteConnectionService.Instance.GetFavoriteConnection(Device.Address, Device.Adapter.Name, Device.ConnectionType, Device.Name, this.Device.IsLowEnergy);
        return favoriteConnection != null && !favoriteConnection.IsPreferred;
    });
    AddToFavoriteConnectionCommand = new RelayCommand(AddToFavoriteConnection, () =>
    {
        // Uses the same lookup as above. It enables only when an entry exists but is not yet
        // marked as a favorite.
        var favoriteConnection = FavoriteConnectionService.Instance.GetFavoriteConnection(Device.Address, Device.Adapter.Name, Device.ConnectionType, Device.Name, this.Device.IsLowEnergy);
        return favoriteConnection != null && !favoriteConnection.IsFavorite;
    });

    // Commands ******************end
}

private void FavoriteConnectionServiceOnFavoriteConnectionsChanged(object sender, EventArgs e)
{
    // The null-conditional calls matter because the event is subscribed before these commands are
    // assigned, so a change during construction would find them null.
    AddToFavoriteConnectionCommand?.RaiseCanExecuteChanged();
    SetAsPreferredFavoriteConnectionCommand?.RaiseCanExecuteChanged();
}

protected override void OnDispose()
{
    Log.Info("OnDispose in PhysicalDeviceViewModel (SN {0}) called!", SerialNumber);

    // Base cleanup runs first; the remote-control and snapshot dialogs are closed afterwards, if
    // they are open.
    base.OnDispose();
    _remoteControlDialog?.Close();
    _snapshotTransferDialog?.Close();

    RenlanixDeviceInfoService?.Dispose();

    DeviceConfigVM?.Dispose();
    // Cleared after disposal, so the command predicates that check DeviceConfigVM != null turn
    // false.
    DeviceConfigVM = null;

    // Signals cancellation to any operation still holding this token source's token.
    _cancellationTokenSource?.Cancel();

    SubscriptionOverviewViewModel?.Dispose();

    // Without an IO service there is nothing to detach, and the method ends here.
    if (IOService == null) return;
    var disconnectService = IOService;
    // The property is cleared before unregistering and disposing, and the local copy keeps the
    // reference for disposal. Disconnect returns early once IOService is null.
    IOService = null;
    UnregisterIOServiceEventHandler();

    disconnectService.Dispose();
}

public async Task Disconnect()
{
    // A panel whose IO service is already gone has nothing to disconnect.
    if (IOService == null) return;

    // The property pattern also fails when the service is null, so the switch prompt appears only
    // for devices that report virtual switch support.
    if (RenlanixDeviceInfoService is {IsVirtualOperationModeSwitchSupported: true})
    {
        if (SelectedSwitchPosition != SwitchPositionType.Remote)
        {
            // The question defaults to No. Declining leaves the switch where it is and still
            // disconnects.
            if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.ChangeSwitchModeBeforeDisconnectQuestion, SoftwareTexts.ChangeSwitchModeBeforeDisconnectQuestionTitle, MessageBoxResult.No, MessageBoxImage.Question, MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                await SetVirtualSwitchPositionAsync(VirtualSwitchPosition.Remote);
            }
        }
    }


    // Checked again because the awaited switch change gives other code, such as OnDispose, a
    // chance to clear IOService.
    if (IOService == null)
    {
        return;
    }

    IOService.StopDataTransferRateInfo();

    AppResponseDisconnected response = await IOService.DisconnectDeviceAsync();

    // An error response returns early and leaves IsConnected unchanged. A null response is treated
    // the same as success.
    if (response != null && response.Error) return;

    IsConnected = false;
    IsConnecting = false;
    IsDisconnecting = false;
    // The $SerialNumber$ placeholder in the localized text is replaced with this device's serial
    // number.
    JournalItems.AddMessage(SoftwareTexts.T_PhysicalDeviceViewModel_DeviceAreDisconnected.Replace("$SerialNumber$", SerialNumber));
    Log.Info("Device {sn} disconnected", SerialNumber);
}
}
}
