/*
 * Finishes setting up a physical device after a connection is made. It reads identity values from
 * the IO service, checks the firmware and loads the data definition, then connects the data object
 * repository to the service for reading, writing and monitoring. After that it queries optional
 * device features and starts monitoring. InitAfterConnection returns false when setup stops early,
 * such as on unparsable firmware, a failed definition load, outdated firmware in release builds,
 * no loaded definition or a cancelled dialog. It returns true once journal entries and a
 * statistics event are sent. The reconnected flag skips one-time work, and
 * ExceptionIfExternalDispose aborts between steps when the IO interface is gone.
 */
using System;
using System.Threading;
using System.Linq;
using System.Linq.Expressions;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows;
using System.IO;
using System.Reactive.Disposables;
using System.IO.Ports;
using System.Management;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Runtime.InteropServices;
using Alrinia.Client.Modules.Core.Common.Logic.Excel;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Client.Modules.Utils.Common.Logic.Info;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Client.Modules.ViewTemplates.FX.View.MessageBox;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Core.Common.Logic;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.General.Actuator;
using ProductType = Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Common;
using Alrinia.FX.App.CDT2.Ui.Common.Helper;
using Alrinia.FX.App.CDT2.Ui.Common.RecentFiles;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.CDT2.Ui.Common.Settings;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using Alrinia.FX.App.CDT2.Ui.SubscriptionOverview;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig;
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;
using OperationModeSwitch = Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade.Enums.OperationModeSwitchType;
using VirtualSwitchPosition = Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums.VirtualSwitchPosition;


