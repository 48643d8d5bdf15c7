using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Renlanix.Provider;
using Alrinia.Client.Modules.Statistics.Common.Logic;
using Alrinia.Common.DataDefinition.Base.Enums.DataObjects;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Statistics.Common.Logic.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Models;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.AC2;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.MEC3;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Profox;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.RSTX100;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Sxy;
using Alrinia.FX.App.CDT2.Ui.Device.Services.DeviceInfoServices.Tigron;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// This abstract class provides meta information for an RENLANIX device
    /// </summary>
    public abstract class RenlanixDeviceInfoService : DeviceInfoService, IDisposable
    {
        // --------------------------------------------------
        // Private class fields
        private string _dataDefFileName;

        /// <summary>
        /// This flag is not read or set in the code shown here.
        /// </summary>
        private bool _disposed;

        //--------------------------------------------------
        //Protected class properties
        /// <summary>
        /// Gets the device type name which is used to show on UIs when device will be selected by user.
        /// </summary>
        public abstract string DeviceTypeName { get; }

        /// <summary>
        /// Each concrete device type supplies its own highest and service level passwords.
        /// </summary>
        public abstract string GetDeviceHighestPwd();
        public abstract string GetDeviceServicePwd();

        /// <summary>
        /// Supported feature type which will used to check related IO configuration page should be shown or not
        /// </summary>
        protected List<FeatureType> SupportedFeatureTypes { get; private set; }

        // --------------------------------------------------
        // Public class properties
        /// <summary>
        /// Gets the data definition service of the device.
        /// </summary>
        public DataDefinitionServiceRenlanix DefinitionService { get; private set; }

        /// <summary>
        /// Gets the data definition file name of the device.
        /// </summary>
        public string DataDefFileName
        {
            get
            {
                // The file name is computed once from the ident type and then cached.
                // DefinitionService must already be assigned, which Create does, before this is
                // read.
                return _dataDefFileName ?? (_dataDefFileName = DefinitionService.DeviceIdentType.GetDataDefFileName());
            }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports disabling the connection monitoring.
        /// </summary>
        public bool IsDisablingConnectionMonitoringSupported
        {
            // This reads the feature list built in the constructor, so the result depends only on
            // version, product type and variant.
            get { return SupportedFeatureTypes.Contains(FeatureType.DisableConnectionMonitoring); }
        }
        /// <summary>
        /// Gets a value indicating whether the device supports changing the password via the service interface.
        /// </summary>
        public bool IsChangePasswordViaServiceInterfaceSupported =>
                SupportedFeatureTypes.Contains(FeatureType.ChangePasswordViaServiceInterface);
        /// <summary>
        /// Gets a value indicating whether the device verifies that password length is equal to 4. 
        /// </summary>
        public bool HasPasswordLengthOfFour =>
                SupportedFeatureTypes.Contains(FeatureType.PasswordLengthOfFour);

        /// <summary>
        /// Gets a value indicating whether the device verifies that password length is equal to 6.
        /// </summary>
        public bool HasPasswordLengthOfSix =>
                SupportedFeatureTypes.Contains(FeatureType.PasswordLengthOfSix);

        /// <summary>
        /// Gets a value indicating whether the device supports long term recording.
        /// </summary>
        public bool IsLongTermRecordingSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.LongTermRecording); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports special motors.
        /// </summary>
        public bool IsSpecialMotorsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SpecialMotors); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports any maintenance data.
        /// </summary>
        public bool IsMaintenanceSupported
        {
            get
            {
                // Maintenance counts as supported when at least one of the six maintenance areas
                // is supported. Reset of values is not part of this check.
                return SupportedFeatureTypes.Contains(FeatureType.MaintananceLubricant)
                || SupportedFeatureTypes.Contains(FeatureType.MaintenanceContactor)
                || SupportedFeatureTypes.Contains(FeatureType.MaintenanceElectronics)
                || SupportedFeatureTypes.Contains(FeatureType.MaintenanceInterval)
                || SupportedFeatureTypes.Contains(FeatureType.MaintenanceMechanics)
                || SupportedFeatureTypes.Contains(FeatureType.MaintenanceORing);
            }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports maintenance contactor data
        /// </summary>
        public bool IsMaintenanceContactorSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceContactor); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports maintenance oring data
        /// </summary>
        public bool IsMaintenanceORingSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceORing); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports maintenance lubricant data
        /// </summary>
        public bool IsMaintenanceLubricantSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintananceLubricant); }
        }

        public bool IsMaintenanceMechanicsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceMechanics); }
        }

        public bool IsMaintenanceElectronicsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceElectronics); }
        }

        public bool IsMaintenanceIntervalSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceInterval); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports resetting maintenance values.
        /// </summary>
        public bool IsMaintenanceResetValuesSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.MaintenanceResetValues); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports simulation.
        /// </summary>
        public bool IsSimulationSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.Simulation); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports parameter subscription.
        /// </summary>
        public bool IsParameterSubscriptionSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ParameterSubscription); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports calmed torque process data for RC.
        /// </summary>
        public bool IsCalmedTorqueProcessDataForRCSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.CalmedTorqueProcessDataForRemoteControl); }
        }


        /// <summary>
        /// Gets a value indicating whether the device supports LED Color Adjustment
        /// </summary>
        public bool IsLedColorConfigurationSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.LedColorConfiguration); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports Enable funcion if unlock procedure is done
        /// </summary>
        public bool IsEnableFunctionSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.EnableFunction); }
        }

        /// <summary>
        /// Gets a value indicating whether the device verifies that unlock code validation is supported.
        /// </summary>
        public bool IsUnlockCodeValidationSupported =>
            SupportedFeatureTypes.Contains(FeatureType.UnlockCodeValidation);

        /// <summary>
        /// Gets a value indicating whether the device supports torque profile recording.
        /// </summary>
        public bool IsTorqueProfileRecordingSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.TorqueProfileRecording); }
        }

        public bool IsTorquePivotPointsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.TorquePivotPoints); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports the remote control loose control fix.
        /// </summary>
        public bool IsRemoteControlLooseControlFixSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.RemoteControlLooseControlFix); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports remote control.
        /// </summary>
        public bool IsRemoteControlSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.RemoteControl); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the endpositions to open and close using strokecount.
        /// </summary>
        public bool IsSetEndPositionsWithStrokeSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetEndpositionsWithStroke); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the endpositions to open and close using the renlanix tool.
        /// </summary>
        public bool IsSetEndPositionsViaToolSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetEndpositionsViaTool); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the endpositions given a relative strokecount to the current position.
        /// </summary>
        public bool IsSetEndpositionRelativeToCurrentPositionSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetEndPositionRelativeToCurrentPosition); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the endpositions given a relative strokecount to the current position with an extended parameter range.
        /// </summary>
        public bool IsSetEndpositionRelativeToCurrentPositionExtendedSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetEndPositionRelativeToCurrentPositionExtended); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports the nominal value for the number of rotations.
        /// </summary>
        public bool IsNumberOfRotationsNominalValueSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.NumberOfRotationsNominalValue); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the endposition for a counter clockwise actuator.
        /// </summary>
        public bool IsSetEndpositionActuatorCounterClockwiseSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetEndpositionActuatorCounterClockwise); }
        }

        public bool IsThermalErrorSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ThermalError); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports the new scaled torque data objects.
        /// </summary>
        public bool IsNewScaledTorqueDataObjectsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.NewScaledTorqueDataObjects); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports setting the MPV port.
        /// </summary>
        public bool IsSetMpvPortSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetMpvHomeport); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports the NAND health state.
        /// </summary>
        public bool IsNandHealthStateSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.NandHealthState); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports DriveCommandSelfHolding
        /// </summary>
        public bool IsDriveCommandSelfHoldingSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.DriveCommandSelfHolding); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports ManualPulseDriveMode
        /// </summary>
        public bool IsManualPulseDriveModeSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ManualPulseDriveMode); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports SlowDriveCommand
        /// </summary>
        public bool IsSlowDriveCommandSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SlowDriveCommand); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports IntermediatePositions
        /// </summary>
        public bool IsIntermediatePositionsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.IntermediatePositions); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports EventLogFile
        /// </summary>
        public bool IsEventLogFileSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.EventLogFile); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports characteristics.
        /// </summary>
        public bool IsCharacteristicsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.Characteristics); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports snapshots.
        /// </summary>
        public bool IsSnapshotFunctionSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SnapshotFunction); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports configuration file.
        /// </summary>
        public bool IsConfigurationFunctionSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ConfigurationFunction); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports LiveView (parameter and logging recordings).
        /// </summary>
        public bool IsLiveViewSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.LiveView); }
        }
        /// <summary>
        /// Gets a value indicating whether the device supports status interface.
        /// </summary>
        public bool IsStatusInterfaceSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.StatusInterface); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports to set date and time
        /// </summary>
        public bool IsSetDateAndTimeSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SetDateAndTime); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports restarting the device.
        /// </summary>
        public bool IsRestartDeviceSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.RestartDevice); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports tripping torque.
        /// </summary>
        public bool IsTrippingTorqueSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.TrippingTorque); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports executing a file system check.
        /// </summary>
        public bool IsSystemFileCheckSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.SystemFileCheck); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports device status.
        /// </summary>
        public bool IsDeviceStatusSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.DeviceStatus); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports validation of a valid answer on login with current user level.
        /// </summary>
        public bool IsValidAnswerOnLoginWithCurrentUserLevelSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ValidAnswerOnLoginWithCurrentUserLevel); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports device level loggin for operator user level.
        /// </summary>
        public bool IsDeviceLevelLoginSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.DeviceLevel); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports clicker snapshot transfer.
        /// </summary>
        public bool IsClickerSnapshotTransferSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ClickerSnapshotTransfer); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports clicker cofig file transfer.
        /// </summary>
        public bool IsClickerConfigFileTransferSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ClickerConfigFileTransfer); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports clicker firmware package transfer.
        /// </summary>
        public bool IsClickerFirmwarePackageTransferSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ClickerFirmwarePackageTransfer); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports auto loose control on device level as operator used.
        /// </summary>
        public bool IsAutoLooseControlOnDeviceLevelOperatorSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.AutoLooseControlOnDeviceLevelOperator); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports a process controller.
        /// </summary>
        public bool IsProcessControllerSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ProcessController); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports physical operation mode switch.
        /// </summary>
        public bool IsPhysicalOperationModeSwitchSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.HasPhysicalOperationModeSwitch); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports virtual operation mode switch.
        /// </summary>
        public bool IsVirtualOperationModeSwitchSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.HasVirtualOperationModeSwitch); }
        }


        /// <summary>
        /// Gets a value indicating whether the device supports data objects with high resolution of torque and velocity values.
        /// </summary>
        public bool IsProfoxHighResolutionTorqueDataObjectsSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ProfoxHighResolutionTorqueDataObjects); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports extended file system.
        /// </summary>
        public bool IsExtendedFileSystemSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ExtendedFileSystem); }
        }

        /// <summary>
        /// Gets a value indicating whether the device supports reset of operational and maintenance data
        /// </summary>
        public bool IsResetOfOperationalAndMaintenanceDataSupported
        {
            get { return SupportedFeatureTypes.Contains(FeatureType.ResetOfOperationalAndMaintenanceData); }
        }

        // Device Supports

        /// <summary>
        /// Gets a value indicating whether the device supports BluetoothConnection
        /// </summary>
        public bool IsBluetoothConnectionSupported { get { return SupportedConnectionTypes.Contains(Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType.Bluetooth); } }

        /// <summary>
        /// Gets a value indicating whether the device supports SerialConnection
        /// </summary>
        public bool IsSerialConnectionSupported { get { return SupportedConnectionTypes.Contains(Client.Modules.Utils.Common.Logic.DeviceConnection.ConnectionType.Serial); } }

        // --------------------------------------------------
        // Constructor
        protected RenlanixDeviceInfoService(EmbeddedVersion embeddedVersion, ProductType productType, ProductVariantAC2 productVariantAc2 = ProductVariantAC2.Standard) : base(productType, embeddedVersion)
        {
            // The feature set is fixed at construction from the embedded version, product type and
            // AC2 variant. Every Is...Supported property reads only this list, so a firmware
            // change needs a new instance.
            ActuatorFeatureServiceFactory actuatorFeatureServiceFactory = new ActuatorFeatureServiceFactory();

            ActuatorFeatureService actuatorFeatureService =
                actuatorFeatureServiceFactory.Create(embeddedVersion, productType, productVariantAc2);

            SupportedFeatureTypes = actuatorFeatureService.GetSupportedTypes();
        }

        // --------------------------------------------------
        // Public class methods
        public virtual bool IsFirmwareVersionValid(out Version requiredVersion)
        {
            requiredVersion = Version.Parse("1.0.0.0");
            return true;
        }

        /// <summary>
        /// The definition service is disposed only if it exists and has not been disposed already,
        /// so calling this again, or on an instance Create never filled, does nothing.
        /// </summary>
        public void Dispose()
        {
            // dispose the data definition service
            if (DefinitionService?.IsDisposed == false)
                DefinitionService?.Dispose();
        }

        // --------------------------------------------------
        // Protected class methods

        // Creates a list of supported data object types.
        protected override List<DataObjectType> CreateSupportedDataObjectTypes()
        {
            // Every data object type except Unknown is supported by default. Derived types can
            // narrow this by overriding.
            return new List<DataObjectType>(
                from DataObjectType x in Enum.GetValues(typeof(DataObjectType))
                where x != DataObjectType.Undefined
                select x
            );
        }

        // Creates a list of device port infos
        protected override List<DevicePortInfo> CreateDevicePortInfos()
        {
            // Digital ports come first and analog ports follow, so anything that reads this list
            // by position sees that order.
            var devicePortInfos = CreateDigitalPorts();
            devicePortInfos.AddRange(CreateAnalogPorts());

            return devicePortInfos;
        }

        // Creates a list of digital device port infos
        protected virtual List<DevicePortInfo> CreateDigitalPorts()
        {
            // The default layout is 10 digital inputs and 12 digital outputs. Numbers restart at 1
            // for the outputs, so a port is identified by its number together with its IO type and
            // port type, not by its number alone.
            return new List<DevicePortInfo>
            {
                new DevicePortInfo
                {
                    Number = 1,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_873_DigitalInput_1,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_878_DigitalInputInverted_1,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 2,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_932_DigitalInput_2,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_933_DigitalInputInverted_2,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 3,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_926_DigitalInput_3,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_927_DigitalInputInverted_3,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 4,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_920_DigitalInput_4,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_921_DigitalInputInverted_4,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 5,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_914_DigitalInput_5,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_915_DigitalInputInverted_5,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 6,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_908_DigitalInput_6,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_909_DigitalInputInverted_6,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 7,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_902_DigitalInput_7,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_903_DigitalInputInverted_7,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 8,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_896_DigitalInput_8,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_897_DigitalInputInverted_8,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 9,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_890_DigitalInput_9,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_891_DigitalInputInverted_9,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 10,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_884_DigitalInput_10,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_885_DigitalInputInverted_10,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 1,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1012_DigitalOutput_1,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1013_DigitalOutputInverted_1,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 2,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1102_DigitalOutput_2,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1103_DigitalOutputInverted_2,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 3,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1097_DigitalOutput_3,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1098_DigitalOutputInverted_3,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 4,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1092_DigitalOutput_4,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1093_DigitalOutputInverted_4,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 5,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1087_DigitalOutput_5,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1088_DigitalOutputInverted_5,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital

                },
                new DevicePortInfo
                {
                    Number = 6,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1082_DigitalOutput_6,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1083_DigitalOutputInverted_6,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 7,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1077_DigitalOutput_7,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1078_DigitalOutputInverted_7,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 8,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1072_DigitalOutput_8,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1073_DigitalOutputInverted_8,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 9,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1107_DigitalOutput_9,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1108_DigitalOutputInverted_9,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 10,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1122_DigitalOutput_10,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1123_DigitalOutputInverted_10,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 11,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1117_DigitalOutput_11,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1118_DigitalOutputInverted_11,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                },
                new DevicePortInfo
                {
                    Number = 12,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1112_DigitalOutput_12,
                    ValueParameterInvertedId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1113_DigitalOutputInverted_12,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Digital
                }
            };
        }

        // Create a list of analog device port infos
        protected virtual List<DevicePortInfo> CreateAnalogPorts()
        {
            // The default layout is 2 analog inputs and 2 analog outputs. As with digital ports,
            // numbers restart for the outputs. Analog ports have no inverted parameter, so that id
            // is left unset.
            return new List<DevicePortInfo>
            {
                // Aina has unscaled siganl and Aino has scaled signal value
                new DevicePortInfo
                {
                    // Inputs point at the unscaled value parameters, not the scaled ones.
                    Number = 1,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PortAiUnscaled1,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Analog
                },
                new DevicePortInfo
                {
                    Number = 2,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PortAiUnscaled2,
                    DeviceIoType =
                        DeviceIOType.In,
                    DevicePortType = DevicePortType.Analog
                },
                new DevicePortInfo
                {
                    Number = 1,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PortAoValue1,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Analog
                },
                new DevicePortInfo
                {
                    Number = 2,
                    ValueParameterId = Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PortAoValue2,
                    DeviceIoType =
                        DeviceIOType.Out,
                    DevicePortType = DevicePortType.Analog
                }
            };

        }

        /// <summary>
        /// Builds a device description from a saved dataset by loading a matching data definition,
        /// applying the dataset's values and then choosing the class through Create.
        /// </summary>
        public static async Task<RenlanixDeviceInfoService> CreateAlriniaDeviceFromDataset(FileDatasetRenlanix dataset, Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.User.IUserInfoManager userInfoManager = null, bool ignoreMwgParameter = false)
        {
            // get the embedded versin as string
            string firmwareVersion =
                        dataset.Parameter?.FirstOrDefault(x => x.Id == DataObjectHelper.GetIdentifier(Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums.ParameterId.PRM_1759_FirmwareVersion))?.Value ??
                        string.Empty;

            // create product variant number
            int? dataVersionNumber = dataset.DeviceVariantSpecified ? dataset.DeviceVariant : null;

            EmbeddedVersion embeddedVersion = new EmbeddedVersion(firmwareVersion, dataset.Version);
            dataVersionNumber = dataVersionNumber ?? embeddedVersion.VariantNumber;

            // The product type, variant number, dataset version and data definition checksum
            // together select which definition is loaded.
            ProductType productType = dataset.GetProductType();

            // create a device definition service and load the service element from the file folder. Devicetype will be identified.
            var dataDefinitionService = await DataDefinitionServiceRenlanix.CreateAndLoad(
                productType,
                dataVersionNumber,
                dataset.Version,
                dataset.DataDefPrzCrc,
                userInfoManager,
                new ResourceStreamProviderDataDefinition(
                    productType,
                    dataVersionNumber,
                        dataset.GetDeviceIdentType().GetGeneration()));

            // Defaults must be applied first so that values from the dataset overwrite them. Any
            // parameter missing from the dataset keeps its default.
            dataDefinitionService.SetDefaultValues();
            dataDefinitionService.SetValuesFromDataset(dataset, ignoreMwgParameter: ignoreMwgParameter);

            // The statistics count covers parameters plus process data, and a missing list counts
            // as zero. For example, 120 parameters and 30 process data entries give 150.
            int statParamCount = 0;
            if (dataset.Parameter != null)
                statParamCount = dataset.Parameter.Count;
            if (dataset.ProcData != null)
                statParamCount += dataset.ProcData.Count;

            // The event is sent after the values are applied, so it is also sent when Create later
            // returns null.
            AlriniaStatisticsLogger.SendEvent(new OpenActuatorConfigurationEvent(dataset.Version, statParamCount));

            return Create(dataDefinitionService);
        }

        /// <summary>
        /// Creates the device info service for a loaded data definition service.
        /// </summary>
        /// <param name="dataDefinitionService">The loaded data definition service of the device.</param>
        public static RenlanixDeviceInfoService Create(DataDefinitionServiceRenlanix dataDefinitionService, global::Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix.EmbeddedVersion embeddedVersion = null)
        {
            // Create is the only place that assigns DefinitionService, so every instance handed
            // out here shares the caller's definition service and later disposes it.
            if (dataDefinitionService == null) throw new ArgumentNullException(nameof(dataDefinitionService));

            // An unloaded service has no reliable product type, ident type or variant, and the
            // switch below depends on all three.
            if (!dataDefinitionService.IsLoaded)
                throw new ArgumentException(
                    "Load DataDefinitions first before creating RenlanixDeviceInfoService",
                    nameof(dataDefinitionService));

            // When no version is passed in, it is taken from the firmware version and the loaded
            // data version of the definition service itself.
            if (embeddedVersion == null)
                embeddedVersion = new EmbeddedVersion(dataDefinitionService.FirmwareVersion, dataDefinitionService.LoadedVersion);

            RenlanixDeviceInfoService deviceInfo = null;

            // The product type picks the family, and the ident type or variant inside it picks the
            // concrete class. Unknown variants within a known family fall back to that family's
            // default class instead of failing.
            switch (dataDefinitionService.ProductVariant.ProductType)
            {
                case ProductType.AC2:
                    // Within AC2, ACP and AMP devices are further split by their AC2 product
                    // variant. FQM and A2K share one class, and any other ident type is treated as
                    // a plain motor device.
                    switch (dataDefinitionService.DeviceIdentType)
                    {
                        case DeviceIdentType.AC2:
                        case DeviceIdentType.AC2_Facelift:
                            switch (dataDefinitionService.ProductVariantAC2)
                            {
                                case ProductVariantAC2.Standard:
                                    deviceInfo = new DeviceInfoServiceAC2(embeddedVersion, dataDefinitionService.DeviceIdentType, ProductVariantAC2.Standard);
                                    break;

                                case ProductVariantAC2.Hydraulic:
                                    deviceInfo = new DeviceInfoServiceAC2_Hydraulic(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;

                                case ProductVariantAC2.MPV:
                                    deviceInfo = new DeviceInfoServiceAC2_MPV(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;

                                case ProductVariantAC2.LPV:
                                    deviceInfo = new DeviceInfoServiceAC2_LPV(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;

                                case ProductVariantAC2.SARV:
                                    deviceInfo = new DeviceInfoServiceAC2_SARV(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;

                                case ProductVariantAC2.SARV_MPV:
                                    deviceInfo = new DeviceInfoServiceAC2_SARV_MPV(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;
                                case ProductVariantAC2.SARV_SRF:
                                    deviceInfo = new DeviceInfoServiceAC2_SARV_SRF(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;

                                case ProductVariantAC2.SRF:
                                    deviceInfo = new DeviceInfoServiceAC2_SRF(embeddedVersion, dataDefinitionService.DeviceIdentType);
                                    break;
                                // An AC2 variant not listed above, including All, is handled like
                                // Mot.
                                default:
                                    deviceInfo = new DeviceInfoServiceAC2(embeddedVersion, dataDefinitionService.DeviceIdentType, ProductVariantAC2.Standard);
                                    break;

                            }
                            break;

                        case DeviceIdentType.AC2_FQM:
                        case DeviceIdentType.AC2_Facelift_FQM:
                            deviceInfo = new DeviceInfoServiceAC2_FQM(embeddedVersion, dataDefinitionService.DeviceIdentType);
                            break;
                        default:
                            deviceInfo = new DeviceInfoServiceAC2(embeddedVersion, dataDefinitionService.DeviceIdentType, ProductVariantAC2.Standard);
                            break;
                    }

                    break;

                case ProductType.SGx:
                    deviceInfo = new DeviceInfoServiceSxy(embeddedVersion);
                    break;

                case ProductType.TIGRON:
                    // A Tigron without a variant value gets the default class.
                    if (dataDefinitionService.ProductVariant.Variant.HasValue)
                    {
                        var variant = (ProductVariantTigron)dataDefinitionService.ProductVariant.Variant.Value;
                        switch (variant)
                        {
                            // The None variant deliberately yields no device info, which makes
                            // Create return null.
                            case ProductVariantTigron.Undefined:
                                deviceInfo = null;
                                break;
                            case ProductVariantTigron.Standard:
                                deviceInfo = new DeviceInfoServiceTigron_Default(embeddedVersion);
                                break;
                            case ProductVariantTigron.Safety:
                                deviceInfo = new DeviceInfoServiceTigron_Safety(embeddedVersion);
                                break;
                            default:
                                deviceInfo = new DeviceInfoServiceTigron_Default(embeddedVersion);
                                break;
                        }
                    }
                    else
                    {
                        deviceInfo = new DeviceInfoServiceTigron_Default(embeddedVersion);
                    }
                    break;

                case ProductType.PROFOX:
                    if (dataDefinitionService.ProductVariant.Variant.HasValue)
                    {
                        var variant = (ProductVariantProfox)dataDefinitionService.ProductVariant.Variant.Value;
                        switch (variant)
                        {
                            // As with Tigron, the None variant yields no device info and Create
                            // returns null.
                            case ProductVariantProfox.Undefined:
                                deviceInfo = null;
                                break;
                            case ProductVariantProfox.Standard:
                                deviceInfo = new DeviceInfoServiceProfox(embeddedVersion);
                                break;
                            default:
                                deviceInfo = new DeviceInfoServiceProfox(embeddedVersion);
                                break;
                        }
                    }
                    else
                    {
                        deviceInfo = new DeviceInfoServiceProfox(embeddedVersion);
                    }
                    break;

                case ProductType.MEC3:
                    deviceInfo = new DeviceInfoServiceMEC3(embeddedVersion);
                    break;

                case ProductType.RSTX100:
                    deviceInfo = new DeviceInfoServiceRSTX100(embeddedVersion);
                    break;

                // Reserved product types are described with the AC2 motor class.
                case ProductType.Reserved:
                    deviceInfo = new DeviceInfoServiceAC2(embeddedVersion, dataDefinitionService.DeviceIdentType, ProductVariantAC2.Standard);
                    break;

                // Any product type without a case here is rejected instead of getting a guessed
                // description.
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // Callers must handle null, because the Tigron and Profox None variants produce no
            // device info.
            if (deviceInfo == null)
                return null;

            deviceInfo.DefinitionService = dataDefinitionService;
            return deviceInfo;
        }
    }
}
