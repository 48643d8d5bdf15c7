/*
 * Connects the view model to its physical device and runs the busy/progress overlay shown during
 * long operations. ConnectAsync creates or reuses the IO service, applies user interface settings,
 * validates, connects and initialises. Its finally block always decides IsConnected, then either
 * saves the address and tries auto-login or disconnects. The progress members share a running
 * counter, percentCompleteCount, so that nested start and stop calls only reset the overlay when
 * the last one ends. The auto-login helpers authenticate with a shared password and refresh login
 * info on a timer.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Modbus;
using Alrinia.FX.App.Common.CS2.Core.Service;
using Info = Alrinia.Client.Modules.Utils.Common.Logic.Info;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        #region Connect

        /// <summary>
        /// Returns true only when the transport is connected and post-connect initialisation
        /// succeeded; every return from inside the outer try passes through the finally block,
        /// which disconnects on any false outcome.
        /// </summary>
        public async Task<bool> ConnectAsync(Window parentWindow, CancellationToken cancellationToken)
        {
            if (IsConnected)
            {
                return true;
            }

            // This check sits before the try, so returning here sets no busy state and triggers no
            // Disconnect. The error box is owned by the main window, not parentWindow.
            if (ConnectionType.IsFieldbus() && ViewModelLocator.Instance.MainViewModel.IsFieldbusMonitorOpen(ConnectionType))
            {
                ConnectingCanceled = true;
                MessageBoxEx.ShowError(Application.Current.MainWindow, SoftwareTexts.T_MainViewModel_ConnectionOfFieldbusCanNotBeEstablished);
                return false;
            }

            // The flag and the cancel token are reset before the busy state is raised, so a cancel
            // from an earlier attempt cannot stop this one.
            ConnectingCanceled = false;
            ResetCancelToken();

            var item = SoftwareTexts.T_DeviceDiscoveryViewModel_TheActuatorWillBeConnected.Replace(
                "$ACTUATOR$",
                string.IsNullOrEmpty(Device.Name) ? Device.Address : Device.Name);
            JournalItems.AddMessage(item);
            BusyMessage = item;

            Log.Info("Connecting with device {name}({address}) started", Device.Name, Device.Address);
            bool result = false;
            IsBusy = true;
            IsIndeterminate = true;
            IsConnecting = true;
            // Forces WPF to re-run command CanExecute checks now that IsBusy and IsConnecting have
            // changed.
            CommandManager.InvalidateRequerySuggested();

            // An IOService that survives from an earlier session marks this as a reconnect.
            // InitAfterConnection then skips the set-up of the first connection (monitoring,
            // subscription overview); a virtual switch, where supported, has its position checked.
            var isReconnect = IOService != null;

            try
            {
                if (IOService == null)
                {
                    // The service is built only once; later calls reuse it, so the adapter,
                    // device, handlers and Renlanix settings below are applied on the first
                    // connect only.
                    IOService = ServiceFactory.Create(
                        ServiceType,
                        Device.ConnectionType,
                        DeviceAuthorizationService.UserInfoManager,
                        new Alrinia.Client.Modules.Utils.FX.Logic.Timer.DeviceTimerFactory());

                    IOService.Interface.SettingAdapter.Value = Device.Adapter;
                    IOService.Interface.SettingDevice.Value = Device;

                    IOService.EnableAutoDisconnect = true;

                    DeviceAuthorizationService.RenlanixService = RenlanixService;
                    // With exceptions off, connection failures are read from the response's Error
                    // flag and ServiceProtocol, as checked after ConnectDeviceAsync.
                    RenlanixService.EnableExceptions = false;
                    RenlanixService.EnableAutoLoadDataDefinition = false;

                    RegisterIOServiceEventHandler();
                }

                // Only these four connection types get the user's interface values; any other type
                // connects with the interface as configured.
                switch (IOService.ConnectionType)
                {
                    case ConnectionType.Profibus:
                        SetProfibusToUserValue(IOService.Interface as Alrinia.Common.Service.Renlanix.IO.IProfibusInterface);
                        break;

                    case ConnectionType.ModbusCom:
                        SetModbusToUserValue(IOService.Interface as ModbusComInterface);
                        break;

                    case ConnectionType.SimaTunneling:
                        SetSimaToUserValue(IOService.Interface as ModbusSimaTunnelingInterface);
                        break;

                    case ConnectionType.Serial:
                        SetSerialToUserValue(IOService.Interface as ComInterface);
                        break;
                }

                try
                {
                    // Either validation failing counts as a user cancel; the return still runs the
                    // finally block, which calls Disconnect.
                    if (!await CheckEthernetIpValidation(parentWindow, IOService, Device))
                    {
                        ConnectingCanceled = true;
                        return false;
                    }

                    if (!CheckProfinetValidation())
                    {
                        ConnectingCanceled = true;
                        return false;
                    }

                    var appResponseConnected = await IOService.ConnectDeviceAsync(cancellationToken);

                    // A failure needs either an error response or a service that did not report
                    // itself connected afterwards.
                    if (appResponseConnected.Error || !IOService.IsConnected)
                    {
                        // When the caller's token was cancelled, no message is shown and there is
                        // no early return; the flow continues and result stays false, so the
                        // finally block disconnects.
                        if (!cancellationToken.IsCancellationRequested)
                        {
                            AddRenlanixProtocolErrors(appResponseConnected.ServiceProtocol);

                            var errorMessage = SoftwareTexts.T_PhysicalDeviceViewModel_TheConnectionCouldntBeEstablished;
                            // Example: WrongConfiguration adds the "contact your service partner"
                            // line and sends a statistics event with the device's firmware, serial
                            // and order numbers.
                            if (appResponseConnected.ServiceProtocol.Error == ServiceError.WrongConfiguration)
                            {
                                AlriniaStatisticsLogger.SendEvent(new Alrinia.Client.Modules.Statistics.Common.Logic.Models.ActuatorErrorOccuredEvent(
                                    Alrinia.Client.Modules.Statistics.Common.Logic.Enums.ActuatorProblem.CodierModulDefekt, IOService.CurrentDeviceValues.FirmwareVersion, IOService.CurrentDeviceValues.SerialNumber, IOService.CurrentDeviceValues.OrderNumer));

                                errorMessage += Environment.NewLine + SoftwareTexts.T_DeviceConfigViewModel_TheConfigCouldNotBereadPleaseContactYourServicePartner;
                            }
                            else if (appResponseConnected.ServiceProtocol.Error == ServiceError.ServiceInterfaceNotSupported)
                            {
                                errorMessage += Environment.NewLine + SoftwareTexts.T_ServiceError_ServiceInterfaceNotSupported;
                            }
                            else if (appResponseConnected.ServiceProtocol.Error == ServiceError.InvalidNetworkIPAddress &&
                                IOService.ConnectionType.IsNetwork())
                            {
                                errorMessage += Environment.NewLine + SoftwareTexts.T_Fieldbus_NetworkIPAddressError;
                            }

                            if (appResponseConnected.ServiceProtocol.HasError)
                            {
                                // Appends the error enum name and message by filling the
                                // $EXCEPTION$ and $MESSAGE$ placeholders, wrapped in parentheses
                                // after a blank line.
                                errorMessage += Environment.NewLine + Environment.NewLine + "(" + SoftwareTexts.T_ExceptionMessage.Replace("$EXCEPTION$", appResponseConnected.ServiceProtocol.Error.ToString()).Replace("$MESSAGE$", Environment.NewLine + appResponseConnected.ServiceProtocol.ErrorMessage) + ")";
                            }

                            if (parentWindow != null)
                            {
                                MessageBoxEx.Show(parentWindow, errorMessage, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                            }

                            // In debug or dev builds a failed connect does not return here, so the
                            // code below still runs; IsConnected still ends false unless the
                            // service reports connected.
                            if (!Info.ApplicationInfo.IsDebugOrDevVersion)
                            {
                                return false;
                            }
                        }
                    }

                    // Removing the handler before adding it keeps exactly one subscription when a
                    // reused service is connected again.
                    IOService.DeviceNotResponding -= IOService_DeviceNotResponding;
                    IOService.DeviceNotResponding += IOService_DeviceNotResponding;
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    if (parentWindow != null)
                    {
                        MessageBoxEx.Show(
                            parentWindow,
                            new StringBuilder(SoftwareTexts.T_PhysicalDeviceViewModel_DuringTryForGettingConnectionAnErrorOccurred).AppendLine("\n").AppendLine(ex.Message).ToString(),
                            SoftwareTexts.T_Error,
                            MessageBoxButton.OK,
                            MessageBoxImage.Hand);
                    }
                    return false;
                }

                // A cancel recorded in ConnectingCanceled ends the attempt before initialisation;
                // result stays false.
                if (ConnectingCanceled)
                {
                    return false;
                }

                try
                {
                    if (IOService?.IsConnected ?? false)
                    {
                        // result becomes true only here, so a service that is not connected leaves
                        // it false without running initialisation.
                        result = await InitAfterConnection(isReconnect, parentWindow, cancellationToken);
                    }
                }
                catch (Exception ex)
                {
                    IsBusy = false;
                    // If IOService was cleared while initialisation was awaited, the exception is
                    // treated as part of a forced disconnect: it is logged with that prefix, no
                    // disconnect or unregister is tried, and no message is shown.
                    var isForcedDisconnection = IOService == null;
                    Log.Error((isForcedDisconnection ? "Forced Disconnection - Connecting canceled by user - Error ignored - " : "") + ex.Message, ex);

                    if (!isForcedDisconnection)
                    {
                        try
                        {
                            // Errors from the disconnect are swallowed so that the service is
                            // still unregistered, disposed and cleared.
                            await IOService.Interface.DisconnectAsync();
                        }
                        catch (Exception)
                        {
                        }

                        UnregisterIOServiceEventHandler();
                    }

                    IOService?.Dispose();
                    IOService = null;
                    if (!isForcedDisconnection && parentWindow != null)
                    {
                        MessageBoxEx.Show(parentWindow, SoftwareTexts.T_PhysicalDeviceViewModel_AnErrorOccurredDuringInitLogEntryWasCreated, SoftwareTexts.T_Error, MessageBoxButton.OK, MessageBoxImage.Hand);
                    }

                    return false;
                }
            }
            finally
            {
                IsConnecting = false;
                // Both conditions are needed: a transport that is connected but failed
                // initialisation is reported as not connected.
                IsConnected = (IOService?.IsConnected ?? false) && result;

                if (IsConnected)
                {
                    // The address is saved only if every link in the settings chain is present.
                    if (IOService?.Interface?.SettingDevice?.Value?.Address != null)
                    {
                        ConnectedDevicesService.Save(IOService.Interface.SettingDevice.Value.Address);
                    }

                    IsBusy = false;

                    Log.Debug("Check Auto Login ...");

                    // Auto-login is skipped while the product type is still unknown.
                    if (ProductType != ProductType.Unknown)
                    {
                        await CheckAutoLogin();
                    }
                }
                else
                {
                    // Disconnect is awaited before IsBusy is cleared, so the busy layer stays
                    // visible during teardown.
                    await Disconnect();
                    IsBusy = false;
                }

                CommandManager.InvalidateRequerySuggested();

                Log.Debug($"Finally, IsConnected = {IsConnected}, result = {result}");
            }

            return result;
        }

        /// <summary>
        /// The string argument is not read; this only starts the parameterless CheckAutoLogin
        /// without awaiting it for the caller.
        /// </summary>
        public async void CheckAutoLogin(string value)
        {
            await CheckAutoLogin();
        }

        #endregion Connect

        #region AutoLogin

        /// <summary>
        /// Returns true only when the authentication call reports no error and the auth server
        /// state is not RequestPasswordFailed. Any exception is logged and yields false, so
        /// showMessages and messageboxOwner have no effect here.
        /// </summary>
        private async Task<bool> TryPasswordAuth(bool showMessages, Window messageboxOwner)
        {
            try
            {
                // Dev builds use the device's stored online token; other builds fetch the shared
                // password for the device's serial number.
                var sharedPassword = Info.ApplicationInfo.IsDevVersion ? Device.OnlineAuthToken : await AuthorizationService.GetSharedPasswordAsync(CurrentDeviceValues.SerialNumber);

                var result = await IOService.ActuatorAuthenticationLightAsync(sharedPassword);

                if (IOService.StateAuthServer == StateAuthServer.RequestPasswordFailed)
                {
                    return false;
                }

                return result.Error == false;
            }
            catch (Exception ex)
            {
                Log.Error("Passwort send fails", ex);
                return false;
            }
        }

        /// <summary>
        /// Runs the delegate synchronously with DynamicInvoke and returns its result as
        /// IAsyncResult, or null when the result is of another type.
        /// </summary>
        public static IAsyncResult BeginInvoke(Delegate d, params object[] args)
        {
            return d.DynamicInvoke(args) as IAsyncResult;
        }

        [STAThread]
        private async void Action_LoginTimer()
        {
            if (!IOService.IsNetworkWriteAction())
            {
                await IOService.LoginInfoAsync();

                if (IsOnline)
                {
                    DeviceAuthorizationService.OnCheckAccessFinished();
                }
            }
        }

        #endregion AutoLogin

        #region IProgressOperationBusy - INPC Properties

        /// <summary>
        /// Running total of outstanding busy starts: each start adds max(10, percent) and each stop
        /// subtracts the same measure from the current PercentComplete.
        /// </summary>
        private int percentCompleteCount = 0;

        public double PercentComplete
        {
            get => GetProperty(() => PercentComplete);
            set => SetProperty(() => PercentComplete, value);
        }

        public bool CanCancel
        {
            get => GetProperty(() => CanCancel);
            set => SetProperty(() => CanCancel, value);
        }

        public bool IsTextBoxInput
        {
            get => GetProperty(() => IsTextBoxInput);
            set => SetProperty(() => IsTextBoxInput, value);
        }

        public ClampedObservedValue MinMaxValue
        {
            get => GetProperty(() => MinMaxValue);
            set => SetProperty(() => MinMaxValue, value);
        }

        public FunctionGetExplanationTexts GetExplanationTexts
        {
            get => GetProperty(() => GetExplanationTexts);
            set => SetProperty(() => GetExplanationTexts, value);
        }

        /// <summary>
        /// The source of the cancel token of the running operation; ResetCancelToken replaces it.
        /// </summary>
        public CancellationTokenSource CancelToken => _cancellationTokenSource;

        private void StartProgressBusy(string message, double percentComplete, bool isIndeterminate, bool canCancel, FunctionGetExplanationTexts functionGetExplanationTexts, bool isTextBoxInput, ClampedObservedValue minMaxValue = null)
        {
            // The overlay properties are only set when no start is outstanding or the total has
            // reached 100. Example: a first start at 0 adds 10; a second at 50 finds 10 and leaves
            // the properties, making the total 60.
            if (percentCompleteCount == 0 || percentCompleteCount >= 100)
            {
                PercentComplete = percentComplete;
                IsIndeterminate = isIndeterminate;
                CanCancel = canCancel;
                BusyMessage = message;
                IsTextBoxInput = isTextBoxInput;
                MinMaxValue = minMaxValue;
                IsConnecting = true;
                if (GetExplanationTexts == null)
                {
                    GetExplanationTexts = new FunctionGetExplanationTexts();
                }

                // Only the two delegate fields are copied into the existing instance, so a
                // GetExplanationTexts object already bound to the view keeps its identity.
                GetExplanationTexts.FunctGetExplanationTextsSensor = functionGetExplanationTexts.FunctGetExplanationTextsSensor;
                GetExplanationTexts.FunctGetExplanationTextsBus = functionGetExplanationTexts.FunctGetExplanationTextsBus;

                IsBusy = true;
            }

            // Values below 10, including the default 0, count as 10. Without this minimum a 0%
            // start would add nothing, and the next start would overwrite the running overlay.
            percentCompleteCount += (percentComplete < 10) ? 10 : (int)percentComplete;
        }

        public void StartProgressBusy(string message, double percentComplete = 0, bool isIndeterminate = false, bool canCancel = false, bool isTextBoxInput = false, ClampedObservedValue minMaxValue = null)
        {
            var functionGetExplanationTexts = new FunctionGetExplanationTexts();
            StartProgressBusy(message, percentComplete, isIndeterminate, canCancel, functionGetExplanationTexts, isTextBoxInput, minMaxValue);
        }

        public void StopProgressBusy()
        {
            // The amount subtracted comes from the current PercentComplete, not from the value
            // passed to the matching start. Example: with a total of 60 and PercentComplete still
            // 0, a stop leaves 50 and the overlay stays busy.
            percentCompleteCount -= (PercentComplete < 10) ? 10 : (int)PercentComplete;

            if (percentCompleteCount <= 0)
            {
                // The old token source is disposed before ResetCancelToken replaces it, so a later
                // operation gets a fresh, uncancelled token.
                CancelToken.Dispose();
                ResetCancelToken();
                IsBusy = false;
                IsConnecting = false;
                // Clamps back to zero because the subtraction can go negative.
                percentCompleteCount = 0;
                PercentComplete = 0;
                IsIndeterminate = true;
                CanCancel = false;
            }
        }

        public void SetBusy(string message = null, bool isIndeterminate = false, bool canCancel = false, bool isTextBoxInput = false, ClampedObservedValue minMaxValue = null)
        {
            // No percent is passed, so each SetBusy counts as 10 in the counter.
            StartProgressBusy(message, isIndeterminate: isIndeterminate, canCancel: canCancel, isTextBoxInput: isTextBoxInput, minMaxValue: minMaxValue);
        }

        public void FreeBusy()
        {
            ReleaseBusy();
        }

        /// <summary>
        /// Example: with a total of 60, clearing to 0 makes StopProgressBusy subtract 10 (or more),
        /// giving a value at or below zero, so the reset branch always runs.
        /// </summary>
        private void ReleaseBusy()
        {
            // This clears the counter no matter how many starts are outstanding, before the
            // normal stop logic runs.
            percentCompleteCount = 0;
            StopProgressBusy();
        }

        #endregion IProgressOperationBusy - INPC Properties

        #region IProtocolDataTransferEvents - Event handler

        internal void FireConnectionEvent(Alrinia.Common.Service.Renlanix.Protocol.Layers.ConnectionEventArgs connectionEvent)
        {
            // Raised only when at least one handler is attached; otherwise it is a no-op.
            ConnectionEvent?.Invoke(this, connectionEvent);
        }

        #endregion IProtocolDataTransferEvents - Event handler
    }
}