namespace Alrinia.FX.App.CDT2.Ui.Device.ViewModels
{
    public partial class PhysicalDeviceViewModel : DevicePanelViewModel, ICancelableProgressBusy, ICancelableBusy, IBusy, IProgressBusy
    {
        /// <summary>
        /// Expected stops end in false, while a disposed or missing IO service ends in an exception
        /// from ExceptionIfExternalDispose. Objects guarded by a null check are built only on the
        /// first call and reused on reconnection: the device info service, DeviceConfigVM,
        /// VirtualSwitch and VirtualSwitchPositions. A null parentWindow suppresses the firmware
        /// and definition dialogs, but the parse error still shows on the main view.
        /// </summary>
        private async Task<bool> InitAfterConnection(bool reconnected, Window parentWindow, CancellationToken cancellationToken)
        {
            var settings = ViewModelLocator.Instance.Settings;
            // Checks the connection before any device value is read, so a connection closed from
            // outside ends setup at once.
            ExceptionIfExternalDispose();

            var deviceValues = IOService.CurrentDeviceValues;
            Log.Info(string.Format("Connected with Protocol/IdentCode/ProductModel: {0} / {1} / {2}", IOService.ProtocolVersion, deviceValues.IdentCode, deviceValues.ProductModel));

            SerialNumber = IOService.CurrentDeviceValues.SerialNumber;
            OrderNumber = IOService.CurrentDeviceValues.OrderNumer;
            ProductType = RenlanixService.DeviceProductType;
            DeviceIdentType = RenlanixService.DeviceIdentType;
            DeviceName = ProductType.GetDisplayName();
            // The trimmed string is what gets parsed and later logged, journaled and sent in the
            // statistics event. A null parsed version means the string could not be parsed at all.
            FirmwareVersion = IOService.CurrentDeviceValues.FirmwareVersion.Trim();
            EmbeddedVersion.GetVersionAndVariantFromFirmware(FirmwareVersion, out var firmwareVersion, out _);
            if (firmwareVersion == null)
            {
                // Only this early return resets IsBusy before showing its error; the later returns
                // leave it as it is.
                IsBusy = false;
                MessageBoxEx.ShowError(ViewModelLocator.Instance.MainView, $"Firmware version '{FirmwareVersion}' could not be parsed!");
                return false;
            }

            DeviceDataDefinitionVersion = IOService.CurrentDeviceValues.DataDefinitionVersion;
            DeviceTag = IOService.CurrentDeviceValues.DeviceTag;
            // The variant from the ident type becomes part of the display name, together with the
            // tag and product type.
            var productVariant = DeviceIdentType.MapToProductVariant();
            FullDisplayName = DisplayNameHelper.CreateDisplayName(DeviceTag, ProductType, productVariant.Variant);

            Log.Info("Device Firmware Version {fwVersion}", FirmwareVersion);
            Log.Info("Device Data Definition Version {ddvVersion}", DeviceDataDefinitionVersion);

            // A failed definition load ends setup with false here. Nothing below runs without a
            // loaded definition.
            if (!await LoadDataDefinition(settings, cancellationToken))
            {
                return false;
            }
          
            BusyMessage = SoftwareTexts.T_PhysicalDeviceViewModel_RelevantsParametersAreInitialized;

            // Building the service only once also means the value subscriptions in
            // RegisterDataObjectsSynchronized are added once, not again on every reconnection.
            if (RenlanixDeviceInfoService == null)
            {
                RenlanixDeviceInfoService = RenlanixDeviceInfoService.Create(RenlanixService.DataDefinitionServiceRenlanix, null);
                DeviceAuthorizationService.RenlanixDeviceInfoService = RenlanixDeviceInfoService;
                RegisterDataObjectsSynchronized();
            }

            // The check runs in release builds only. The user sees the current version and the
            // required one cut to three parts (for example 2.1.0), and the connection is closed
            // before returning.
            if (ApplicationInfo.IsReleaseVersion && !RenlanixDeviceInfoService.IsFirmwareVersionValid(out var requiredFirmwareVersion))
            {
                if (parentWindow != null)
                {
                    MessageBoxEx.ShowInfo(parentWindow,
                    SoftwareTexts.ProfoxFirmwareUpdateRequired.Replace("$current_version$", $"'{FirmwareVersion}'").Replace("$required_version$", $"'{requiredFirmwareVersion.ToString(3)}'"));
                }
                await Disconnect();
                return false;
            }

            // A null loaded version means no usable local definition matched the device. The
            // warning names the version the device reported.
            LoadedDataDefinitionVersion = RenlanixDeviceInfoService.DefinitionService.LoadedVersion;
            if (LoadedDataDefinitionVersion == null)
            {
                Log.Warning("Loaded Data Definition is NULL");
                if (parentWindow != null)
                {
                    MessageBoxEx.Show(parentWindow, SoftwareTexts.T_PhysicalDeviceViewModel_NoValidDataDefVersionFound.Replace("$VERSION$", DeviceDataDefinitionVersion),
                        SoftwareTexts.T_Warning, MessageBoxButton.OK, MessageBoxImage.Exclamation);
                }
                return false;
            }

            Log.Info("Loaded Data Definition Version {ddvVersion}", LoadedDataDefinitionVersion);
            // Both casts need RenlanixService to implement the read/write and monitoring
            // interfaces, or an InvalidCastException is thrown. The repository needs these
            // services before any data object below can be read or monitored.
            RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepository.SetReadWriteService((IDataObjectReadWriteService)RenlanixService);
            RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepository.SetMonitoringService((IDataObjectMonitoringService)RenlanixService);

            // Create DeviceConfigVM only if it was not already created
            if (DeviceConfigVM == null) DeviceConfigVM = new DeviceConfigViewModel(FullDisplayName, RenlanixDeviceInfoService, this, _recentFilesService, _cdt2Settings);

            Log.Debug("Check User Level ...");
            // The switch position and user level are checked only when the device's definition
            // contains the control switch position object.
            var remoteModeDataObject = RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ProcDataId.PZD_112_ControlSwitchPosition.GetIdentifier());
            if (remoteModeDataObject != null)
            {
                var positionType = await CheckSwitchPosition();
                await CheckUserLevelInCombinationWithSwitchPosition(positionType);
            }

