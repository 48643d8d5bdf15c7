/*
 * Runs the device operations behind the physical device panel: firmware transfer and restart,
 * reading the configuration, switching connection monitoring, test file transfer, error reset,
 * actuator restart, service requests and connecting. IsBusy, IsIndeterminate, Progress and
 * BusyMessage drive a shared busy display that most methods set on entry and clear on exit. The
 * firmware methods share _cancellationTokenSource: CancelCommunication cancels it and
 * ResetCancelToken replaces it once an operation ends. Configuration and test file work runs
 * through a ProgressViewModel in a modal ProgressWindow, and the bool result of its Task is read
 * after the window closes. Connect installs a cancel action, connects, and can then read the
 * configuration automatically.
 */
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.Cloud.Common.Logic.User;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Cloud.ServiceRequest;
using Alrinia.FX.App.CDT2.Ui.Common.Ui;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using DynamicData;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Returns false only when the file transfer reports failure; success returns true whether
        /// or not the device is then restarted, and exceptions from the services propagate after
        /// the finally block has cleaned up.
        /// </summary>
        public async Task<bool> UpdateFirmware(List<FirmwareFilesFileInfo> firmwareFiles, FirmwareFilesVersInfo versInfoTxtFile, string rootPath, ProductType productType, bool updateBootloader, bool? resetDeviceAfterDownload)
        {
            // The context groups the files, the version info file and the root path for the
            // transfer service.
            FirmwareUpdateContext firmwareUpdateContext = new FirmwareUpdateContext { FirmwareFiles = firmwareFiles, VersInfoTxtFile = versInfoTxtFile, RootPath = rootPath, };
            FirmwareProgressHandler firmwareProgressHandler = new FirmwareProgressHandler();
            // Forwards handler changes to the busy display: a percent change updates Progress, and
            // a change to either detail info or transfer rate rebuilds BusyMessage as two lines,
            // detail first.
            firmwareProgressHandler.PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName.Equals(nameof(firmwareProgressHandler.ProgressInPercent)))
                {
                    // IsIndeterminate is set to false before the transfer, so this value shows as
                    // a real progress bar.
                    Progress = (double)firmwareProgressHandler.ProgressInPercent;
                }
                else if (args.PropertyName.Equals(nameof(firmwareProgressHandler.DetailInfo)) || args.PropertyName.Equals(nameof(firmwareProgressHandler.TransferRate)))
                {
                    BusyMessage = firmwareProgressHandler.DetailInfo + "\n" + firmwareProgressHandler.TransferRate;
                }
            };
            // The device service wraps RenlanixService only for this call and is disposed in the
            // finally block.
            RenlanixFirmwareDeviceService firmwareDeviceService = new RenlanixFirmwareDeviceService(RenlanixService);
            RenlanixFirmwareUpdateService firmwareService = new RenlanixFirmwareUpdateService(firmwareDeviceService);

            try
            {
                IsBusy = true;
                IsIndeterminate = false;
                Progress = 0;
                BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_UpdateStarted;

                // Uses the shared token, so CancelCommunication can abort the transfer. On a false
                // result the error box is shown and false is returned, with the finally block
                // still running.
                if (!await firmwareService.TransferFirmwareFilesAsync(firmwareUpdateContext, _cancellationTokenSource.Token, firmwareProgressHandler))
                {
                    MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_UpdateFirmware_DuringUpdateAnErrorOccurred, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Error);
                    return false;
                }

                // Null is handled like true, so only an explicit false skips the restart step.
                if (resetDeviceAfterDownload == null || resetDeviceAfterDownload == true)
                {
                    // For the RenlanixCdtPro product type the message asks for a manual restart;
                    // for any other type it says the device restarts by itself.
                    BusyMessage = ProductType == ProductType.RenlanixCdtPro
                        ? SoftwareTexts.T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceMustRestartedManuallyPleaseWait
                        : SoftwareTexts.T_StartFirmwareUpdate_AllFilesAreTransferredTheDeviceIsRestartedPleaseWait;
                    // The nullable flag is passed through unchanged, so the service also sees
                    // whether it was null or true.
                    await firmwareService.StartFirmwareUpdateOnDevice(resetDeviceAfterDownload);
                }
                else
                {
                    // Busy is cleared before the modal info box so the overlay is gone while the
                    // box is open; the finally block clears it again.
                    IsBusy = false;
                    MessageBoxEx.ShowInfo(SoftwareTexts.T_StartFirmwareUpdate_AllFilesAreTransferred);
                    return true;
                }
                
            }
            finally
            {
                // Restores the indeterminate default and swaps in a new token source, so a source
                // cancelled during this update does not cancel the next operation.
                IsBusy = false;
                IsIndeterminate = true;
                ResetCancelToken();
                firmwareDeviceService.Dispose();
            }

            return true;
        }


        /// <summary>
        /// IsUpdatePossible is the inverse of the blocked check for the target version against the
        /// connected device's definitions.
        /// </summary>
        public async Task UpdateIsUpdatePossible(EmbeddedVersion targetVersion, FirmwareCompatibilityFileService compatibilityFileService)
        {
            var firmwareCompatibilityService = new FirmwareCompatibilityCheckUpdateService(compatibilityFileService);
            bool isBlocked = await firmwareCompatibilityService.IsVersionBlocked(targetVersion, RenlanixDeviceInfoService.DefinitionService, RenlanixService);
            IsUpdatePossible = !isBlocked;
        }

        /// <summary>
        /// The list is cleared before reading, so a failed or cancelled read leaves it empty.
        /// IsIndeterminate stays true afterwards and exceptions propagate once busy is cleared.
        /// </summary>
        public async Task UpdateFirmwareFilesFileInfosAsync()
        {
            BusyMessage = string.Empty;
            IsBusy = true;
            IsIndeterminate = true;
            var firmwareDeviceService = new RenlanixFirmwareDeviceService(RenlanixService);
            RenlanixFirmwareUpdateService firmwareService =
                new RenlanixFirmwareUpdateService(firmwareDeviceService);
            FirmwareFilesFileInfos.Clear();
            try
            {
                // Reads with the shared token, so CancelCommunication also stops this read.
                FirmwareFilesFileInfos.AddRange(await firmwareService.GetRelevantFirmwareFilesFromDeviceAsync(_cancellationTokenSource.Token));
            }
            finally
            {
                IsBusy = false;
                firmwareDeviceService.Dispose();
            }
        }

        public void ShowConfiguration()
        {
            ViewModelLocator.Instance.MainViewModel.MainLayoutViewModel.OpenDeviceConfiguration(this);
        }

        /// <summary>
        /// Does nothing while disconnected. IsCommunicationActive stays true for the whole read,
        /// which makes CanExecuteRestartActuatorCommand return false meanwhile.
        /// </summary>
        public void DownloadAndShowConfiguration()
        {
            if (!IsConnected)
            {
                return;
            }

            IsCommunicationActive = true;

            try
            {
                // Called after the flag is set, so the menu items reflect that communication is
                // active.
                UpdateCommandMenuItems();
                var progressVm = new ProgressViewModel(
                    SoftwareTexts.T_PhysicalDeviceViewModel_TheConfigurationIsReadPleasWait,
                    DeviceConfigVM.ReadAllPRMandPZD);
                // When the modal progress window returns false, the configuration is neither
                // checked nor shown.
                if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ProgressWindow(), progressVm))
                {
                    return;
                }

                // The task is the one produced by ReadAllPRMandPZD. It has finished by the time
                // the window closes, so Result is read here, and a false result keeps the
                // configuration view closed.
                if (!((Task<bool>)progressVm.Task).Result)
                {
                    return;
                }
                
                ShowConfiguration();

                // In Remote switch position, users whose level converts to an integer below 5
                // still get the configuration view, followed by a warning.
                if (SelectedSwitchPosition == SwitchPositionType.Remote && (int)DeviceAuthorizationService.CurrentDeviceUserLevel.UserLevel < 5)
                {
                    MessageBoxEx.ShowWarning(Application.Current.MainWindow, SoftwareTexts.T_OperatingModeRemoteConfigurationNotPossible);
                }
            }
            finally
            {
                // The finally block also runs on early returns, so the flag is always reset and
                // CommandManager re-queries every CanExecute state.
                Log.Info("Reading device config finished");
                IsCommunicationActive = false;
                CommandManager.InvalidateRequerySuggested();
            }
        }

        /// <summary>
        /// ConnectionMonitoringDisabled and the statistics event change only when the write reports
        /// no error. Busy is cleared either way.
        /// </summary>
        public async Task EnableConnectionMonitoring()
        {
            IsBusy = true;
            IsIndeterminate = true;
            var result = await RenlanixService.WriteConnectionMonitoringAsync(true);
            if (!result.Error)
            {
                SetProperty(() => ConnectionMonitoringDisabled, false);
                AlriniaStatisticsLogger.SendEvent(new DisableConnectionMonitoringEvent(false));
            }

            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        public async Task DisableConnectionMonitoring()
        {
            // Checked before any busy state is set, so an unsupported device leaves the display
            // untouched.
            if (!RenlanixDeviceInfoService.IsDisablingConnectionMonitoringSupported)
            {
                throw new InvalidOperationException("KeepAliveDeactivationSupported not supported");
            }

            IsBusy = true;
            IsIndeterminate = true;
            var result = await RenlanixService.WriteConnectionMonitoringAsync(false);
            if (!result.Error)
            {
                // SetProperty raises the change notification for ConnectionMonitoringDisabled; the
                // event argument true records that monitoring was switched off.
                SetProperty(() => ConnectionMonitoringDisabled, true);
                AlriniaStatisticsLogger.SendEvent(new DisableConnectionMonitoringEvent(true));
            }

            IsBusy = false;
            CommandManager.InvalidateRequerySuggested();
        }

        public void ResetCancelToken()
        {
            // A fresh source is needed because a cancelled source stays cancelled, and the
            // firmware methods read _cancellationTokenSource.Token when they start.
            _cancellationTokenSource = new CancellationTokenSource();
            _cancellationTokenSource.Token.ThrowIfCancellationRequested();
        }

        public void CancelCommunication()
        {
            // Only operations already holding this source's token see the cancel. The abort
            // message remains until the operation's own cleanup replaces the source or changes the
            // message.
            _cancellationTokenSource.Cancel();
            BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TaskWillBeAborted;
        }

        public async Task SetVirtualSwitchPositionAsync(VirtualSwitchPosition virtualSwitchPosition)
        {
            // The enum's integer value is written as decimal text to data object 5535 as an
            // unsigned 16-bit value.
            await RenlanixService.WriteDataObjectAsync(
                5535, DataObjectType.Unsigned16, ((Int32)virtualSwitchPosition).ToString());
        }

        public void WriteTestfileCommand()
        {
            // Without an available test file the command returns before any window opens.
            if (!IsTestfileAvailable)
            {
                return;
            }

            // The $FILENAME$ placeholder in the localized text is replaced with EventLogFileName,
            // and WriteFileToDevice runs inside the progress window.
            var progressVm = new ProgressViewModel(
                SoftwareTexts.T_PhysicalDeviceViewModel_FILENAMEIsTransmitted.Replace("$FILENAME$", EventLogFileName),
                WriteFileToDevice);
            if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ProgressWindow(), progressVm))
            {
                return;
            }

            // A false task result shows the error message; success shows nothing.
            if (!((Task<bool>)progressVm.Task).Result)
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog);
            }
        }

        /// <summary>
        /// Reads the test file that WriteTestfileCommand wrote to the device back into
        /// TestfilePath while a progress window is shown; does nothing without a test file path.
        /// </summary>
        public void ReadTestfileCommand()
        {
            if (string.IsNullOrEmpty(TestfilePath))
            {
                return;
            }

            // Only the file name part of TestfilePath goes into the message, not the directory.
            var progressVm = new ProgressViewModel(
                SoftwareTexts.T_PhysicalDeviceViewModel_FILENAMEIsTransmitted.Replace("$FILENAME$", System.IO.Path.GetFileName(TestfilePath)),
                ReadTestfileFromDevice);
            if (!WindowHelper.ShowWindowModal(ViewModelLocator.Instance.MainView, new ProgressWindow(), progressVm))
            {
                return;
            }

            if (!((Task<bool>)progressVm.Task).Result)
            {
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringReadingTheEventLog);
            }
        }

        /// <summary>
        /// Returns false when the read fails or is cancelled; the local file is then left as it was.
        /// </summary>
        private async Task<bool> ReadTestfileFromDevice(CancellationToken? cancellationToken, Alrinia.Common.Service.Renlanix.Services.Device.ProgressHandler progressHandler)
        {
            try
            {
                // The file is read from a fixed device path, and a null token is replaced by
                // CancellationToken.None so the read cannot be cancelled.
                var result = await RenlanixService.ReadFileAsync("TEMP\\Testfile.bin", cancellationToken ?? CancellationToken.None);
                if (result.Error || result.Data == null)
                {
                    return false;
                }

                // WriteAllBytes replaces the whole local file with the bytes read from the device.
                System.IO.File.WriteAllBytes(TestfilePath, result.Data);
                return true;
            }
            catch (Exception)
            {
                // Every exception, including cancellation or a local write failure, turns into
                // false, so reading Result in ReadTestfileCommand does not throw.
                return false;
            }
        }

        /// <summary>
        /// Control is requested only when not already held, and released only when this call took
        /// it. Example: with IsControlled true there is no request and no release; with false it
        /// requests, resets, then releases.
        /// </summary>
        public async Task ResetErrors(Window messageboxOwner, bool showMessages = true)
        {
            IsBusy = true;
            IsIndeterminate = true;
            BusyMessage = SoftwareTexts.ResetErrorMemoryInProgress;
            var isControlled = IsControlled;
            var gotControl = isControlled;
            if (!gotControl)
            {
                gotControl = await TakeControl(messageboxOwner, showMessages);
            }

            if (gotControl)
            {
                // The reset is written while control is held, and the release follows whether or
                // not the reset succeeded.
                var resetResult = await RenlanixService.WriteMoveResetAsync();
                if (!isControlled)
                {
                    await ReleaseControl(messageboxOwner, showMessages);
                }

                // Busy is cleared before the result box so the overlay is gone while the modal box
                // is open.
                IsBusy = false;
                if (showMessages)
                {
                    if (resetResult.Error)
                    {
                        MessageBoxEx.ShowError(messageboxOwner, SoftwareTexts.RemoteControlResetErrorMemoryErr);
                    }
                    else
                    {
                        MessageBoxEx.ShowInfo(messageboxOwner, SoftwareTexts.RemoteControlResetErrorMemorySuc);
                    }
                }
            }
            else
            {
                // When control could not be taken, TakeControl has already shown its error if
                // messages are enabled, so only busy is cleared.
                IsBusy = false;
            }
            CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// The required user level defaults to 6 and is replaced by the WriteLevel of the reset
        /// parameter's data object. That object is cached in a field after the first lookup that
        /// finds it. Example: WriteLevel 4 and user level 5 allow the command when the other
        /// conditions hold.
        /// </summary>
        private bool CanExecuteRestartActuatorCommand()
        {
            const int requiredUserLevelToRestartActuator = 6;
            var requiredUserLevelToRestartActuatorByActuator = requiredUserLevelToRestartActuator;

            if (_commandPrmResetActuatorDataObject != null)
            {
                requiredUserLevelToRestartActuatorByActuator = _commandPrmResetActuatorDataObject.WriteLevel.Value;
            }
            else
            {
                // The lookup is null-conditional on RenlanixService. When it yields null the
                // command stays disabled and the lookup is tried again on the next query.
                _commandPrmResetActuatorDataObject = RenlanixService?.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(
                    Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper.DataObjectHelper
                        .GetIdentifier(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_4819_CommandResetDevice));

                if (_commandPrmResetActuatorDataObject != null)
                {
                    requiredUserLevelToRestartActuatorByActuator =
                        _commandPrmResetActuatorDataObject.WriteLevel.Value;
                }
            }

            // Requires a connection, no busy or active communication, device support for restart,
            // a resolved data object and a user level at least the required one.
            return IsConnected && !IsBusy && !IsCommunicationActive && RenlanixDeviceInfoService.IsRestartDeviceSupported &&
                   _commandPrmResetActuatorDataObject != null && !(DeviceAuthorizationService.CurrentDeviceUserLevel.Value <
                                                                   requiredUserLevelToRestartActuatorByActuator);
        }

        private async void RestartActuatorControl()
        {
            // The default answer is No, and any answer other than Yes leaves the device alone.
            var result = MessageBoxEx.ShowQuestion(Application.Current.MainWindow,
                SoftwareTexts.T_RestartActuatorControl_QuestionText,
                SoftwareTexts.T_RestartActuatorControl_QuestionCaption,
                MessageBoxResult.No, MessageBoxImage.Warning, MessageBoxButton.YesNo);
            if (result != MessageBoxResult.Yes)
            {
                return;
            }

            IsBusy = true;
            IsIndeterminate = true;
            BusyMessage = SoftwareTexts.T_RestartActuatorControl_BusyMessage;
            // Writes command parameter 4819, the same parameter whose data object sets the
            // required user level in CanExecuteRestartActuatorCommand.
            var resetResult = await RenlanixService.WriteCommandParameterAsync(4819);
            if (!resetResult.Error)
            {
                MessageBoxEx.ShowInfo(Application.Current.MainWindow,
                    SoftwareTexts.T_RestartActuatorControl_Success);
            }
            else
            {
                MessageBoxEx.ShowError(Application.Current.MainWindow,
                    SoftwareTexts.T_RestartActuatorControl_Error);
            }
            IsBusy = false;
        }

        /// <summary>
        /// The parameterless form uses the main window as message owner and keeps messages on.
        /// </summary>
        private async void ResetErrors() => await ResetErrors(Application.Current.MainWindow);


        /// <summary>
        /// Requests control of the device for a move command; false when the request reports an
        /// error, which is shown only when showMessages is set.
        /// </summary>
        private async Task<bool> TakeControl(Window messageboxOwner, bool showMessages)
        {
            // The move request is what gives this client control for the reset in ResetErrors.
            var result = await RenlanixService.WriteMoveRequestAsync();
            if (result.Error)
            {
                if (showMessages)
                {
                    // The error id of the result is appended after a blank line to the localized
                    // text.
                    MessageBoxEx.Show(
                        messageboxOwner,
                        SoftwareTexts.T_RemoteControlDialogViewModel_DuringTakeOverControlAnErrorOccurred + "\n\n " + result.ErrorMessageId,
                        SoftwareTexts.T_Error,
                        MessageBoxButton.OK,
                        MessageBoxImage.Hand);
                }

                return false;
            }

            return true;
        }

        /// <summary>
        /// A release error is only reported, never returned, so ResetErrors goes on the same way
        /// whether or not the release worked.
        /// </summary>
        private async Task ReleaseControl(Window messageboxOwner, bool showMessages)
        {
            var result = await RenlanixService.WriteMoveReleaseAsync();
            if (result.Error && showMessages)
            {
                MessageBoxEx.Show(
                    messageboxOwner,
                    SoftwareTexts.T_RemoteControlDialogViewModel_DuringReleaseOfControlAnErrorOccurred + "\n\n " + result.ErrorMessageId,
                    SoftwareTexts.T_Error,
                    MessageBoxButton.OK,
                    MessageBoxImage.Error);
            }
        }

        private void CreateServiceRequest()
        {
            var serviceRequestDialog = new ServiceRequestDialog();
            // The same dialog Guid tags the usage event sent before the dialog opens and the one
            // sent after it closes with the flag false, so both events can be matched.
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ServiceRequest, serviceRequestDialog.Guid.ToString()));
            // The request starts with this device's serial number as its only entry.
            var serviceRequestDialogVm = new ServiceRequestDialogViewModel(_cdt2Settings, new List<string> { SerialNumber });
            WindowHelper.ShowWindowModal(Application.Current.MainWindow, serviceRequestDialog, serviceRequestDialogVm);
            AlriniaStatisticsLogger.SendEvent(new ViewUsageEvent(AlriniaView.ServiceRequest, serviceRequestDialog.Guid.ToString(), false));
        }

        private async void Connect()
        {
            // Each connection attempt has its own source, captured by _cancelAction for this
            // attempt.
            var cts = new CancellationTokenSource();

            _cancelAction = () =>
            {
                CanExecuteCancel = false;
                ShowCancelButton = false;
                BusyMessage = SoftwareTexts.T_EstablishingConnectionIsCanceled;
                ConnectingCanceled = true;

                // The try catches ObjectDisposedException because the cancel action stays stored
                // after cts is disposed below, and calling Cancel on a disposed source throws it.
                try
                {
                    cts.Cancel();
                }
                catch (ObjectDisposedException)
                { }
            };

            CancelButtonTitle = SoftwareTexts.T_CancelEstablishingConnection;
            ShowCancelButton = true;
            CanExecuteCancel = true;

            // When the connection succeeded but cancel was pressed meanwhile, the new connection
            // is closed again.
            if (await ConnectAsync(ViewModelLocator.Instance.MainView, cts.Token) && ConnectingCanceled)
            {
                await Disconnect();
            }

            ShowCancelButton = false;
            CanExecuteCancel = false;
            cts.Dispose();

            // The configuration is read automatically only when the attempt was not cancelled, the
            // device supports configuration and the user setting is on. A failed connection is
            // caught by the IsConnected check inside DownloadAndShowConfiguration.
            if (!ConnectingCanceled && RenlanixDeviceInfoService.IsConfigurationFunctionSupported && _cdt2Settings.UserSettings.AutoReadConfiguration)
            {
                DownloadAndShowConfiguration();
            }
        }
    }
}
