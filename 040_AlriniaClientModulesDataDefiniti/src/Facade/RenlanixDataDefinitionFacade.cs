/*
 * Resolves a fixed set of Renlanix device parameters, process values and menu entries once, at
 * construction, and exposes each as a property, so the rest of the client can bind to them by name
 * instead of by identifier. The constructor rejects a null service first. It then pulls menu
 * folders and items from the service's menu repository by string id. It pulls data objects from
 * the service's data-object repository by identifiers taken from the ParameterId and ProcDataId
 * enums. Almost every property is get-only and so fixed for the facade's lifetime; the torque and
 * stroke properties have protected setters, and three end-position properties are abstract and
 * left to derived classes. GetObservableBool turns a boolean data object into an observable and
 * never returns null itself.
 */
using System;
using System.Reactive.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Facade;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Menu.MenuItems;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Facade
{
    /// <summary>
    /// Abstract, so it is only ever built as part of a derived facade. A derived class must
    /// implement the three AbsoluteValueEndposition properties and may replace the torque and
    /// stroke objects through their protected setters. ControlOrderNumber and ControlSerialNumber
    /// come from DataDefinitionFacade and are overridden here to return the Renlanix-typed
    /// parameters.
    /// </summary>
    public abstract class RenlanixDataDefinitionFacade : DataDefinitionFacade
    {
        /// <summary>
        /// Menu ids passed as strings to MenuRepositoryRenlanix.Get. The constructor casts each
        /// folder lookup to MenuItemFolder. A null result passes through the cast unchanged, but an
        /// entry of another type throws InvalidCastException and aborts construction.
        /// </summary>
        private const string MenuItemSettingsFolderId = "DIS_41";
        private const string MenuItemDeviceIdFolderId = "DIS_21";
        private const string MenuItemSpecialFunctionsFolderId = "DIS_222";
        private const string MenuItemConfigurationFolderId = "DIS_53";

        /// <summary>
        /// Menu ids for the ten digital-input entries. Their numeric parts do not rise with the
        /// channel number: DIN2 uses DIS_120 while DIN3 uses DIS_119. Each constant must therefore
        /// stay paired with its own property and cannot be computed from the channel index.
        /// </summary>
        private const string DIN1MenuItemId = "DIS_117";
        private const string DIN2MenuItemId = "DIS_120";
        private const string DIN3MenuItemId = "DIS_119";
        private const string DIN4MenuItemId = "DIS_118";
        private const string DIN5MenuItemId = "DIS_122";
        private const string DIN6MenuItemId = "DIS_121";
        /// <summary>
        /// DIN7 to DIN10 are looked up exactly like DIN1 to DIN6. Adding a channel needs a constant
        /// here, a MenuItemDataObject property and a cast lookup in the constructor, because
        /// nothing in the class loops over the channels.
        /// </summary>
        private const string DIN7MenuItemId = "DIS_383";
        private const string DIN8MenuItemId = "DIS_390";
        private const string DIN9MenuItemId = "DIS_391";
        private const string DIN10MenuItemId = "DIS_392";

        /// <summary>
        /// Menu ids for the twelve digital-output entries, cast to MenuItemDataObject in the
        /// constructor. For DOUT2 to DOUT6 the numeric parts fall as the channel number rises
        /// (DIS_115 down to DIS_111), so these ids also cannot be derived from the index.
        /// </summary>
        private const string DOUT1MenuItemId = "DIS_109";
        private const string DOUT2MenuItemId = "DIS_115";
        private const string DOUT3MenuItemId = "DIS_114";
        private const string DOUT4MenuItemId = "DIS_113";
        private const string DOUT5MenuItemId = "DIS_112";
        private const string DOUT6MenuItemId = "DIS_111";
        /// <summary>
        /// DOUT7 to DOUT12 follow the same pattern. Each needs its own constant, property and
        /// lookup line.
        /// </summary>
        private const string DOUT7MenuItemId = "DIS_397";
        private const string DOUT8MenuItemId = "DIS_398";
        private const string DOUT9MenuItemId = "DIS_399";
        private const string DOUT10MenuItemId = "DIS_400";
        private const string DOUT11MenuItemId = "DIS_401";
        private const string DOUT12MenuItemId = "DIS_402";

        /// <summary>
        /// Menu ids for the function entries of the two analog inputs and the two analog outputs.
        /// Unlike the digital channels, these channels have no matching inverted parameters in this
        /// class, only function parameters.
        /// </summary>
        private const string AIN1FunctionMenuItemId = "DIS_135";
        private const string AIN2FunctionMenuItemId = "DIS_138";
        private const string AOUT1FunctionMenuItemId = "DIS_131";
        private const string AOUT2FunctionMenuItemId = "DIS_132";

        /// <summary>
        /// Abstract scaled end-position value supplied by each derived facade. This class never
        /// assigns or reads the three abstract properties, so where they come from, and whether
        /// they can be null, depends entirely on the subclass.
        /// </summary>
        public abstract DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionOpenPrm { get; }

        public abstract DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionClosePrm { get; }
        /// <summary>
        /// Also abstract. It carries the Pzd suffix that this class otherwise gives only to objects
        /// fetched through ProcDataId, but which entry backs it is the derived class's choice.
        /// </summary>
        public abstract DataObjectRenlanix<DataObjectValueScaled> AbsoluteValueEndpositionCurrentPositionPzd { get; }

        /// <summary>
        /// The service passed to the constructor. It is never null, because the constructor throws
        /// before assigning it when the argument is null. Derived classes and callers can reach
        /// both repositories through it.
        /// </summary>
        public DataDefinitionServiceRenlanix DataDefinitionService { get; }

        /// <summary>
        /// Enum parameter backed by PRM_2418_DiagnosisSelection. The property name and the enum
        /// member differ, so trace its source by the enum member.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DiagnosticClassificationPrm { get; }

        /// <summary>
        /// Folder looked up with MenuItemSettingsFolderId. It is null when the service has no menu
        /// repository, because the lookup uses ?. and casting null keeps null.
        /// </summary>
        public MenuItemFolder SettingsFolder { get; }

        /// <summary>
        /// Enum process value from PZD_356_DeviceLevel. Every Pzd property the constructor assigns
        /// comes from a ProcDataId member, and every Prm property comes from a ParameterId member.
        /// Keep that split when adding members.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DeviceLevelPzd { get; }

        /// <summary>
        /// This is the only data object fetched through the non-generic GetRenlanix. It is typed as
        /// a plain DataObjectRenlanix with no value type.
        /// </summary>
        public DataObjectRenlanix DeviceIdentTypePrm { get; }

        /// <summary>
        /// Enum parameter backed by PRM_5066_FunctionPlanType. The enum member, not the property
        /// name, decides which device value it holds.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ProductVariantAC2Prm { get; }

        /// <summary>
        /// String-typed parameter from PRM_1759_FirmwareVersion, held as DataObjectValueString.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueString> FirmwareVersionPrm { get; }

        /// <summary>
        /// IsExVersionPrm and IsSILVersionPrm are enum-typed, not bool-typed, despite the Is
        /// prefix. GetObservableBool cannot take them, because it accepts only DataObjectValueBool
        /// objects.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IsExVersionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> IsSILVersionPrm { get; }

        /// <summary>
        /// ProductNamePrm reads PRM_1164_DeviceName and ProjectNamePrm reads PRM_1166_ProjectName.
        /// DeviceNamePrm reads PRM_1165_DeviceTag. So the property called DeviceName holds what the
        /// enum calls DeviceTag, and ProductName holds what the enum calls DeviceName.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueString> ProductNamePrm { get; }

        public DataObjectRenlanix<DataObjectValueString> ProjectNamePrm { get; }

        public DataObjectRenlanix<DataObjectValueString> DeviceNamePrm { get; }

        /// <summary>
        /// The base-class serial and order number members expose the typed Renlanix parameters
        /// below. Both members therefore return the same object as ControlOrderNumberRenlanixPrm
        /// and ControlSerialNumberRenlanixPrm.
        /// </summary>
        public override DataObject ControlOrderNumber => ControlOrderNumberRenlanixPrm;

        /// <summary>
        /// Both overrides read their backing property on each call. Before the constructor body
        /// assigns ControlOrderNumberRenlanixPrm and ControlSerialNumberRenlanixPrm, they return
        /// null, as any unassigned auto-property does.
        /// </summary>
        public override DataObject ControlSerialNumber => ControlSerialNumberRenlanixPrm;

        /// <summary>
        /// String parameters from PRM_1760_OrderNumber and PRM_1762_SerialNumber. They are
        /// get-only, so the two overrides above keep returning the same instance for the life of
        /// the facade.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueString> ControlOrderNumberRenlanixPrm { get; }

        public DataObjectRenlanix<DataObjectValueString> ControlSerialNumberRenlanixPrm { get; }

        /// <summary>
        /// The six tripping-torque objects have protected setters. A derived facade may swap in
        /// other data objects after the constructor has filled them from the ParameterId members.
        /// Any caller that already took a reference keeps the earlier instance.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueCloseMaxPrm { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueCloseMinPrm { get; protected set; }

        /// <summary>
        /// The open trio (value, min, max) and the close trio are fetched as six independent
        /// objects. Nothing in this class ties a limit to its min and max objects.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueClosePrm { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueOpenMaxPrm { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueOpenMinPrm { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> TrippingTorqueOpenPrm { get; protected set; }

        /// <summary>
        /// The seating modes are enum parameters: PRM_578_EndPositionCloseMode for close and
        /// PRM_9_EndPositionOpenMode for open. The reached flags below are bool process values, so
        /// only the flags can be fed to GetObservableBool.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> EndPositionCloseSeatingPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> EndPositionOpenSeatingPrm { get; }

        /// <summary>
        /// Reached flags from PZD_259_EndPositionCloseReached and PZD_258_EndPositionOpenReached.
        /// Both are DataObjectValueBool.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> EndPositionCloseReachedPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> EndPositionOpenReachedPzd { get; }

        /// <summary>
        /// Warning from PZD_78_Warning, error from PZD_79_Error and not-ready-remote from
        /// PZD_80_AlriniaNotReadyRemote. All three are bool process values and can be observed
        /// through GetObservableBool.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> AlriniaWarningPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> AlriniaErrorPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> NotReadyRemotePzd { get; }

        /// <summary>
        /// The four NAMUR status flags come from PZD_83 to PZD_86. Two property names differ from
        /// their enum members: NamurFunctionControlPzd uses PZD_84_NamurCheckFunction, and
        /// NamurMaintenanceRequirementPzd uses PZD_85_NamurMaintenance.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> NamurOutOfSpecPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> NamurFunctionControlPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> NamurMaintenanceRequirementPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> NamurFailurePzd { get; }

        /// <summary>
        /// Stepping flags from PZD_298, PZD_299, PZD_306 and PZD_307: open, close, and the two
        /// pause states. Each is a separate bool object, so a caller that needs the combined
        /// stepping state has to observe all four.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> SteppingOpenActivePzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> SteppingCloseActivePzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> SteppingPauseOpenActivePzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> SteppingPauseCloseActivePzd { get; }

        /// <summary>
        /// Parameter from PRM_2175_AllowedSwitchPositionsForServiceOperationMode. It sits beside
        /// the live switch position below, which is a process value and is fetched separately.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> AllowedServiceSwitchValuesPrm { get; }

        /// <summary>
        /// Live switch position from PZD_112_ControlSwitchPosition, typed as an enum rather than a
        /// bool.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> OperationModeSwitchPzd { get; }

        /// <summary>
        /// Bool process value from PZD_2056_ComparativeProfileRecordingActive.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> ComparativeProfileRecordingActivePzd { get; }

        /// <summary>
        /// PositionLimitedPzd comes from PZD_709_PositionCalmed and PositionPzd from
        /// PZD_2_Position. They are two distinct scaled objects, and this class derives neither
        /// from the other.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> PositionLimitedPzd { get; }

        public DataObjectRenlanix<DataObjectValueScaled> PositionPzd { get; }

        /// <summary>
        /// RunningOpenPzd and RunningClosePzd read PZD_660_LastDriveDirectionOpen and
        /// PZD_661_LastDriveDirectionClose. Their values are whatever those process values report;
        /// this class computes no running state of its own.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> RunningOpenPzd { get; }

        public DataObjectRenlanix<DataObjectValueBool> RunningClosePzd { get; }

        /// <summary>
        /// Bool from PZD_282_OperationModeService. It is a separate object from the enum
        /// CurrentOperationModePzd read from PZD_120_OperationMode, and this class does not keep
        /// the two in agreement.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueBool> IsOperationModeServicePzd { get; }

        public DataObjectRenlanix<DataObjectValueEnum> CurrentOperationModePzd { get; }

        /// <summary>
        /// SetEndPositionUnlockPrm reads PRM_4849 and SetEndPositionActivationPrm reads PRM_4850.
        /// Both are enum parameters.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> SetEndPositionUnlockPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> SetEndPositionActivationPrm { get; }

        /// <summary>
        /// Enum parameter from PRM_79_Rotation.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> ClosingRotationPrm { get; }

        /// <summary>
        /// IsMwgAvailablePrm reads PRM_606_MwgIsAvailable and MwgShouldBeAvailablePrm reads
        /// PRM_1752_MwgShouldBeAvailable. They are independent enum parameters; any comparison
        /// between them happens outside this class.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IsMwgAvailablePrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> MwgShouldBeAvailablePrm { get; }

        /// <summary>
        /// Enum parameter from PRM_12_SelfHoldingBehavior.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> SelfHoldingModePrm { get; }

        /// <summary>
        /// DeviceIdFolder, SpecialFunctionsFolder and ConfigurationFolder are resolved like
        /// SettingsFolder: ?. on the menu repository, then a MenuItemFolder cast. All four folders
        /// are null together when the menu repository is null.
        /// </summary>
        public MenuItemFolder DeviceIdFolder { get; }

        public MenuItemFolder SpecialFunctionsFolder { get; }

        public MenuItemFolder ConfigurationFolder { get; }

        /// <summary>
        /// Despite the Enabled suffix, both are DataObjectValueScaled. They are backed by
        /// PRM_4847_SetAdjustEndPositionClose and PRM_4852_SetAdjustEndPositionOpen. Treat them as
        /// scaled values, not as flags.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> SetEndPositionCloseEnabledPrm { get; }

        public DataObjectRenlanix<DataObjectValueScaled> SetEndPositionOpenEnabledPrm { get; }

        /// <summary>
        /// Scaled process value from PZD_1983_CurrentBluetoothRssi.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> BluetoothRssiPzd { get; }

        /// <summary>
        /// Four scaled torque readings with protected setters. The Limited pair reads PZD_1543 and
        /// PZD_1544, the Calmed members. The plain pair reads PZD_146 and PZD_3. A derived facade
        /// may replace any of the four after construction.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> CurrentTorqueOpenLimitedPzd { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> CurrentTorqueOpenPzd { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> CurrentTorqueCloseLimitedPzd { get; protected set; }

        public DataObjectRenlanix<DataObjectValueScaled> CurrentTorqueClosePzd { get; protected set; }

        /// <summary>
        /// Menu entries for the digital inputs, each cast to MenuItemDataObject from a DIS
        /// constant. They are null when the menu repository is null. The cast throws if an id
        /// resolves to an entry of another type.
        /// </summary>
        public MenuItemDataObject DIN1MenuItem { get; }

        public MenuItemDataObject DIN2MenuItem { get; }

        public MenuItemDataObject DIN3MenuItem { get; }

        public MenuItemDataObject DIN4MenuItem { get; }

        public MenuItemDataObject DIN5MenuItem { get; }

        public MenuItemDataObject DIN6MenuItem { get; }

        public MenuItemDataObject DIN7MenuItem { get; }

        public MenuItemDataObject DIN8MenuItem { get; }

        public MenuItemDataObject DIN9MenuItem { get; }

        public MenuItemDataObject DIN10MenuItem { get; }

        /// <summary>
        /// Menu entries for the twelve digital outputs. They are resolved the same way and follow
        /// the same null and cast rules as the inputs.
        /// </summary>
        public MenuItemDataObject DOUT1MenuItem { get; }

        public MenuItemDataObject DOUT2MenuItem { get; }

        public MenuItemDataObject DOUT3MenuItem { get; }

        public MenuItemDataObject DOUT4MenuItem { get; }

        public MenuItemDataObject DOUT5MenuItem { get; }

        public MenuItemDataObject DOUT6MenuItem { get; }

        public MenuItemDataObject DOUT7MenuItem { get; }

        public MenuItemDataObject DOUT8MenuItem { get; }

        public MenuItemDataObject DOUT9MenuItem { get; }

        public MenuItemDataObject DOUT10MenuItem { get; }

        public MenuItemDataObject DOUT11MenuItem { get; }

        public MenuItemDataObject DOUT12MenuItem { get; }


        /// <summary>
        /// Function parameters for the digital inputs, one enum per channel. They share a channel
        /// number with the DIN menu items, but the constructor fetches them independently, so this
        /// class does not link a menu item to its parameter.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DIN1FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN2FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN3FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN4FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN5FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN6FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN7FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN8FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN9FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN10FunctionPrm { get; }

        /// <summary>
        /// Function parameters for the twelve digital outputs, enum typed like the inputs.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DOUT1FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT2FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT3FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT4FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT5FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT6FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT7FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT8FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT9FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT10FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT11FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT12FunctionPrm { get; }


        /// <summary>
        /// Inversion settings per digital input. They are DataObjectValueEnum rather than bool, so
        /// GetObservableBool does not accept them.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DIN1InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN2InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN3InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN4InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN5InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN6InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN7InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN8InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN9InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DIN10InvertedPrm { get; }

        /// <summary>
        /// Inversion settings for the twelve digital outputs, also enum typed.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> DOUT1InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT2InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT3InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT4InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT5InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT6InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT7InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT8InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT9InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT10InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT11InvertedPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> DOUT12InvertedPrm { get; }


        /// <summary>
        /// Menu entries for the analog channel functions, resolved with the same ?. and cast
        /// pattern as the digital entries.
        /// </summary>
        public MenuItemDataObject AIN1FunctionMenuItem { get; }

        public MenuItemDataObject AIN2FunctionMenuItem { get; }

        public MenuItemDataObject AOUT1FunctionMenuItem { get; }

        public MenuItemDataObject AOUT2FunctionMenuItem { get; }

        /// <summary>
        /// Analog function parameters from PRM_1129, PRM_1137, PRM_1254 and PRM_1262, enum typed
        /// like the digital ones.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> AIN1FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> AIN2FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> AOUT1FunctionPrm { get; }

        public DataObjectRenlanix<DataObjectValueEnum> AOUT2FunctionPrm { get; }

        /// <summary>
        /// Enum parameter from PRM_2182_TorqueUnit. The torque properties are separate scaled
        /// objects, and this class applies no unit conversion to them.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> TorqueUnitPrm { get; }

        /// <summary>
        /// Enum process value from PZD_2048_BluetoothModuleType. It is fetched through ProcDataId
        /// like the bool flags, but it is typed as an enum.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> BluetoothModuleTypePzd { get; }

        /// <summary>
        /// Eight intermediate positions, each a State enum plus a Value scaled object. Position 1
        /// uses PRM_28 and PRM_20. For positions 2 to 8, the value member's number is two below the
        /// state member's, for example 466 and 468. Adding a position means adding both properties
        /// and both lookups.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition1StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition1ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition2StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition2ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition3StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition3ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition4StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition4ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition5StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition5ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition6StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition6ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition7StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition7ValuePrm { get; }
        public DataObjectRenlanix<DataObjectValueEnum> IntermediatePosition8StatePrm { get; }
        public DataObjectRenlanix<DataObjectValueScaled> IntermediatePosition8ValuePrm { get; }

        /// <summary>
        /// Scaled object with a protected setter that the constructor never assigns. It stays null
        /// until a derived facade sets it.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> MaxStrokePrm { get; protected set; }

        /// <summary>
        /// Level timeouts are scaled process values from PZD_1927 to PZD_1931, one per level named
        /// in the property.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> LevelTimeoutOperatorPzd { get; }

        public DataObjectRenlanix<DataObjectValueScaled> LevelTimeoutMaintenancePzd { get; }

        public DataObjectRenlanix<DataObjectValueScaled> LevelTimeoutSpecialistPzd { get; }

        public DataObjectRenlanix<DataObjectValueScaled> LevelTimeoutServicePzd { get; }

        public DataObjectRenlanix<DataObjectValueScaled> LevelTimeoutAlriniaPzd { get; }

        /// <summary>
        /// Scaled process value from PZD_2074_UnlockFunctionTimeLock. It is the last lookup in the
        /// constructor.
        /// </summary>
        public DataObjectRenlanix<DataObjectValueScaled> UnlockFunctionTimeLockPzd { get; }

        /// <summary>
        /// Protected, so it runs only while a derived facade is being built, and the derived
        /// constructor body runs after it returns. At that point every get-only property here holds
        /// its lookup result or null. Each identifier is requested once. The constructor neither
        /// reads nor subscribes to any value.
        /// </summary>
        protected RenlanixDataDefinitionFacade(DataDefinitionServiceRenlanix dataDefinitionService)
        {
            // The null check comes first, so a missing service fails with ArgumentNullException
            // naming the parameter before any repository is touched.
            DataDefinitionService = dataDefinitionService ?? throw new ArgumentNullException(nameof(dataDefinitionService));

            // The ?. turns a null MenuRepositoryRenlanix into null here, and the cast keeps that
            // null. If Get returns something that is not a MenuItemFolder, the cast throws
            // InvalidCastException.
            SettingsFolder = (MenuItemFolder)dataDefinitionService.MenuRepositoryRenlanix?.Get(MenuItemSettingsFolderId);

            // DataObjectRepositoryRenlanix is accessed without ?. unlike MenuRepositoryRenlanix. A
            // null data-object repository throws NullReferenceException on this first lookup,
            // while a null menu repository only leaves the menu properties null.
            DeviceLevelPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ProcDataId.PZD_356_DeviceLevel.GetIdentifier());
            DeviceIdentTypePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix(Renlanix.Enums.ParameterId.PRM_3633_DeviceIdentcode.GetIdentifier());
            ProductVariantAC2Prm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_5066_FunctionPlanType.GetIdentifier());
            FirmwareVersionPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1759_FirmwareVersion.GetIdentifier());
            IsExVersionPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_3156_ExVersion.GetIdentifier());
            IsSILVersionPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_4437_SILVersion.GetIdentifier());
            PositionLimitedPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_709_PositionCalmed.GetIdentifier());

            PositionPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_2_Position.GetIdentifier());
            RunningOpenPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_660_LastDriveDirectionOpen.GetIdentifier());
            RunningClosePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_661_LastDriveDirectionClose.GetIdentifier());
            IsOperationModeServicePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_282_OperationModeService.GetIdentifier());

            CurrentOperationModePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ProcDataId.PZD_120_OperationMode.GetIdentifier());

            // Activation is looked up before unlock here, the reverse of their declaration order.
            // Each lookup stands alone and uses no earlier result.
            SetEndPositionActivationPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_4850_SetEndPositionCommandViaServiceInterfaceActive.GetIdentifier());
            SetEndPositionUnlockPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_4849_SetEndPositionCommandViaServiceInterfaceUnlocked.GetIdentifier());
            ClosingRotationPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_79_Rotation.GetIdentifier());

            OperationModeSwitchPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ProcDataId.PZD_112_ControlSwitchPosition.GetIdentifier());
            ComparativeProfileRecordingActivePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_2056_ComparativeProfileRecordingActive.GetIdentifier());

            AllowedServiceSwitchValuesPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_2175_AllowedSwitchPositionsForServiceOperationMode.GetIdentifier());
            EndPositionOpenReachedPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_258_EndPositionOpenReached.GetIdentifier());
            EndPositionCloseReachedPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_259_EndPositionCloseReached.GetIdentifier());
            EndPositionOpenSeatingPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_9_EndPositionOpenMode.GetIdentifier());
            EndPositionCloseSeatingPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_578_EndPositionCloseMode.GetIdentifier());

            AlriniaWarningPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_78_Warning.GetIdentifier());

            AlriniaErrorPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_79_Error.GetIdentifier());

            NotReadyRemotePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_80_AlriniaNotReadyRemote.GetIdentifier());

            NamurOutOfSpecPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_83_NamurOutOfSpec.GetIdentifier());

            NamurFunctionControlPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_84_NamurCheckFunction.GetIdentifier());

            NamurMaintenanceRequirementPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_85_NamurMaintenance.GetIdentifier());

            NamurFailurePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_86_NamurFailure.GetIdentifier());

            // These assignments give the protected-set torque properties their first values. A
            // derived constructor that reassigns them runs after this block, so its objects are
            // the ones left in place.
            TrippingTorqueOpenPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2036_TrippingTorqueLimitNmOpen.GetIdentifier());
            TrippingTorqueOpenMinPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2178_TrippingTorqueOpenMin.GetIdentifier());
            TrippingTorqueOpenMaxPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2179_TrippingTorqueOpenMax.GetIdentifier());
            TrippingTorqueClosePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2041_TrippingTorqueLimitNmClose.GetIdentifier());
            TrippingTorqueCloseMinPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2180_TrippingTorqueCloseMin.GetIdentifier());
            TrippingTorqueCloseMaxPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_2181_TrippingTorqueCloseMax.GetIdentifier());

            DeviceIdFolder = (MenuItemFolder)dataDefinitionService.MenuRepositoryRenlanix?.Get(MenuItemDeviceIdFolderId);

            SpecialFunctionsFolder = (MenuItemFolder)dataDefinitionService.MenuRepositoryRenlanix?.Get(MenuItemSpecialFunctionsFolderId);

            ConfigurationFolder = (MenuItemFolder)dataDefinitionService.MenuRepositoryRenlanix?.Get(MenuItemConfigurationFolderId);

            SetEndPositionCloseEnabledPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_4847_SetAdjustEndPositionClose.GetIdentifier());

            SetEndPositionOpenEnabledPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_4852_SetAdjustEndPositionOpen.GetIdentifier());


            // Backing objects for the ControlSerialNumber and ControlOrderNumber overrides. Those
            // overrides return null if read before these two lines run.
            ControlSerialNumberRenlanixPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1762_SerialNumber.GetIdentifier());

            ControlOrderNumberRenlanixPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1760_OrderNumber.GetIdentifier());

            ProductNamePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1164_DeviceName.GetIdentifier());
            ProjectNamePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1166_ProjectName.GetIdentifier());
            DeviceNamePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueString>(Renlanix.Enums.ParameterId.PRM_1165_DeviceTag.GetIdentifier());

            BluetoothRssiPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1983_CurrentBluetoothRssi.GetIdentifier());

            CurrentTorqueOpenLimitedPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1543_TorqueNmOpenCalmed.GetIdentifier());
            CurrentTorqueOpenPzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_146_TorqueNmOpen.GetIdentifier());
            CurrentTorqueCloseLimitedPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1544_TorqueNmCloseCalmed.GetIdentifier());
            CurrentTorqueClosePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_3_TorqueNmClose.GetIdentifier());

            IsMwgAvailablePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_606_MwgIsAvailable.GetIdentifier());
            MwgShouldBeAvailablePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1752_MwgShouldBeAvailable.GetIdentifier());

            SelfHoldingModePrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_12_SelfHoldingBehavior.GetIdentifier());

            BluetoothModuleTypePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ProcDataId.PZD_2048_BluetoothModuleType.GetIdentifier());

            // Ten input and twelve output menu items follow, each with ?. on the repository and a
            // hard cast. A null repository leaves all of them null. A single entry of the wrong
            // type aborts the constructor with InvalidCastException.
            DIN1MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN1MenuItemId);
            DIN2MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN2MenuItemId);
            DIN3MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN3MenuItemId);
            DIN4MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN4MenuItemId);
            DIN5MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN5MenuItemId);
            DIN6MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN6MenuItemId);
            DIN7MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN7MenuItemId);
            DIN8MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN8MenuItemId);
            DIN9MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN9MenuItemId);
            DIN10MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DIN10MenuItemId);

            DOUT1MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT1MenuItemId);
            DOUT2MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT2MenuItemId);
            DOUT3MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT3MenuItemId);
            DOUT4MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT4MenuItemId);
            DOUT5MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT5MenuItemId);
            DOUT6MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT6MenuItemId);
            DOUT7MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT7MenuItemId);
            DOUT8MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT8MenuItemId);
            DOUT9MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT9MenuItemId);
            DOUT10MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT10MenuItemId);
            DOUT11MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT11MenuItemId);
            DOUT12MenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(DOUT12MenuItemId);

            // Analog menu items use the same pattern, so the same null and cast rules apply.
            AIN1FunctionMenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(AIN1FunctionMenuItemId);
            AIN2FunctionMenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(AIN2FunctionMenuItemId);
            AOUT1FunctionMenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(AOUT1FunctionMenuItemId);
            AOUT2FunctionMenuItem = (MenuItemDataObject)dataDefinitionService.MenuRepositoryRenlanix?.Get(AOUT2FunctionMenuItemId);


            // Digital input functions. From DIN2 onward the enum numbers drop by six (932, 926,
            // down to 884), while DIN1 uses 873. Each channel's member has to be named explicitly.
            DIN1FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_873_DigitalInput_1.GetIdentifier());
            DIN2FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_932_DigitalInput_2.GetIdentifier());
            DIN3FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_926_DigitalInput_3.GetIdentifier());
            DIN4FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_920_DigitalInput_4.GetIdentifier());
            DIN5FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_914_DigitalInput_5.GetIdentifier());
            DIN6FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_908_DigitalInput_6.GetIdentifier());
            DIN7FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_902_DigitalInput_7.GetIdentifier());
            DIN8FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_896_DigitalInput_8.GetIdentifier());
            DIN9FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_890_DigitalInput_9.GetIdentifier());
            DIN10FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_884_DigitalInput_10.GetIdentifier());

            // Output function members follow no single step: DOUT8 uses 1072 while DOUT9 uses 1107
            // and DOUT10 uses 1122. Keep each line's enum member as it stands.
            DOUT1FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1012_DigitalOutput_1.GetIdentifier());
            DOUT2FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1102_DigitalOutput_2.GetIdentifier());
            DOUT3FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1097_DigitalOutput_3.GetIdentifier());
            DOUT4FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1092_DigitalOutput_4.GetIdentifier());
            DOUT5FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1087_DigitalOutput_5.GetIdentifier());
            DOUT6FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1082_DigitalOutput_6.GetIdentifier());
            DOUT7FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1077_DigitalOutput_7.GetIdentifier());
            DOUT8FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1072_DigitalOutput_8.GetIdentifier());
            DOUT9FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1107_DigitalOutput_9.GetIdentifier());
            DOUT10FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1122_DigitalOutput_10.GetIdentifier());
            DOUT11FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1117_DigitalOutput_11.GetIdentifier());
            DOUT12FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1112_DigitalOutput_12.GetIdentifier());

            // For DIN2 to DIN10, each inverted member's number is one above the function member's
            // (932 and 933, 884 and 885). DIN1 pairs 873 with 878. When adding a channel, copy the
            // exact member name rather than adding one.
            DIN1InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_878_DigitalInputInverted_1.GetIdentifier());
            DIN2InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_933_DigitalInputInverted_2.GetIdentifier());
            DIN3InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_927_DigitalInputInverted_3.GetIdentifier());
            DIN4InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_921_DigitalInputInverted_4.GetIdentifier());
            DIN5InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_915_DigitalInputInverted_5.GetIdentifier());
            DIN6InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_909_DigitalInputInverted_6.GetIdentifier());
            DIN7InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_903_DigitalInputInverted_7.GetIdentifier());
            DIN8InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_897_DigitalInputInverted_8.GetIdentifier());
            DIN9InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_891_DigitalInputInverted_9.GetIdentifier());
            DIN10InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_885_DigitalInputInverted_10.GetIdentifier());

            // For all twelve outputs, the inverted member's number is one above the function
            // member's, from 1012 and 1013 through 1112 and 1113.
            DOUT1InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1013_DigitalOutputInverted_1.GetIdentifier());
            DOUT2InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1103_DigitalOutputInverted_2.GetIdentifier());
            DOUT3InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1098_DigitalOutputInverted_3.GetIdentifier());
            DOUT4InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1093_DigitalOutputInverted_4.GetIdentifier());
            DOUT5InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1088_DigitalOutputInverted_5.GetIdentifier());
            DOUT6InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1083_DigitalOutputInverted_6.GetIdentifier());
            DOUT7InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1078_DigitalOutputInverted_7.GetIdentifier());
            DOUT8InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1073_DigitalOutputInverted_8.GetIdentifier());
            DOUT9InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1108_DigitalOutputInverted_9.GetIdentifier());
            DOUT10InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1123_DigitalOutputInverted_10.GetIdentifier());
            DOUT11InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1118_DigitalOutputInverted_11.GetIdentifier());
            DOUT12InvertedPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1113_DigitalOutputInverted_12.GetIdentifier());

            // Analog channel function parameters, enum typed like the digital ones.
            AIN1FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1129_AnalogInput_1.GetIdentifier());
            AIN2FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1137_AnalogInput_2.GetIdentifier());
            AOUT1FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1254_AnalogOutput_1.GetIdentifier());
            AOUT2FunctionPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_1262_AnalogOutput_2.GetIdentifier());

            TorqueUnitPrm = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_2182_TorqueUnit.GetIdentifier());

            // DiagnosticClassificationPrm is fetched here, after the torque unit, although it is
            // declared near the top of the class. Declaration order and lookup order are
            // unrelated.
            DiagnosticClassificationPrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_2418_DiagnosisSelection.GetIdentifier());
            SteppingOpenActivePzd = dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_298_SteppingOpenActive.GetIdentifier());
            SteppingCloseActivePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_299_SteppingCloseActive.GetIdentifier());
            SteppingPauseOpenActivePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_306_SteppingPauseOpenActive.GetIdentifier());
            SteppingPauseCloseActivePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueBool>(Renlanix.Enums.ProcDataId.PZD_307_SteppingPauseCloseActive.GetIdentifier());

            // Each State lookup comes just before its Value lookup, so a position's pair stays
            // together when lines are moved.
            IntermediatePosition1StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_28_IntermediatePosition1State.GetIdentifier());
            IntermediatePosition1ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_20_IntermediatePosition1.GetIdentifier());
            IntermediatePosition2StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_468_IntermediatePosition2State.GetIdentifier());
            IntermediatePosition2ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_466_IntermediatePosition2.GetIdentifier());
            IntermediatePosition3StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_472_IntermediatePosition3State.GetIdentifier());
            IntermediatePosition3ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_470_IntermediatePosition3.GetIdentifier());
            IntermediatePosition4StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_476_IntermediatePosition4State.GetIdentifier());
            IntermediatePosition4ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_474_IntermediatePosition4.GetIdentifier());
            IntermediatePosition5StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_480_IntermediatePosition5State.GetIdentifier());
            IntermediatePosition5ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_478_IntermediatePosition5.GetIdentifier());
            IntermediatePosition6StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_484_IntermediatePosition6State.GetIdentifier());
            IntermediatePosition6ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_482_IntermediatePosition6.GetIdentifier());
            IntermediatePosition7StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_488_IntermediatePosition7State.GetIdentifier());
            IntermediatePosition7ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_486_IntermediatePosition7.GetIdentifier());
            IntermediatePosition8StatePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>(Renlanix.Enums.ParameterId.PRM_492_IntermediatePosition8State.GetIdentifier());
            IntermediatePosition8ValuePrm =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ParameterId.PRM_490_IntermediatePosition8.GetIdentifier());
            // Level timeouts for the five levels, fetched as scaled process values.
            LevelTimeoutOperatorPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1927_LevelTimeoutOperator.GetIdentifier());
            LevelTimeoutMaintenancePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1928_LevelTimeoutMaintenance.GetIdentifier());
            LevelTimeoutSpecialistPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1929_LevelTimeoutSpecialist.GetIdentifier());
            LevelTimeoutServicePzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1930_LevelTimeoutService.GetIdentifier());
            LevelTimeoutAlriniaPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_1931_LevelTimeoutAlrinia.GetIdentifier());
            UnlockFunctionTimeLockPzd =
                dataDefinitionService.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>(Renlanix.Enums.ProcDataId.PZD_2074_UnlockFunctionTimeLock.GetIdentifier());
        }

        /// <summary>
        /// Follows dataObject.Value.ValueBaseObs and calls GetSubject with the string
        /// "GetObservableBool". If dataObject, Value or ValueBaseObs is null, or GetSubject returns
        /// null, the ?? falls back to Observable.Return&lt;bool?&gt;(null). That fallback emits one
        /// null to each subscriber and then completes. Callers always get an observable and must
        /// handle null as a possible element, separate from false.
        /// </summary>
        public IObservable<bool?> GetObservableBool(DataObjectRenlanix<DataObjectValueBool> dataObject)
        {
            // Example: passing null, or an object whose ValueBaseObs is null, yields a sequence of
            // exactly one null followed by completion. It yields neither an empty sequence nor one
            // that never ends.
            return dataObject?.Value?.ValueBaseObs?.GetSubject(nameof(GetObservableBool)) ?? Observable.Return<bool?>(null);
        }
    }
}