            // The safety query runs when either safety parameter exists. Cancelling its dialog
            // ends setup with false, leaving SafetyVersion, IsSil and IsEx unchanged.
            if ((RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ParameterId.SafetyVersion.GetIdentifier()) != null) ||
                (RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ParameterId.SafetyVersionString.GetIdentifier()) != null))
            {
                (var cancelPressed, var safetyVersion, var isEx, var isSil) = await GetSafetyVersionString(RenlanixService, _cancellationTokenSource.Token);
                if (cancelPressed)
                {
                    return false;
                }
                SafetyVersion = safetyVersion;
                IsSil = isSil;
                IsEx = isEx;
            }
            
            (var bluetoothCancelPressed, var bluetoothModuleTypeString) = await GetBluetoothChipName(RenlanixService, _cancellationTokenSource.Token);
            if (bluetoothCancelPressed)
            {
                return false;
            }

            // The as-cast gives null when the object is missing or not an enum object, and then no
            // read is issued.
            BluetoothModuleTypeDataObject = RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ProcDataId.PZD_2048_BluetoothModuleType.GetIdentifier()) as DataObjectRenlanix<DataObjectValueEnum>;
            if (BluetoothModuleTypeDataObject != null)
            {
                await BluetoothModuleTypeDataObject.ReadValueAsync();
            }

            // Only ProfoxCE devices get a detailed type string.
            if (ProductType == ProductType.ProfoxCE)
            {
                DetailedVersion = await GetProfoxTypeString(RenlanixService, _cancellationTokenSource.Token);
            }

            BluetoothChipName = bluetoothModuleTypeString;
            PhysicalSwitch = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(ProcDataId.PZD_112_ControlSwitchPosition.GetIdentifier());
            ServiceOperationMode = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(ParameterId.PRM_2175_AllowedSwitchPositionsForServiceOperationMode.GetIdentifier());

            // Devices with a virtual operation mode switch get its data object and a list of the
            // three positions. Other devices fall through to the ProfiAC branch.
            if (RenlanixDeviceInfoService.IsVirtualOperationModeSwitchSupported)
            {
                if (VirtualSwitch == null)
                {
                    VirtualSwitch = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(ParameterId.PRM_5535_VirtualSwitchPosition.GetIdentifier());
                }
                if (VirtualSwitchPositions == null)
                {
                    // Each position's label is the display name of the value list item whose value
                    // equals the matching selector cast to short. For example, the item equal to
                    // (short)SelectorOff labels Off. Single throws unless exactly one item
                    // matches.
                    VirtualSwitchPositions =
                    [
                        new ValueDisplayItem<VirtualSwitchPosition>(VirtualSwitchPosition.Local, VirtualSwitch.Value.SelectableValueList.SelectableItems.Single(x => x.ValueListItem.Value == (short) OperationModeSwitch.SelectorLocal).ValueListItem.DisplayName),
                        new ValueDisplayItem<VirtualSwitchPosition>(VirtualSwitchPosition.Off, VirtualSwitch.Value.SelectableValueList.SelectableItems.Single(x => x.ValueListItem.Value == (short) OperationModeSwitch.SelectorOff).ValueListItem.DisplayName),
                        new ValueDisplayItem<VirtualSwitchPosition>(VirtualSwitchPosition.Remote, VirtualSwitch.Value.SelectableValueList.SelectableItems.Single(x => x.ValueListItem.Value == (short) OperationModeSwitch.SelectorRemote).ValueListItem.DisplayName),
                    ];
                }
                // On reconnection the current virtual switch position is checked again. On the
                // first connection monitoring of the virtual switch parameter is switched on
                // instead.
                if (reconnected)
                {
                    await CheckVirtualSwitchPositionAfterConnection();
                }
                else
                {
                    await IOService.WriteMonitoringAsync(ParameterId.PRM_5535_VirtualSwitchPosition.GetIdentifier(), true);
                }
            }
            else if (ProductType == ProductType.ProfiAC && !reconnected)
            {
                // 2214 = ISettings.SlaveChannelAddress, 2215 = ISettings.MasterChannelAddress, 2212 = ServerProfibusAddress, can not be read RW in the beginning
                await IOService.WriteMonitoringAsync(ProcDataId.LocalHMISettingsSlaveChannelAddress.GetIdentifier(), true);
                await IOService.WriteMonitoringAsync(ProcDataId.LocalHMISettingsMasterChannelAddress.GetIdentifier(), true);
                await IOService.WriteMonitoringAsync(ProcDataId.ServerCommunicationSettingsProfibusDPAddress.GetIdentifier(), true);
            }

            // One refresh sets both the event log flag and the chart files flag, so it runs when
            // either feature is supported.
            if (RenlanixDeviceInfoService.IsEventLogFileSupported || RenlanixDeviceInfoService.IsCharacteristicsSupported)
            {
                await UpdateLogFilesAvailability();
            }

            if (RenlanixDeviceInfoService.IsLongTermRecordingSupported)
            {
                // The device is asked whether long-term recording is running, and the result is
                // shown through IsLongTermRecordingActive.
                var isActive = await CheckIsLongTermRecordingActive();
                IsLongTermRecordingActive = isActive;
            }

            IsRemoteControlSupported = RenlanixDeviceInfoService.IsRemoteControlSupported;

            // needed for FW or other update process
            if (!reconnected)
            {
                // Monitoring is switched on only on the first connection and only for objects the
                // definition contains, so a reconnection does not register them again.
                Log.Debug("Write Monitoring Async ...");
                if (RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ProcDataId.PZD_112_ControlSwitchPosition.GetIdentifier()) != null)
                {
                    await IOService.WriteMonitoringAsync((int)ProcDataId.PZD_112_ControlSwitchPosition, DataObjectType.VL_Enum, true);
                }
                if (RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ProcDataId.LocalHMIStatusHmiUserLevel.GetIdentifier()) != null)
                {
                    await IOService.WriteMonitoringAsync((int)ProcDataId.LocalHMIStatusHmiUserLevel, DataObjectType.VL_Enum, true);
                }
                if (ProductType == ProductType.Favas_CM)
                {
                    // The null-conditional call skips monitoring when the Favas_CM definition
                    // lacks this object; the view model is passed as the monitoring owner.
                    RenlanixService.DataDefinitionServiceRenlanix.DataObjectRepositoryRenlanix.GetRenlanix(ProcDataId.ProcessControlSystemConfigManagementGenericByte.GetIdentifier())?.StartMonitoringAsync(this);
                }
            }

            // Device status monitoring starts once per first connection. The diagnosis category
            // below is refreshed on every call, and the reconnected flag is passed on.
            if (!reconnected && RenlanixDeviceInfoService.IsDeviceStatusSupported)
            {
                Log.Debug("DeviceInfoViewModel.StartMonitoring() ...");
                // Checked again before each DeviceInfoViewModel call, because the awaited steps
                // before it take time.
                ExceptionIfExternalDispose();
                await DeviceInfoViewModel.StartMonitoring();
            }
            Log.Debug("DeviceInfoViewModel.UpdateDiagnosisCategory() ...");
            ExceptionIfExternalDispose();
            await DeviceInfoViewModel.UpdateDiagnosisCategory(reconnected);
            
            // Keep-alive is turned off only when the device supports it and the user chose it in
            // settings.
            if (RenlanixDeviceInfoService.IsDisablingConnectionMonitoringSupported)
            {
                if (_cdt2Settings.UserSettings.DeactivateKeepAlive)
                {
                    // via WriteMonitoring(false, true) KeepAlive messages can be deactivated completely. Is not recommended during a connection
                    Log.Debug("DeactivateKeepAliveAsync() ...");
                    await DisableConnectionMonitoring();
                }
            }

            // \p{C} removes control, format and unassigned characters. For example, a tag
            // "PUMP\0\0" from a fixed-length field is stored as "PUMP".
            var tagText = Regex.Replace(IOService.CurrentDeviceValues.DeviceTag, @"\p{C}+", String.Empty);
            // The favorite entry records the adapter, connection type, cleaned tag, low-energy
            // flag and the current local time of this connection.
            FavoriteConnectionService.Instance.UpdateFavoriteConnection(Device.Address, Device.Adapter.Name, Device.ConnectionType, tagText, Device.IsLowEnergy, DateTime.Now);

            if (!reconnected)
            {
                // Created only on the first connection, so a reconnection keeps the existing
                // overview.
                SubscriptionOverviewViewModel = new SubscriptionOverviewViewModel(this);
            }

            // Each $...$ placeholder in the localized text is replaced with the value read earlier
            // in this method.
            JournalItems.AddMessage(SoftwareTexts.T_PhysicalDeviceViewModel_TheConnectionWithActuatorIsEstablished
                .Replace("$TYPE$", ProductType.GetDisplayName())
                .Replace("$SERIALNUMBER$", SerialNumber)
                .Replace("$ORDERNUMBER$", OrderNumber)
                .Replace("$FW_VERSION$", FirmwareVersion)
                .Replace("$DATADEF_VERSION$", DeviceDataDefinitionVersion));
            JournalItems.AddMessage(SoftwareTexts.T_PhysicalDeviceViewModel_TheLocallyLoadedDataDefinitionVersionIs.Replace("$DATADEF_VERSION$", LoadedDataDefinitionVersion));

            // A warning goes to the journal when the locally loaded definition differs from the
            // device's.
            if (DivergentDataDefinitionVersion)
            {
                JournalItems.AddWarning(SoftwareTexts.T_ServiceError_LoadedDefinitionDifferent);
            }

            if (RenlanixDeviceInfoService.IsMaintenanceSupported)
            {
                Log.Debug("SendMaintenanceStatistics...");
                // Maintenance statistics are sent only when the device supports maintenance data.
                await SendMaintenanceStatistics();
            }

            // The protocol version is taken by casting to IoService, so RenlanixService must be
            // that concrete type here.
            AlriniaStatisticsLogger.SendEvent(new ActuatorConnectionEvent(
                ConnectionMediumConverter.Convert(Device.ConnectionType),
                ProductTypeToActuatorTypeConverter.MapToActuatorType(RenlanixDeviceInfoService.ProductVariant),
                FirmwareVersion,
                ((IoService)RenlanixService).ProtocolVersionNumber.ToString(),
                LoadedDataDefinitionVersion,
                SerialNumber,
                OrderNumber,
                BluetoothChipName
            ));

            // Reaching this line means every step passed, and the caller receives true.
            Log.Info("Device {sn} initialized", SerialNumber);
            return true;
        }

        /// <summary>
        /// Public so availability can be refreshed outside connection setup too. Both flags are
        /// replaced from the one result, so they always come from the same query.
        /// </summary>
        public async Task UpdateLogFilesAvailability()
        {
            var availability = await CheckActuatorLogFilesAvailability(RenlanixService, true);
            IsEventLogFileAvailable = availability.EventLogAvailable;
            AreChartFilesAvailable = availability.ChartFilesAvailable;
        }

        /// <summary>
        /// Each handler copies a new value into SerialNumber, OrderNumber or DeviceTag only when
        /// its read/write state is OK, so a failed read keeps the last good value. The method is
        /// called only right after the device info service is created, and it skips any object the
        /// definition lacks.
        /// </summary>
        private void RegisterDataObjectsSynchronized()
        {
            var serialNumberDO = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(ParameterId.PRM_1762_SerialNumber.GetIdentifier());
            if (serialNumberDO != null)
            {
                serialNumberDO.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
                {
                    if (serialNumberDO.ValueAbstract.ReadWriteState == ReadWriteState.OK)
                    {
                        SerialNumber = serialNumberDO.ValueAbstract.GetValueAsString();
                    }
                });
            }
            var orderNumberDO = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(ParameterId.PRM_1760_OrderNumber.GetIdentifier());
            if (orderNumberDO != null)
            {
                orderNumberDO.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
                {
                    if (orderNumberDO.ValueAbstract.ReadWriteState == ReadWriteState.OK)
                    {
                        OrderNumber = orderNumberDO.ValueAbstract.GetValueAsString();
                    }
                });
            }
            var deviceTagDO = RenlanixDeviceInfoService.DefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(ParameterId.PRM_1165_DeviceTag.GetIdentifier());
            if (deviceTagDO != null)
            {
                deviceTagDO.ValueAbstract.ValueObs.GetSubject().Subscribe(_ =>
                {
                    if (deviceTagDO.ValueAbstract.ReadWriteState == ReadWriteState.OK)
                    {
                        DeviceTag = deviceTagDO.ValueAbstract.GetValueAsString();
                    }
                });
            }
        }

        /// <summary>
        /// InvalidDataException ends InitAfterConnection with an exception instead of false, so
        /// callers must handle it. The check covers both a null IO service and a disposed
        /// interface.
        /// </summary>
        private void ExceptionIfExternalDispose(string msg = "")
        {
            if (IOService is null || IOService.Interface.IsDisposed)
            {
                throw new InvalidDataException("Initalisation canceled");
            }
        }
    }
}
