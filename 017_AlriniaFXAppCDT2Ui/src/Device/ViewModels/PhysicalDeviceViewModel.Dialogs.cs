/*
 * Opens the per-device tool windows and dialogs, and handles the device level, configuration
 * download and error journaling for this panel. Single-instance windows are kept in fields: a Show
 * method creates the window only while its field is null and otherwise brings it to the front. The
 * matching Closed handler unsubscribes and clears the field, so the next call builds a fresh
 * window. Modal dialogs get a new view model built from this panel or its Renlanix services on
 * every call. Several windows also report open and close usage events to the statistics logger,
 * keyed by the window's Guid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Subjects;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using UserLevelType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.General;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Statistics.Enums;
using AlriniaView = Alrinia.Client.Modules.Statistics.Common.Logic.Enums.AlriniaView;
using ViewUsageEvent = Alrinia.Client.Modules.Statistics.Common.Logic.Models.ViewUsageEvent;
using DevExpress.Xpf.Core;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Services;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.ViewModels;
using Alrinia.FX.App.CDT2.Ui.Assistants.ProcessController.Views;
using Alrinia.FX.App.CDT2.Ui.Clicker.ConfigFileTransfer;
using Alrinia.FX.App.CDT2.Ui.Clicker.MemoryCleanup;
using Alrinia.FX.App.CDT2.Ui.Clicker.SnapshotTransfer;
using Alrinia.FX.App.CDT2.Ui.Common;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Views;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.ViewModels;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views;
using Alrinia.FX.App.CDT2.Ui.DeviceInfoClient;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.Views;
using Alrinia.FX.App.CDT2.Ui.FileExplorer.ViewModels;
using Alrinia.FX.App.CDT2.Ui.FileSystemCheck;
using Alrinia.FX.App.CDT2.Ui.Firmware.Manager;
using Alrinia.FX.App.CDT2.Ui.NandHealthState;
using Alrinia.FX.App.CDT2.Ui.RemoteControl;
using Alrinia.FX.App.CDT2.Ui.ResetOpMaintenanceData;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Views;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.ViewModels;
using Alrinia.FX.App.CDT2.Ui.TorqueProfiles.ViewModels;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.Views;
using Alrinia.FX.App.CDT2.Ui.UnlockCode.ViewModels;
using Clipboard = System.Windows.Clipboard;
using Cursors = System.Windows.Input.Cursors;
using MessageBox = System.Windows.MessageBox;
using ProgressHandler = Alrinia.Common.Service.Renlanix.Services.Device.ProgressHandler;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        #region Private Methods

        private void DoMemoryCleanup()
        {
            // A new dialog and view model are built on every call, so no state carries over from
            // one cleanup run to the next.
            var dialog = new MemoryCleanupDialog();
            var dialogVm = new MemoryCleanupDialogViewModel(this);

            // The view model gets this panel, so the cleanup works on the device this panel
            // represents.
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, dialog, dialogVm);
        }

        private void OpenProcessControllerDialog()
        {
            // The service is created per dialog and wraps the panel's RenlanixService. It is
            // disposed once the modal window returns.
            var service = new ProcessControllerService(RenlanixService);
            var viewModel = new ProcessControllerWindowViewModel(service);
            var window = new ProcessControllerWindow();

            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, viewModel);
            // Disposal follows ShowWindowModal, so the service must not be kept by the view model
            // beyond the dialog's lifetime.
            service.Dispose();
        }

        private void ResetOperationalAndMaintenanceData()
        {
            // The view model receives this panel rather than only its services, so the reset acts
            // on this panel's device.
            var vm = new ResetOpMaintenanceDataDialogViewModel(this);
            var window = new ResetOpMaintenanceDataDialog();
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, vm);
        }

        private void SetAsPreferredFavoriteConnection()
        {
            // The favorite is identified by address, adapter name, connection type, name and
            // low-energy flag, all taken from the current Device; a null Device or Adapter would
            // throw here.
            FavoriteConnectionService.Instance.SetAsPreferredFavoriteConnection(
                Device.Address,
                Device.Adapter.Name,
                Device.ConnectionType,
                Device.Name,
                Device.IsLowEnergy);
        }

        private void AddToFavoriteConnection()
        {
            // Passes the same five identifying values as SetAsPreferredFavoriteConnection, so both
            // entries describe the device in the same way.
            FavoriteConnectionService.Instance.AddToFavoriteConnections(
                Device.Address,
                Device.Adapter.Name,
                Device.ConnectionType,
                Device.Name,
                Device.IsLowEnergy);
        }

        /// <summary>
        /// Shows the configuration file transfer dialog
        /// </summary>
        private void ShowConfigFileTransferDialog()
        {
            // The field doubles as an "is open" flag: it is only non-null between creation and the
            // Closed event, which keeps a single transfer window per panel.
            if (_configFileTransferDialog == null)
            {
                _configFileTransferDialog = new ConfigFileTransferDialog();
                // Subscribing before ShowWindow ensures the field is cleared even if the window
                // closes immediately.
                _configFileTransferDialog.Closed += ConfigFileTransferDialogOnClosed;

                // The window's own Guid is passed as the identifier, tying the shown window to
                // this dialog instance.
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, _configFileTransferDialog, new ConfigFileTransferDialogViewModel(this, _cdt2Settings), _configFileTransferDialog.Guid.ToString());
            }
            else
            {
                // A second request focuses the open window instead of creating another view model
                // for the same device.
                _configFileTransferDialog.Activate();
            }
        }

        /// <summary>
        /// Shows the snapshot transfer dialog
        /// </summary>
        private void ShowSnapshotTransferDialog()
        {
            // Same single-instance pattern as the config file transfer dialog, kept in its own
            // field so both windows can be open at once.
            if (_snapshotTransferDialog == null)
            {
                _snapshotTransferDialog = new SnapshotTransferDialog();
                _snapshotTransferDialog.Closed += SnapshotTransferDialogOnClosed;

                // This view model also receives the recent files service in addition to the panel
                // and settings.
                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, _snapshotTransferDialog, new SnapshotTransferDialogViewModel(this, _recentFilesService, _cdt2Settings), _snapshotTransferDialog.Guid.ToString());
            }
            else
            {
                _snapshotTransferDialog.Activate();
            }
        }

        /// <summary>
        /// Shows remote control module
        /// </summary>
        private void ShowRemoteControl()
        {
            // Only the remote control and set end positions windows in this group send statistics
            // events, and only when a new window is created, not when an existing one is
            // activated.
            if (_remoteControlDialog == null)
            {
                _remoteControlDialog = new RemoteControlWindow();
                _remoteControlDialog.Closed += RemoteControlDialogOnClosed;

                WindowHelper.ShowWindow(
                    ViewModelLocator.Instance.MainView,
                    _remoteControlDialog,
                    new RemoteControlWindowViewModel(this), _remoteControlDialog.Guid.ToString());
                // The open event uses the window's Guid; RemoteControlDialogOnClosed sends the
                // matching event with the same Guid and false, so the pair brackets the window's
                // lifetime.
                AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.RemoteControlDialog,
                    _remoteControlDialog.Guid.ToString()));
            }
            else
            {
                _remoteControlDialog.Activate();
            }
        }
        
        /// <summary>
        /// Shows the set end positions dialog
        /// </summary>
        private void ShowSetEndPositionsDialog()
        {
            if (_setEndPositionsDialog == null)
            {
                // Built and tracked like the remote control window, including the paired open and
                // close statistics events.
                _setEndPositionsDialog = new SetEndPositionsWindow();
                _setEndPositionsDialog.Closed += SetEndPositionsDialogOnClosed;

                WindowHelper.ShowWindow(ViewModelLocator.Instance.MainView, _setEndPositionsDialog, new SetEndPositionsWindowViewModel(this), _setEndPositionsDialog.Guid.ToString());
                AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SetEndPositionsWindow, _setEndPositionsDialog.Guid.ToString()));
            }
            else
            {
                _setEndPositionsDialog.Activate();
            }
        }

        private void RemoteControlDialogOnClosed(object sender, EventArgs e)
        {
            // The field is still set here, so its Guid can be read before it is cleared; the close
            // event therefore carries the same Guid as the open event.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.RemoteControlDialog,
                _remoteControlDialog.Guid.ToString(), false));
            // Unsubscribing before clearing the field drops the window's reference to this handler
            // and lets ShowRemoteControl create a new window next time.
            _remoteControlDialog.Closed -= RemoteControlDialogOnClosed;
            _remoteControlDialog = null;
        }

        private void SetEndPositionsDialogOnClosed(object sender, EventArgs e)
        {
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.SetEndPositionsWindow,
                _setEndPositionsDialog.Guid.ToString(), false));
            // Same order as for the remote control window: log with the still-valid Guid,
            // unsubscribe, then clear.
            _setEndPositionsDialog.Closed -= SetEndPositionsDialogOnClosed;
            _setEndPositionsDialog = null;
        }

        private void SnapshotTransferDialogOnClosed(object sender, EventArgs e)
        {
            // Clearing the field re-enables creation in ShowSnapshotTransferDialog; without it the
            // method would keep activating a closed window.
            _snapshotTransferDialog.Closed -= SnapshotTransferDialogOnClosed;
            _snapshotTransferDialog = null;
        }

        private void ConfigFileTransferDialogOnClosed(object sender, EventArgs e)
        {
            // Resets the single-instance guard of ShowConfigFileTransferDialog.
            _configFileTransferDialog.Closed -= ConfigFileTransferDialogOnClosed;
            _configFileTransferDialog = null;
        }

        private void FirmwarePackageTransferDialogOnClosed(object sender, EventArgs e)
        {
            // Unsubscribes and clears the firmware package transfer field, following the same
            // reset pattern as the other Closed handlers.
            _firmwarePackageTransferDialog.Closed -= FirmwarePackageTransferDialogOnClosed;
            _firmwarePackageTransferDialog = null;
        }

        private void ShowCloneActuatorDialog()
        {
            // Cloning is modal and not tracked in a field, so each call shows a new window.
            var window = new CloneWindow();
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, new CloneWindowViewModel(this, _cdt2Settings));
        }

        private void ShowFileExplorer()
        {
            // Single-instance like the transfer dialogs, but the identifier passed to ShowWindow
            // is a new Guid rather than the window's own Guid.
            if (_fileExplorerDialog == null)
            {
                _fileExplorerDialog = new FileExplorerDialog();
                _fileExplorerDialog.Closed += FileExplorerDialogOnClosed;

                WindowHelper.ShowWindow(
                    ViewModelLocator.Instance.MainView,
                    _fileExplorerDialog,
                    new FileExplorerDialogViewModel(this, _cdt2Settings, PermissionService.Permissions),
                    Guid.NewGuid().ToString());
            }
            else
            {
                _fileExplorerDialog.Activate();
            }
        }

        private void ShowFileSystemCheckDialog()
        {
            // Same single-instance pattern as the file explorer, again using a freshly generated
            // Guid as identifier.
            if (_fileSystemCheckDialog == null)
            {
                _fileSystemCheckDialog = new FileSystemCheckDialog();
                _fileSystemCheckDialog.Closed += FileSystemCheckDialogOnClosed;

                WindowHelper.ShowWindow(
                    ViewModelLocator.Instance.MainView,
                    _fileSystemCheckDialog,
                    new FileSystemCheckDialogViewModel(this),
                    Guid.NewGuid().ToString());
            }
            else
            {
                _fileSystemCheckDialog.Activate();
            }
        }

        private void ShowNandHealthStateDialog()
        {
            // Same single-instance pattern; the view model receives only this panel.
            if (_nandHealthStateDialog == null)
            {
                _nandHealthStateDialog = new NandHealthStateDialog();
                _nandHealthStateDialog.Closed += NandHealthStateDialogOnClosed;

                WindowHelper.ShowWindow(
                    ViewModelLocator.Instance.MainView,
                    _nandHealthStateDialog,
                    new NandHealthStateDialogViewModel(this),
                    Guid.NewGuid().ToString());
            }
            else
            {
                _nandHealthStateDialog.Activate();
            }
        }

        private void FileExplorerDialogOnClosed(
            object sender,
            EventArgs e)
        {
            // Unsubscribe and clear so the next ShowFileExplorer call creates a new window and
            // view model.
            _fileExplorerDialog.Closed -= FileExplorerDialogOnClosed;
            _fileExplorerDialog = null;
        }

        private void FileSystemCheckDialogOnClosed(
            object sender,
            EventArgs e)
        {
            // Resets the guard used by ShowFileSystemCheckDialog.
            _fileSystemCheckDialog.Closed -= FileSystemCheckDialogOnClosed;
            _fileSystemCheckDialog = null;
        }

        private void NandHealthStateDialogOnClosed(
            object sender,
            EventArgs e)
        {
            // Resets the guard used by ShowNandHealthStateDialog.
            _nandHealthStateDialog.Closed -= NandHealthStateDialogOnClosed;
            _nandHealthStateDialog = null;
        }

        /// <summary>
        /// Downloads and saves the configuration(s) from/in a directory
        /// </summary>
        /// <param name="targetDir">The path to the directory where to save the downloaded configuration data</param>
        private async Task<bool> DownloadAndSaveConfiguration(string targetDir, CancellationToken? token, ProgressHandler progHandler)
        {
            // The busy message is set before the flag so the busy layer shows the right text when
            // communication starts.
            BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait;
            // Set before the read and reset in finally, so the flag is cleared on success, on an
            // early false return and when an exception propagates.
            IsCommunicationActive = true;
            try
            {
                // Reads parameter, process data and channel objects into the repository first; the
                // save below only uses values present there after this read. A failed or cancelled
                // read returns false without writing anything.
                if (!await DeviceConfigVM.ReadAllPRMandPZDandCHN(false, false, token, progHandler))
                {
                    return false;
                }

                // Keeps objects that are not command parameters and whose last read state is OK.
                // Monitorable objects are kept only if their value renders as a non-empty string;
                // for example, a monitorable object that read OK but has an empty value is left
                // out, while a non-monitorable one with the same value is saved.
                List<DataObjectRenlanix> readWriteDataObjectsRenlanix = RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetAllRenlanix()
                    .Where(x => !x.IsCommandoParameter 
                                && x.ValueAbstract.ReadWriteState == ReadWriteState.OK 
                                && (!x.CanMonitor || (x.CanMonitor && !string.IsNullOrEmpty(x.ValueAbstract.GetValueAsString()))))
                    .ToList();
                // Writes the filtered objects into targetDir using this device's info service;
                // reaching the return below means both the read and the save completed without
                // throwing.
                DeviceConfigViewModel.SaveDataObjectsInFile(
                    RenlanixDeviceInfoService, targetDir, readWriteDataObjectsRenlanix);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                IsCommunicationActive = false;
            }

            return true;
        }
        #endregion Private Methods

        #region Interface Methods

        /// <summary>
        /// Updates content of CommandMenu
        /// </summary>
        private void UpdateCommandMenuItems()
        {
            try
            {
                // Menu items come from the device configuration view model; only the items matched
                // below are changed, all others keep their title and command.
                var commandsItems = DeviceConfigVM.AllCommandMenuItems;
                foreach (MenuItemCommand commandMenuItem in commandsItems)
                {
                    // Command ids 1, 18, 19 and 125 are routed to this panel's dialog commands.
                    switch (commandMenuItem.CmdId)
                    {
                        case 1:
                            commandMenuItem.CommandTitle = SoftwareTexts.T_AdjustDots;
                            // The RelayCommand wraps the existing command so both Execute and
                            // CanExecute delegate to it and the menu item stays enabled or
                            // disabled in line with the dialog command.
                            commandMenuItem.CommandoCmd = new RelayCommand(() => { OpenDateTimeDialogCmd.Execute(null); }, () => OpenDateTimeDialogCmd.CanExecute(null));
                            break;
                        case 18: // Tripping CCW
                            commandMenuItem.CommandTitle = SoftwareTexts.T_AdjustDots;
                            // Id 18 opens the tripping torque dialog with MotorDirection.Close
                            // passed to both Execute and CanExecute.
                            commandMenuItem.CommandoCmd = new RelayCommand(() => { OpenTrippingTorqueDialogCmd.Execute(MotorDirection.Close); }, () => OpenTrippingTorqueDialogCmd.CanExecute(MotorDirection.Close));
                            break;
                        case 19: // Tripping CW
                            commandMenuItem.CommandTitle = SoftwareTexts.T_AdjustDots;
                            // Id 19 is the same dialog with MotorDirection.Open.
                            commandMenuItem.CommandoCmd = new RelayCommand(() => { OpenTrippingTorqueDialogCmd.Execute(MotorDirection.Open); }, () => OpenTrippingTorqueDialogCmd.CanExecute(MotorDirection.Open));
                            break;
                        case 125: // OpenSimulationIOs
                            commandMenuItem.CommandTitle = SoftwareTexts.T_OpenDots;
                            // Id 125 uses the "open" title instead of the "adjust" title of the
                            // other three.
                            commandMenuItem.CommandoCmd = new RelayCommand(() => { OpenSimulationIOsDialogCmd.Execute(null); }, () => OpenSimulationIOsDialogCmd.CanExecute(null));
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so an exception stops the loop and items after
                // the failing one keep their previous command.
                Log.Error(e);
            }
        }

        /// <summary>
        /// Shows the Firmware Manager window
        /// </summary>
        private void ShowFirmwareManager()
        {
            // The window is created before the event so its Guid is available; the same Guid is
            // sent again with false once ShowWindowModal returns.
            FirmwareManagerWindow fwManagerView = new FirmwareManagerWindow();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareManagerWindow, fwManagerView.Guid.ToString()));
            // The firmware manager view model works against this panel, i.e. the currently
            // connected device.
            var fwManagerVm = new FirmwareManagerViewModel(this);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, fwManagerView, fwManagerVm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.FirmwareManagerWindow, fwManagerView.Guid.ToString(), false));
        }

        /// <summary>
        /// Opens the maintenance view of this device in a new document.
        /// </summary>
        private void OpenMaintenanceInfo()
        {
            // The main layout owns document tabs, so opening views is delegated to it with this
            // panel as the device context.
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenMaintenanceInfo(this);
        }

        /// <summary>
        /// Opens the ips and ipm monitor of this device in a new document.
        /// </summary>
        private void OpenProcessDataMonitor()
        {
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenProcessDataMonitor(this);
        }

        /// <summary>
        /// Opens live view of this device in a new document.
        /// </summary>
        private void OpenLiveView()
        {
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenLiveView(this);
        }

        private void OpenDataObjectMonitor()
        {
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenDataObjectMonitor(this);
        }

        private void OpenDataThroughputInfoCenter()
        {
            // The method name differs from the layout member it calls; the layout's
            // OpenDeviceInterfaceInfoCenter is what opens the view.
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenDeviceInterfaceInfoCenter(this);
        }

        private void OpenSpecialMotorsOverview()
        {
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenSpecialMotorsOverview(this);
        }

        /// <summary>
        /// Open Tripping Dialog.
        /// </summary>
        private void OpenTrippingTorqueDialog(MotorDirection motorDirection)
        {
            // The direction chosen by the caller, Close or Open in the command menu, is handed to
            // the view model and fixes which tripping torque the dialog edits.
            SetTrippingTorqueViewModel setTrippingTorqueVM = new SetTrippingTorqueViewModel(RenlanixService, motorDirection);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SetTrippingTorqueWindow(), setTrippingTorqueVM);
        }

        /// <summary>
        /// Open Date Time Dialog.
        /// </summary>
        private void OpenDateTimeDialog()
        {
            // The dialog works directly on the Renlanix service, not on this panel.
            SetDeviceDateTimeViewModel setDeviceDateTimeVM = new SetDeviceDateTimeViewModel(RenlanixService);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new SetDeviceDateTimeWindow(), setDeviceDateTimeVM);
        }

        private async void ShowEnterUnlockCodeDialog()
        {
            // If RenlanixService is null the whole chain is null and the lifted comparison is
            // false, so the level prompt is skipped and the unlock dialog opens directly.
            // Otherwise any level below Distributor must be raised first.
            if (RenlanixService?.UserInfoManager.UserLevelSubject.GetSubject(nameof(ShowEnterUnlockCodeDialog)).Value.Level < (int)UserLevelType.Service)
            {
                // Yes is passed as the default button; only an explicit No stops here, any other
                // result goes on to the level change request.
                var result = MessageBoxEx.ShowQuestion(
                    SoftwareTexts.T_APP_WrongUserLevel,
                    SoftwareTexts.T_InsufficientUserLevel,
                    MessageBoxResult.Yes);

                if (result == MessageBoxResult.No)
                {
                    return;
                }

                // A declined or failed level change ends the method without opening the unlock
                // dialog.
                if (!await DeviceAuthorizationService.RequestUserLevelChange(UserLevelType.Service))
                {
                    return;
                }
            }

            // Reached either with a sufficient level, after a successful level change, or when the
            // level could not be read.
            var enterUnlockCodeWindow = new EnterUnlockCodeWindow();
            // Open and close events share the window's Guid and bracket the modal ShowWindowModal
            // call.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.EnterUnlockCodeWindow, enterUnlockCodeWindow.Guid.ToString()));
            var enterUnlockCodeVm = new EnterUnlockCodeViewModel(this);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, enterUnlockCodeWindow, enterUnlockCodeVm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.EnterUnlockCodeWindow, enterUnlockCodeWindow.Guid.ToString(), false));
        }

        private void ShowTorquePivotPointsDialog()
        {
            var torquePivotPointsWindow = new TorquePivotPointsWindow();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.TorqueCurveDialog, torquePivotPointsWindow.Guid.ToString()));
            // The view model takes the definition service from the device info service along with
            // the Renlanix service.
            var torquePivotPointsVm = new TorquePivotPointsViewModel(RenlanixService, RenlanixDeviceInfoService.DefinitionService);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, torquePivotPointsWindow, torquePivotPointsVm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.TorqueCurveDialog, torquePivotPointsWindow.Guid.ToString(), false));
        }

        private void ShowDeviceInfoClient()
        {
            var window = new DeviceInfoClientDialog();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceInfoClientDialog, window.Guid.ToString()));
            // Only the serial number is passed, so this dialog does not depend on the panel or an
            // active connection.
            var vm = new DeviceInfoClientViewModel(SerialNumber);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, vm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.DeviceInfoClientDialog, window.Guid.ToString(), false));
        }

        private void ShowTorqueProfile()
        {
            var window = new TorqueProfilesWindow();
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.TorqueProfilesWindow, window.Guid.ToString()));
            // The third constructor argument is passed as null.
            var vm = new TorqueProfilesViewModel(RenlanixService, RenlanixDeviceInfoService, null);

            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, vm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.TorqueProfilesWindow, window.Guid.ToString(), false));
        }

        private void ChangeDevicePassword()
        {
            var window = new ChangeDevicePasswordWindow();
            // The view model gets the authorization service as well, so the password change runs
            // with the device's current authorization state.
            var vm = new ChangeDevicePasswordWindowViewModel(this, RenlanixService, RenlanixDeviceInfoService, DeviceAuthorizationService);
            WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, window, vm);
        }

        /// <summary>
        /// Updates the user level list in device authorization
        /// </summary>
        /// <param name="userLevel">Current user level</param>
        private void UpdateDeviceLevelList(byte userLevel)
        {
            // Clamps the level from below: any level under Service is passed as Service, while
            // Service or higher passes through unchanged.
            DeviceAuthorizationService.UpdateDeviceUserLevels(
                userLevel < (byte)UserLevelType.Service
                    ? (byte)UserLevelType.Service
                    : userLevel);
        }

        private async Task UpdateDeviceLevelList(byte userLevel, RenlanixService renlanixService)
        {
            // The level list is updated first and independently of the connection, so it changes
            // even when the device is offline.
            UpdateDeviceLevelList(userLevel);

            // The device read below is only attempted on a non-null, connected service.
            if (renlanixService != null && renlanixService.IsConnected)
            {
                AppResponseUserLevel appUserLevel = await RenlanixService.ReadUserLevelAsync();
                // A missing current level or a level that differs from what the device reports
                // triggers a fresh Observer login to bring the two back in line.
                if (DeviceAuthorizationService.CurrentDeviceUserLevel == null
                    || appUserLevel.UserLevel != (int)DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel)
                {
                    await DeviceAuthorizationService.LoginAsync(UserLevelType.Observer, string.Empty);
                }
            }
        }

        /// <summary>
        /// Adds the errors of <see cref="Alrinia.Common.Service.Renlanix.Services.Device.IoService"/> to the <see cref="JournalItems"/>.
        /// </summary>
        /// <param name="args">service event arguments.</param>
        private void AddRenlanixServiceErrors(ServiceEventArgs args)
        {
            // Protocol errors are handled by AddRenlanixProtocolErrors; only events without
            // protocol details fall back to the plain message.
            if (args.Protocol != null)
            {
                AddRenlanixProtocolErrors(args.Protocol);
            }
            else
            {
                // Invoke runs the add on the UI thread and waits for it, since JournalItems is
                // bound to the view; if Application.Current is null the message is not added.
                Application.Current?.Dispatcher.Invoke(() =>
                {
                    JournalItems.AddError(args.Message);
                });
            }
        }
        #endregion Interface Methods
    }
}
