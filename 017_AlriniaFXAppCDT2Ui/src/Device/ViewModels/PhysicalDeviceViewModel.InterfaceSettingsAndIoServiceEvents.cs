/*
 * Keeps a device panel in step with its IO service and applies saved fieldbus adapter settings.
 * Protocol errors and warnings become journal entries and log lines. Unrequested protocols update
 * the switch position, control state, battery level and memory figures. Connection state changes
 * set the connecting, connected and disconnecting flags. Saved Profibus, Modbus RTU and tunneling
 * settings are loaded per adapter and copied onto the interface settings. A test file is written
 * with progress reporting, and EtherNet/IP and Profinet addresses are checked before use.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.NetworkInformation;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Alrinia.Client.Modules.Core.Common.Logic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Hart;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Script;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs;
using Alrinia.Common.General;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.FX.App.Common.CS2.Core;
using Alrinia.FX.App.Common.CS2.Core.Modbus;
using GalaSoft.MvvmLight.CommandWpf;
using Alrinia.Common.Service.Renlanix.IO.COM;
using Button = System.Windows.Controls.Button;
using System.Windows.Threading;
using System.Linq;
using Device = Alrinia.Common.Service.Renlanix.IO.Device;
using MaterialDesignThemes.Wpf;
using TextBlock = System.Windows.Controls.TextBlock;
using Image = System.Windows.Controls.Image;
using System.IO.Ports;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;
using UserLevelType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.UserLevelType;

namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy
    {
        /// <summary>
        /// Turns one service protocol into journal entries and a log line. Journal entries must be
        /// added on the UI thread, so that part runs through Dispatcher.Invoke. Invoke blocks until
        /// the UI work is done, which lets the log line written afterwards reuse the same builder.
        /// That builder then holds the journal text followed by " - " and ErrorMessage when one is
        /// present.
        /// </summary>
        private void AddRenlanixProtocolErrors(IServiceProtocol protocol)
        {
            var sb = new StringBuilder();
            string dobjTxt = string.Empty;
            // The data object suffix is built only when the protocol names an object, either by
            // reference or by a positive id.
            if (protocol.DataObject != null || protocol.DataObjectId>0)
            {
                var ReadResultText = $"{protocol.ResponseResult} ({ServiceResultHelper.Msg((int)protocol.ResponseResult)})";
                // Casting to the nullable ReadStatus enum prints the status name next to its raw
                // value when one is defined.
                var ReadStatusText = $"{protocol.ResponseStatus} ({(ReadStatus?)protocol.ResponseStatus})";
                // Without an object reference the id is made from type and number, e.g. type Param
                // and id 5 give "Param-5".
                var id = protocol.DataObject != null ? ((DataObject)protocol.DataObject).ID : $"{protocol.DataObjectType}-{protocol.DataObjectId}";
                dobjTxt = $" - {id} = '{protocol.ResponseValue}', Result/Status = {ReadResultText} / {ReadStatusText}";
            }
            Application.Current?.Dispatcher.Invoke(() =>
            {
                if (protocol.HasError)
                {

                    sb.Append(Models.Extensions.GetDisplayText(protocol.Error, protocol.ErrorMessage));
                    sb.Append(dobjTxt);
                    // For unreadable replies the raw response data is appended so the journal
                    // shows what actually arrived.
                    if (protocol.Error == ServiceError.UnknownResponseData)
                    {
                        sb.Append($" => {protocol.ResponseDataString}");
                    }
                    JournalItems.AddError(sb.ToString());
                }
                // Error and warning are checked independently, so one protocol can produce both
                // entries, appended to the same builder.
                if (protocol.HasWarning)
                {
                    sb.Append(Models.Extensions.GetDisplayText(protocol.Warning, protocol.ErrorMessage));
                    sb.Append(dobjTxt);
                    JournalItems.AddWarning(sb.ToString());
                }
            });
            // When Application.Current is null the UI block is skipped, the builder stays empty
            // and the log line holds only the ErrorMessage part.
            if (!string.IsNullOrEmpty(protocol.ErrorMessage))
            {
                sb.Append(" - ");
                sb.Append(protocol.ErrorMessage);
            }
            Log.Warning(sb.ToString());
            // The inner exception is logged separately only for errors, not for warnings.
            if (protocol.HasError && protocol.InnerException != null)
                Log.Error(protocol.InnerException);
        }

        /// <summary>
        /// Copies the Profibus settings saved for the interface's current adapter onto its live
        /// settings. There is no try/catch here, so a failed load or parse reaches the caller,
        /// unlike the Modbus variants.
        /// </summary>
        public void SetProfibusToUserValue(IProfibusInterface pbInterface)
        {

            if (pbInterface == null)
                return;

            var settings = GetProfibusSettings(pbInterface.CurrentAdapter.Name, SpecialFolders.AppDocumentsPathFieldbus);
            // The baud rate is stored as value list text, parsed as an integer and cast to the
            // ProfibusBaudrate enum.
            var baudrate = (ProfibusBaudrate)int.Parse(settings.BaudRate.GetValueListItem());
            
            pbInterface.SettingBaudrate.Value = baudrate;
            pbInterface.SettingSlotTime.Value = settings.SlotTime.Value;
            pbInterface.SettingMinStationDelay.Value = settings.MinStationDelay.Value;
            pbInterface.SettingMaxStationDelay.Value = settings.MaxStationDelay.Value;
            pbInterface.SettingSetupTime.Value = settings.SetupTime.Value;
            pbInterface.SettingTargetRotationTime.Value = (int)settings.TargetRotationTime.Value;
            pbInterface.SettingGapUpdateFactor.Value = settings.GapUpdateFactor.Value;
            pbInterface.SettingHighestStationAddress.Value = settings.HighestStationAddress.Value;
            pbInterface.SettingMaxRetryLimit.Value = settings.MaxRetryLimit.Value;
        }

        /// <summary>
        /// Applies saved Modbus RTU baud rate, parity and stop bits to the interface. Every
        /// exception is swallowed, so a failure midway leaves the values assigned before it in
        /// place.
        /// </summary>
        public void SetModbusToUserValue(ModbusComInterface mbInterface)
        {
            if (mbInterface == null)
                return;
            try
            {
                var settings = GetModbusSettings(mbInterface.CurrentAdapter.Name, SpecialFolders.AppDocumentsPathFieldbus);
                var baudrate = int.Parse(settings.BaudRate.GetValueListItem());
                
                mbInterface.SettingBaudrate.Value = baudrate;
                // Parity and stop bits are stored as numbers and cast directly to the
                // System.IO.Ports enums.
                mbInterface.SettingParity.Value = (Parity)settings.Parity.Value;
                mbInterface.SettingStopBits.Value = (StopBits)settings.StopBits.Value;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Applies the saved TCP port, response timeout and tunnel delay to a tunneling interface.
        /// Exceptions are swallowed, as in the Modbus RTU variant.
        /// </summary>
        public void SetSimaToUserValue(ModbusSimaTunnelingInterface mbInterface)
        {
            if (mbInterface == null)
                return;
            try
            {
                var settings = GetModbusSimaSettings(mbInterface.CurrentAdapter.Name, SpecialFolders.AppDocumentsPathFieldbus);
                mbInterface.SettingPortnumber.Value = (int)settings.TcpIpPort.Value;
                mbInterface.SettingReadTimeout.Value = settings.TcpIpResponseTimeout.Value;
                mbInterface.SettingTunnelDelay.Value = settings.TcpIpTunnelDelay.Value;
            }
            catch
            {
            }
        }

        public void SetSerialToUserValue(ComInterface comInterface)
        {
        }

        /// <summary>
        /// Loads the Profibus settings stored under the key "ProfibusAdapter", with the adapter
        /// name set as named prefix. The as cast returns null if the loaded settings are of another
        /// type.
        /// </summary>
        private ProfibusAdapterSettings GetProfibusSettings(string adapterName, string settingsFolder)
        {
            var profibusSettings = new ProfibusAdapterSettings()
            {
                UseNamedPrefix = true,
                NamedPrefix = adapterName
            };
            var savedSettings = new SavedSettings((Client.Modules.Fieldbus.Common.Logic.Fieldbus.FieldbusType.Profibus).ToString() + "Adapter", profibusSettings, settingsFolder);
            savedSettings.Load(true);
            return savedSettings.Settings as ProfibusAdapterSettings;
        }

        /// <summary>
        /// Same pattern as the Profibus loader, with the key "ModbusRtuAdapter" and RTU settings.
        /// </summary>
        private ModbusRtuAdapterSettings GetModbusSettings(string adapterName, string settingsFolder)
        {
            var modbusSettings = new ModbusRtuAdapterSettings()
            {
                UseNamedPrefix = true,
                NamedPrefix = adapterName
            };
            var savedSettings = new SavedSettings((Client.Modules.Fieldbus.Common.Logic.Fieldbus.FieldbusType.ModbusRtu).ToString() + "Adapter", modbusSettings, settingsFolder);
            savedSettings.Load(true);
            return savedSettings.Settings as ModbusRtuAdapterSettings;
        }

        /// <summary>
        /// Uses the key "SimaTunnelingAdapter". Unlike the other two loaders, UseNamedPrefix is
        /// false here although the adapter name is still passed.
        /// </summary>
        private ModbusTcpAdapterSettings GetModbusSimaSettings(string adapterName, string settingsFolder)
        {
            var modbusSimaSettings = new ModbusTcpAdapterSettings()
            {
                UseNamedPrefix = false,
                NamedPrefix = adapterName
            };
            var savedSettings = new SavedSettings(ConnectionType.SimaTunneling.ToString() + "Adapter", modbusSimaSettings, settingsFolder);
            savedSettings.Load(true);
            return savedSettings.Settings as ModbusTcpAdapterSettings;
        }
        /// <summary>
        /// Reads the whole test file into memory and writes it to TEMP\Testfile.bin on the device.
        /// Progress percentages are reported as byte counts, and the call returns false on any
        /// exception.
        /// </summary>
        private async Task<bool> WriteFileToDevice(CancellationToken? arg1, ProgressHandler arg2)
        {
            try
            {
                using var testFile = File.OpenRead(TestfilePath);
                var fileSize = testFile.Length;
                byte[] buffer = new byte[fileSize];
                
                await testFile.ReadAsync(buffer, 0, (int)fileSize);
                
                // The progress total is the file size in bytes, so percent events are converted to
                // bytes below.
                arg2.TotalNumber = (int)fileSize;
                // The handler is declared as null first so the lambda can refer to itself and
                // unsubscribe.
                EventHandler<WriteFileProgressEventArgs> onWriteProgress = null;
                onWriteProgress = (sender, args) =>
                {
                    // Example: for a file of 2000 bytes, a progress event of 50 percent gives 1000
                    // bytes written.
                    double bytesWritten = (fileSize / 100.0) * args.Progress;
                    arg2.SetCurrentNumber((int)bytesWritten);
                    // A tolerance of 0.1 is used instead of exact equality with 100, because the
                    // progress value is a floating-point number.
                    if (Math.Abs(args.Progress - 100.0) < 0.1)
                    {
                        // The handler unsubscribes before raising the finished event, so it reacts
                        // to completion at most once.
                        RenlanixService.WriteFileInProgress -= onWriteProgress;
                        InvokeWriteTestfileFinished();
                    }
                };
                RenlanixService.WriteFileInProgress += onWriteProgress;
                await RenlanixService.WriteFileAsync(buffer, "TEMP\\Testfile.bin");
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Handles values the device pushes without a request. Only error-free protocols that carry
        /// a data object are looked at. The object ID is matched against a fixed set of identifiers
        /// and any other ID is ignored. This is async void because it is an event handler.
        /// </summary>
        private async void IoServiceOnUnrequestedProtocolReceived(object sender, ServiceEventArgs e)
        {
            
            if (!e.Error && e.Protocol.HasDataObject)
            {
                // The ### placeholder is replaced with the matching identifier in each branch
                // whose parse fails.
                var failMessage = "Value could not be parsed for DataObject ###: '" + e.Protocol.ResponseValue + "' (" + e.Protocol.ResponseDataString + ") // " + e.Protocol.ResponseMessage;

                if (((DataObject)e.Protocol.DataObject).ID ==
                    DataObjectHelper.GetIdentifier(ProcDataId.PZD_112_ControlSwitchPosition))
                {
                    // The switch position arrives as an unsigned 16-bit number and is cast to
                    // SwitchPositionType.
                    if (ushort.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        var newSwitchPosition = (SwitchPositionType)result;
                        SelectedSwitchPosition = newSwitchPosition;
                        
                        // After a switch position change, the user level is checked against the
                        // new position.
                        await CheckUserLevelInCombinationWithSwitchPosition(newSwitchPosition);
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ProcDataId.PZD_112_ControlSwitchPosition)));
                    }
                }
                else if (((DataObject)e.Protocol.DataObject).ID ==
                         DataObjectHelper.GetIdentifier(ParameterId.SwitchPositionAVS))
                {
                    if (ushort.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        var newSwitchPosition = (VirtualSwitchPosition)result;
                        SelectedVirtualSwitchPosition = newSwitchPosition;
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ParameterId.SwitchPositionAVS)));
                    }
                }
                else if (((DataObject)e.Protocol.DataObject).ID ==
                         DataObjectHelper.GetIdentifier(ProcDataId.CommandInputStatus))
                {
                    if (ushort.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        // Any non-zero command input status means the device is controlled, e.g. 0
                        // gives false and 3 gives true.
                        IsControlled = result != 0;
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ProcDataId.CommandInputStatus)));
                    }
                }
                else if (((DataObject)e.Protocol.DataObject).ID ==
                         DataObjectHelper.GetIdentifier(ProcDataId.BatteryLevel))
                {
                    if (ushort.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        // The valid flag is set before the value, so the battery level is only
                        // marked valid once a value has parsed.
                        ClickerBatteryLevelPercentageValid = true;
                        ClickerBatteryLevelPercentage = result;
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ProcDataId.BatteryLevel)));
                    }
                }
                else if (((DataObject)e.Protocol.DataObject).ID ==
                         DataObjectHelper.GetIdentifier(ProcDataId.MemorySize))
                {
                    // Memory size and usage are parsed as 32-bit unsigned values, unlike the
                    // 16-bit fields above.
                    if (uint.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        ClickerMemorySizeBytes = result;
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ProcDataId.MemorySize)));
                    }
                }
                else if (((DataObject)e.Protocol.DataObject).ID ==
                         DataObjectHelper.GetIdentifier(ProcDataId.MemoryUsage))
                {
                    if (uint.TryParse(e.Protocol.ResponseValue, out var result))
                    {
                        ClickerMemoryUsageBytes = result;
                    }
                    else
                    {
                        JournalItems.AddWarning(failMessage.Replace("###", DataObjectHelper.GetIdentifier(ProcDataId.MemoryUsage)));
                    }
                }
            }
        }

        /// <summary>
        /// Runs the follow-up steps after a connection is established. Currently that is only the
        /// virtual switch check.
        /// </summary>
        public async Task ExecuteActionsAfterConnection()
        {
            await CheckVirtualSwitchPositionAfterConnection();
        }

        /// <summary>
        /// Asks whether to switch to locally disabled process control after connecting. This
        /// happens only when connected, the device supports the virtual switch, the switch is not
        /// in Local, and the user lacks Service level.
        /// </summary>
        private async Task CheckVirtualSwitchPositionAfterConnection()
        {
            // If the authorization service or current level is null, the lifted comparison yields
            // false. Such users are treated as lacking Service access.
            bool isUserLevelAccessAvailable = DeviceAuthorizationService?.CurrentDeviceUserLevel?.UserLevel >=
                                              UserLevelType.Service;

            if (IsConnected &&
                RenlanixDeviceInfoService.IsVirtualOperationModeSwitchSupported && SelectedSwitchPosition != SwitchPositionType.Local && !isUserLevelAccessAvailable)
            {
                // IsConnected is checked again after the modal question, because the connection
                // may have dropped while the dialog was open.
                if (MessageBoxEx.ShowQuestion(Application.Current.MainWindow, SoftwareTexts.ChangeSwitchModeAfterConnectionEstablishedQuestion, SoftwareTexts.ChangeSwitchModeBeforeDisconnectQuestionTitle) == MessageBoxResult.Yes && IsConnected)
                    await SetVirtualSwitchPositionAsync(VirtualSwitchPosition.ProcessControlDisabledLocally);
            }
        }
        
        /// <summary>
        /// Decides whether connecting to the selected EtherNet/IP device may go ahead when another
        /// device uses the same address. It returns true with no prompt unless the address appears
        /// both in the adapter's known devices and in a fresh scan. If it does, the user is warned
        /// and true is returned only for Yes.
        /// </summary>
        private async Task<bool> CheckEthernetIpValidation(Window parentWindow, IIoService ioService, Alrinia.Common.Service.Renlanix.IO.Device selectedDevice)
        {
            var adapter = ioService.CurrentAdapter;
            var existingAdapterDevice = adapter.Devices
               .FirstOrDefault(d => d.Address == selectedDevice.Address);
            if (existingAdapterDevice is null)
                return true;

            // The cached device list may be stale, so a new scan confirms the address is really
            // taken before warning.
            var existingAdapterDevices = await adapter.ScanForDevicesAsync();
            existingAdapterDevice = existingAdapterDevices.Find(d => d.Address == selectedDevice.Address);

            if (existingAdapterDevice is null)
                return true;
            
            string deviceName;
            try
            {
                // The device tag is read from the description data items. Any failure, or a
                // missing tag, gives an empty name.
                deviceName = existingAdapterDevice.GetDeviceDescriptionDataItems()
                    .SelectMany(d => d.DataItems)
                    .FirstOrDefault(d => d.ProcDataId == ProcDataId.DeviceTag)?.Value ?? "";
            }
            catch
            {
                deviceName = "";
            }
            
            
            string messageCaptionPostfix;
            string message;
            string existingDeviceIdentification;
            
            // Product names are compared case-insensitively. Matching names get a message showing
            // address, product and tag, otherwise only the address is shown.
            if (string.Equals(selectedDevice.ProductName, existingAdapterDevice.ProductName, StringComparison.OrdinalIgnoreCase))
            {
                existingDeviceIdentification = $"{selectedDevice.Address}, {selectedDevice.ProductName}";
                 
                if (!string.IsNullOrWhiteSpace(deviceName))
                {
                    existingDeviceIdentification += $", {deviceName}";
                }
                
                messageCaptionPostfix = SoftwareTexts.T_PlcViewModel_IpAddressEqualCaptionPostfix;
                message = SoftwareTexts.T_PlcViewModel_IpAddressEqualWarningMessageTemplate;
            }
            else
            {
                existingDeviceIdentification = $"{selectedDevice.Address}";
               
                messageCaptionPostfix = SoftwareTexts.T_PlcViewModel_IpAddressEqualWarningCaptionPostfix;
                message = SoftwareTexts.T_PlcViewModel_IpAddressEqualWarningMessageWithoutActuatorTemplate;
            }
            
            // The templates use {0} and {1} placeholders, filled here with Replace rather than
            // string.Format.
            message = message.Replace("{0}", existingDeviceIdentification).Replace("{1}", selectedDevice.ProductName);

            var caption = $"{parentWindow.Title} {messageCaptionPostfix}";

            var userChoice =
                MessageBoxEx.Show(parentWindow, message, caption, MessageBoxButton.YesNo,
                    MessageBoxImage.Exclamation);

            return userChoice == MessageBoxResult.Yes;
        }


        /// <summary>
        /// Checks the device address for Profinet connections. Other connection types always pass.
        /// It throws when the driver adapter is not a ProfinetAdapter, and shows an error and
        /// returns false for an unparsable IP or any error text the adapter reports.
        /// </summary>
        private bool CheckProfinetValidation()
        {
            if (IOService.ConnectionType != ConnectionType.Profinet)
                return true;

            var adapter = Device.Adapter.DriverAdapter as ProfinetAdapter;

            if (adapter is null)
                throw new InvalidOperationException("Incompatible adapter type");

            if (!System.Net.IPAddress.TryParse(Device.Address, out var ip))
            {
                MessageBoxEx.ShowError("No valid IP-Address: " + Device.Address);
                return false;
            }

            var errorMSg = adapter.GetIpAddressError(ip);

            if (!string.IsNullOrWhiteSpace(errorMSg))
            {
                MessageBoxEx.ShowError(errorMSg);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Raises WriteTestfileFinished; the write progress handler calls it once the write reaches
        /// 100 percent.
        /// </summary>
        protected virtual void InvokeWriteTestfileFinished()
        {
            WriteTestfileFinished?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs on the UI thread: all windows are hidden first, then the main window shows a modal
        /// notice titled with the parent's display name.
        /// </summary>
        private void IOService_DeviceNotResponding(object sender, EventArgs e)
        {
            Application.Current?.Dispatcher.Invoke(() =>
            {
                WindowHelper.HideAllWindows();
                MessageBoxEx.Show(Application.Current.MainWindow, SoftwareTexts.T_PhysicalDeviceViewModel_TheActuatorDoesntRespondAnymoreADisconnectionWasExecuted, Parent?.DisplayName, MessageBoxButton.OK,
                    MessageBoxImage.Exclamation);
            });
        }

        /// <summary>
        /// Removing each handler before adding it keeps every handler attached once, even if
        /// registration runs more than once.
        /// </summary>
        private void RegisterIOServiceEventHandler()
        {
            if (IOService == null)
                return;
            IOService.ConnectionChanged -= IOService_OnConnectionChanged;
            IOService.ConnectionChanged += IOService_OnConnectionChanged;
            IOService.UnrequestedProtocolReceived -= IoServiceOnUnrequestedProtocolReceived;
            IOService.UnrequestedProtocolReceived += IoServiceOnUnrequestedProtocolReceived;
            IOService.ServiceExceptionAnnounced -= IOServiceOnServiceExceptionAnnounced;
            IOService.ServiceExceptionAnnounced += IOServiceOnServiceExceptionAnnounced;
        }

        /// <summary>
        /// Exactly one flag is true for the connected, connecting and disconnecting states. Any
        /// other state clears all three.
        /// </summary>
        private void IOService_OnConnectionChanged(object sender, ServiceStateEventArgs e)
        {
            IsConnected = e.NewState == ServiceState.Connected;
            IsConnecting = e.NewState == ServiceState.Connecting;
            IsDisconnecting = e.NewState == ServiceState.Disconnecting;
        }
        
        /// <summary>
        /// Forwards service exceptions to the shared service error handling.
        /// </summary>
        private void IOServiceOnServiceExceptionAnnounced(object sender, ServiceEventArgs e)
        {
            AddRenlanixServiceErrors(e);
        }
        /// <summary>
        /// Detaches every IO service handler, including DeviceNotResponding; removing a handler
        /// that was never added has no effect in .NET events.
        /// </summary>
        private void UnregisterIOServiceEventHandler()
        {
            if (IOService == null)
                return;
            IOService.ConnectionChanged -= IOService_OnConnectionChanged;
            IOService.DeviceNotResponding -= IOService_DeviceNotResponding;
            IOService.UnrequestedProtocolReceived -= IoServiceOnUnrequestedProtocolReceived;
            IOService.ServiceExceptionAnnounced -= IOServiceOnServiceExceptionAnnounced;
        }

        /// <summary>
        /// Raises InitProgressChanged with the given progress; nothing happens when no subscriber
        /// is attached.
        /// </summary>
        private void InvokeInitProgressChanged(InitProgress e)
        {
            InitProgressChanged?.Invoke(this, e);
        }
    }
}
