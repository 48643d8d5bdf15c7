/*
 * Builds the fixed process-data layout that the Imatic view model exposes. The constructor keeps
 * the actuator view model and hooks the class's own PropertyChanged event to its handler. It then
 * assembles one ordered list of input representations and one of output representations, and
 * publishes each through InputBytes and OutputBytes. Each entry is either a group of eight bit
 * entries or a scalar value entry, and each takes its caption and labels as localization keys
 * resolved through the shared LocalizationServiceProcessData.Instance. The lists carry no explicit
 * offsets, so the order of entries is the only positional information held here.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
    public partial class ProcessDataViewModelImatic : INotifyPropertyChanged
    {
        #region CONSTRUCTORS
        /// <summary>
        /// Takes the owning actuator view model and fills both layouts in one pass. The argument is
        /// not checked, so a null value is simply stored in the field. After this constructor
        /// returns, InputBytes holds 28 entries and OutputBytes holds 11, counted from the list
        /// initializers below. Every caption, bit label and value label is a localization key, not
        /// display text.
        /// </summary>
        public ProcessDataViewModelImatic(ActuatorViewModel actuatorViewModel)
        {
            // The constructor stores the actuator view model in the field and does not read it
            // again. It only keeps it for the class's other members, so the order of this line
            // relative to the list building makes no difference to the layouts.
            _actuatorViewModel = actuatorViewModel;
            // The class subscribes to its own change notifications before InputBytes and
            // OutputBytes are assigned further down. If those assignments raise PropertyChanged,
            // the handler is already attached and sees them. Moving this subscription after the
            // assignments would let such notifications pass unhandled.
            PropertyChanged += OnPropertyChanged;


            // The input layout is built in a local list first, so that the property is assigned
            // only once with the complete list. Each EightBitsRepresentation gets a caption key,
            // the shared localization service and exactly eight BitRepresentationBase entries.
            // HiddenBitRepresentation entries fill unused slots, so every named bit keeps its list
            // index within its group. Counting the eight entries of each group here confirms this
            // holds throughout both lists.
            var inputBytes = new List<IByteRepresentation>()
            {
                //Input byte0
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_OperationModes",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_OperationModeOFF",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationModeLOCAL",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationModeREMOTE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationModeNOTREMOTE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationModeLEARN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // The group is marked read-only in addition to each of its bits. Its five
                    // named mode entries occupy indices 0 to 4, and three hidden entries pad the
                    // list to eight. Dropping one of the hidden entries would leave only seven
                    // items, so the group would no longer match the eight-slot pattern that every
                    // other group here follows.
                    IsReadOnly = true
                },
                //Input byte1
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_OperatingIndications",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_ActuatorRunning",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ActuatorRunningToOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ActuatorRunningToCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SteppingOperationActive",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_PositionInSteppingZone",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SteppingOperationPaused",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SetpointPositionReached",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation()
                    })
                {
                    // This group uses seven named running and stepping entries at indices 0 to 6.
                    // A single hidden entry sits at index 7 to complete the eight. Adding a new
                    // named indication would mean replacing that trailing hidden entry, not
                    // appending, or the group would grow to nine items.
                    IsReadOnly = true
                },
                //Input byte2
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_PositionIndications",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_LimitPositionOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_LimitPositionCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_LimitPositionReached",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_FinalPositionIndicationOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_FinalPositionIndicationCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationOPENAccSwitchOff",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationCLOSEAccSwitchOff",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation()
                    })
                {
                    // The position indications use the same shape as the group before them: seven
                    // named entries at indices 0 to 6 and one trailing hidden entry at index 7.
                    // The open and close variants come in pairs in a fixed order, so swapping two
                    // lines changes which label lands at which index.
                    IsReadOnly = true
                },
                //Input byte3
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_TorqueIndications1",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_TrippingTorqueExceededOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TrippingTorqueExceededCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTrippingTorqueOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTrippingTorqueCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTrippingTorque",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TorqueFaultOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TorqueFaultCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TorqueFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // All eight slots of this torque group are named, so it needs no hidden
                    // padding. Removing any entry here shifts every later label down by one index.
                    // For example, deleting the first tripping-torque entry would put the close
                    // variant at index 0, where the open variant was.
                    IsReadOnly = true
                },
                //Input byte4
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_TorqueIndications2",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_TorqueWarningExceededOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TorqueWarningExceededCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_TorqueWarningExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTorqueWarningOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTorqueWarningCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IndicationTorqueWarning",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // The torque-warning group names six entries at indices 0 to 5, and two hidden
                    // entries fill indices 6 and 7. The three open, close and combined entries
                    // repeat twice in the same order, so the two triples line up at indices 0–2
                    // and 3–5.
                    IsReadOnly = true
                },
                //Input byte5
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ActuatorStatus",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_EmergShutdown",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_FailSafeActive",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_EmergencyStop",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_InternalPositionerDisabled",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_InterlockLOCAL",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_InterlockREMOTE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_HandwheelOperation",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // Unlike most groups, this one begins with a hidden entry, so the first named
                    // label sits at index 1 rather than 0. Removing that leading hidden entry
                    // would shift all seven named labels down one place. EmergShutdown would then
                    // move to index 0 and HandwheelOperation to index 6.
                    IsReadOnly = true
                },
                //Input byte6
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ActuatorOperationStatus",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_ActuatorInLOCALOperation",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ActuatorInLOCALOperationOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ActuatorInLOCALOperationCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ActuatorOperationFromREMOTE",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Four named local and remote operation entries fill indices 0 to 3. Four
                    // hidden entries pad indices 4 to 7. The next entries in the list are scalar
                    // values, not bit groups: a HighLowByteRepresentation and a
                    // SingleByteRepresentation, each taking a caption key, a value label key and a
                    // unit string.
                    IsReadOnly = true
                },
                //Input byte7
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_IntermediatePositions",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition3",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition4",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition5",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition6",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition7",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition8",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // The eight intermediate-position entries fill every slot in order 1 to 8, so
                    // indices 0 to 7 map to positions 1 to 8. The same eight keys appear again in
                    // the output list. The two scalar entries that follow pass their integer
                    // arguments as literals, and both use "%" as their unit string.
                    IsReadOnly = true
                },
                //Input byte8
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_PositionValue",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_ActualPosition",
                    2,
                    2,
                    "%")
                {
                    IsReadOnly = true
                },
                //Input byte9
                new SingleByteRepresentation(
                    "T_ImExp_ProcData_TorqueValue",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_ActualTorque",
                    "%")
                {
                    IsReadOnly = true
                },
                //Input byte10
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ActuatorFaults",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_StartupMonitoring",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DirectionMonitoring",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationTimeExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationTimeOPENExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_OperationTimeCLOSEExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ThermalOverloadOfMotor",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // The fault group names six monitoring and overload entries at indices 0 to 5
                    // and pads indices 6 and 7 with hidden entries. The read-only flag on the
                    // group is set through the object initializer after the constructor call, so
                    // it applies to the group object itself, separate from the flag on each bit.
                    IsReadOnly = true
                },
                //Input byte11
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_CommonFaults",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_CollectiveFailure1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_CollectiveFailure2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_CommandRejected",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_RTCClockFailure",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_RTCTimeInvalid",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_RTCBatteryLow",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation()
                    })
                {
                    // A hidden entry sits in the middle of this group at index 3. It keeps the
                    // three clock-related labels at indices 4, 5 and 6 instead of 3, 4 and 5.
                    // Another hidden entry closes the group at index 7, which keeps the count at
                    // eight.
                    IsReadOnly = true
                },
                //Input byte12
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ElectronicFaults1",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_ConfigurationInvalid",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DeviceKeyInvalid",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DiscrepancyFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MismatchedPowerControlUnit",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_ParameterFaultGearTorqueInput",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ParameterFaultValveTorqueOPEN",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ParameterFaultValveTorqueCLOSE",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // The padding here is at index 4, between the power-control entry and the
                    // three parameter-fault entries. The three parameter entries therefore occupy
                    // indices 5, 6 and 7. Moving the hidden line would shift which parameter label
                    // each of those slots carries.
                    IsReadOnly = true
                },
                //Input byte13
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ElectronicFaults2",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_HardwareFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_HardwareInterfaceFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SystemTestFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SensorFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SensorTotalRangeOverflow",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SensorRangeFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SensorPositionCalibrationFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SensorTorqueCalibrationFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // Every slot of this group is named: two hardware entries, the system test,
                    // and five sensor entries at indices 3 to 7. With no hidden entries, any
                    // insertion would push SensorTorqueCalibrationFault out to a ninth item.
                    IsReadOnly = true
                },
                //Input byte14
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ElectronicFaults3",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_ElectronicTemperatureTooHigh",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_BatteryModuleFailure",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_NVMemoryFailure",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Only three named entries are used, at indices 0 to 2. The remaining five
                    // slots, indices 3 to 7, are hidden, keeping the group at eight entries like
                    // the others.
                    IsReadOnly = true
                },
                //Input byte15
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_ElectronicFaults4",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_MainsPhaseFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MainsPhase1Fault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MainsPhase2Fault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MainsPhase3Fault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MainsPhaseSequenceCorrection",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_24VDCInternalFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_24VDCExternalFault",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // The mains-phase entries fill indices 0 to 4 and a hidden entry holds index
                    // 5. This places the two 24 V DC entries at indices 6 and 7. The internal
                    // entry comes before the external one, and that order decides which label each
                    // index carries.
                    IsReadOnly = true
                },
                //Input byte16
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_MaintenanceIndications",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_MaintenanceRequired",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_LimitValveStrokeExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_LimitAccumOperationCycles",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_LimitCyclesPerHourExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DynamicMaintenanceIndication",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_MechanicalAgeingIndication",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ThermalAgeingIndication",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DutyCycleExceeded",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // All eight maintenance indications are named, at indices 0 to 7. The entry
                    // that follows is a SingleByteRepresentation built without an object
                    // initializer. The group after that is the next list item regardless of the
                    // byte number in its line comment, because those comments are never read by
                    // the code.
                    IsReadOnly = true
                },
                //Input byte17
                new SingleByteRepresentation(
                    "T_ImExp_ProcData_DynamicMaintenance",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_MaintenanceConsumption",
                    "%"),
                //Input byte20
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_OutOfSpecification",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_WarningMainsQuality",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_WarningTemperature",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_WarningHumidity",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_WarningDewPoint",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_WarningVibration",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_WarningDutyCycleValue",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Six named warnings fill indices 0 to 5 and two hidden entries pad indices 6
                    // and 7. This group sits directly after the maintenance scalar entry in the
                    // list, so its list position is one past that entry.
                    IsReadOnly = true
                },
                //Input byte21
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_FieldbusCommunication",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_CommunicationOnChannel1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_CommunicationOnChannel2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DataExchangeOnChannel1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DataExchangeOnChannel2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_Channel1Active",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_Channel2Active",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ClearOfChannel1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_ClearOfChannel2",LocalizationServiceProcessData.Instance){ IsReadOnly = true }
                    })
                {
                    // The fieldbus group names all eight slots in pairs for channel 1 and channel
                    // 2, with channel 1 always first. The two scalar entries that follow are
                    // HighLowByteRepresentation values with unit "mA", and each passes the same
                    // two integer literals as the position entry earlier in the list.
                    IsReadOnly = true
                },
                //Input byte22
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_AnalogIn1",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_AnalogInput1",
                    2,
                    2,
                    "mA")
                {
                    IsReadOnly = true
                },
                //Input byte24
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_AnalogOut2",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_AnalogOutput2",
                    2,
                    2,
                    "mA")
                {
                    IsReadOnly = true
                },
                //Input byte26
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_DigitalInputs",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Every one of the eight entries in this group is hidden, so the group adds no
                    // labelled bits. It still occupies a list position, which keeps each later
                    // entry at its current index. It shares its caption key with the next group,
                    // so only the list position tells the two groups apart.
                    IsReadOnly = true
                },
                //Input byte27
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_DigitalInputs",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_DigInput1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigInput2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigInput3",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigInput4",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigInput5",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigInput6",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // This second group with the DigitalInputs caption names six inputs at indices
                    // 0 to 5 and pads indices 6 and 7. Because both groups use the same caption
                    // key, a search by caption key would match both, and the list order is the
                    // only thing that separates them.
                    IsReadOnly = true
                },
                //Input byte28
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_Diagnosis",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_ActualPositionValueValid",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_AnalogInput1ValueValid",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_NoSetpointSignal",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_StatusFieldbusChannel1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_StatusFieldbusChannel2",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_SignalLossInterfaceAnaIn1",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation()
                    })
                {
                    // The diagnosis group has two hidden entries, at index 2 and at index 7. The
                    // first gap keeps NoSetpointSignal at index 3 and the following fieldbus and
                    // signal-loss entries at indices 4 to 6.
                    IsReadOnly = true
                },
                //Input byte29
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_PartialValveStrokeTest",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_PVSTActive",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_PVSTAbortIndication",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_PVSTWarning",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_Backflush",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // The four partial-stroke entries occupy indices 0 to 3 and four hidden
                    // entries fill indices 4 to 7. The entries that follow are one more bit group
                    // and then a final HighLowByteRepresentation, which reuses an earlier caption
                    // key with a different value label key.
                    IsReadOnly = true
                },
                //Input byte30
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_AdditionalDigitalOutputs",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput9",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput10",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput11",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput12",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput13",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput14",LocalizationServiceProcessData.Instance){ IsReadOnly = true },
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Six additional digital-output entries, numbered 9 to 14, occupy indices 0 to
                    // 5 and are padded by two hidden entries. After this group, the last input
                    // entry reuses the AnalogOut2 caption key from the earlier analog entry. It is
                    // told apart from that entry only by its value label key and its list
                    // position.
                    IsReadOnly = true
                },
                //Input byte32
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_AnalogOut2",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_AnalogOutput3",
                    2,
                    2,
                    "mA")
            };
            // The input layout is published only once the whole initializer has run, so the
            // property never holds a partly built list. It receives the same list object that was
            // built in the local variable.
            InputBytes = inputBytes;


            // The output layout is built the same way as the input layout, into a local list of
            // IByteRepresentation. It holds 11 entries: four bit groups, two position values, one
            // bit group, one analog value and three more bit groups. Every output bit and group
            // entry is marked read-only here as well, using the same pattern as the input side.
            var outputBytes = new List<IByteRepresentation>()
            {
                //Output byte0
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_Commands",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_CommandOPEN",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_CommandCLOSE",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_CommandSTOP",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_CommandAUTO",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_SteppingMode",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_EmergencyShutdown",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_EmergencyStop",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                    })
                {
                    // The command group names six entries at indices 0 to 5, leaves index 6
                    // hidden, and puts EmergencyStop at index 7. The trailing comma after the last
                    // element is allowed in a C# collection initializer and adds no entry, so the
                    // group still holds exactly eight items.
                    IsReadOnly = true
                },
                //Output byte1
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_Interlocks",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_InterlockLocalControlStation",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_InterlockLOCALTowardsCLOSE",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_InterlockLOCALTowardsOPEN",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_InterlockREMOTE",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_InterlockREMOTETowardsOPEN",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_InterlockREMOTETowardsCLOSE",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // Six interlock entries fill indices 0 to 5 and two hidden entries fill
                    // indices 6 and 7. The REMOTE pair lists OPEN before CLOSE, while the LOCAL
                    // pair lists CLOSE before OPEN. That order decides which label each index
                    // gets, so reordering lines to make the two pairs match would change the
                    // mapping.
                    IsReadOnly = true
                },
                //Output byte2
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_AdditionalCommands",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_FaultAcknowledge",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_ChangeFieldbusChannel",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_ForceLOCAL",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_ForceLOCALSTOP",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_ForceLOCALCLOSE",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_ForceLOCALOPEN",LocalizationServiceProcessData.Instance){IsReadOnly = true}
                    })
                {
                    // Two hidden entries at indices 2 and 3 separate the acknowledge and channel
                    // entries from the four force entries. The force entries are thereby held at
                    // indices 4 to 7, in the order LOCAL, STOP, CLOSE, OPEN.
                    IsReadOnly = true
                },
                //Output byte3
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_IntermediatePositions",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition1",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition2",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition3",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition4",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition5",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition6",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition7",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_IntermediatePosition8",LocalizationServiceProcessData.Instance){IsReadOnly = true}
                    })
                {
                    // The output intermediate positions reuse the same eight keys as the input
                    // group, at the same indices 0 to 7. The next two entries are consecutive
                    // HighLowByteRepresentation values that share the PositionValue caption key
                    // and differ in their value label key. Both pass the integer literals 2 and 1,
                    // unlike the 2 and 2 used by the input position entry.
                    IsReadOnly = true
                },
                //Output byte4
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_PositionValue",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_SetpointPosition",
                    2,
                    1,
                    "%")
                {
                    IsReadOnly = true
                },
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_PositionValue",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_ActualPosition",
                    2,
                    1,
                    "%")
                {
                    IsReadOnly = true
                },
                //Output byte6
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_DigitalOutputs",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput1",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput2",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput3",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput4",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput5",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DigitalOutput6",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // The digital-output group names outputs 1 to 6 at indices 0 to 5 and pads
                    // indices 6 and 7. The analog entry that follows passes the same literals and
                    // the same "mA" unit as the input analog entries.
                    IsReadOnly = true
                },
                //Output byte8
                new HighLowByteRepresentation(
                    "T_ImExp_ProcData_AnalogOut1",
                    LocalizationServiceProcessData.Instance,
                    "T_ImExp_ProcData_AnalogOutput1DCS",
                    2,
                    2,
                    "mA")
                {
                    IsReadOnly = true
                },
                //Output byte10
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_FieldbusState",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_Channel1ActiveChannel",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel2ActiveChannel",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel1DataEx",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel2DataEx",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel1FailState",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel2FailState",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel1BusActivity",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Channel2BusActivity",LocalizationServiceProcessData.Instance){IsReadOnly = true}
                    })
                {
                    // All eight fieldbus-state slots are named, alternating channel 1 and channel
                    // 2 for each of the four states. The next group reuses the FieldbusState
                    // caption key, so the two groups share a caption and are kept apart only by
                    // their position in the list.
                    IsReadOnly = true
                },
                //Output byte11
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_FieldbusState",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_Redundancy",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_FailSafe",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_Simulate",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_DataExFieldbus",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new BitRepresentation("T_ImExp_ProcData_Squawk",LocalizationServiceProcessData.Instance){IsReadOnly = true}
                    })
                {
                    // Four named entries fill indices 0 to 3 and three hidden entries hold indices
                    // 4 to 6. This keeps Squawk at index 7; removing any hidden entry would move
                    // it down and leave the group with fewer than eight items.
                    IsReadOnly = true
                },
                //Output byte12
                new EightBitsRepresentation(
                    "T_ImExp_ProcData_FOState",
                    LocalizationServiceProcessData.Instance,
                    new List<BitRepresentationBase>()
                    {
                        new BitRepresentation("T_ImExp_ProcData_FiberOpticError",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_FiberOpticBudgetChannel1",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_FiberOpticErrorChannel1",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_FiberOpticBudgetChannel2",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new BitRepresentation("T_ImExp_ProcData_FiberOpticErrorChannel2",LocalizationServiceProcessData.Instance){IsReadOnly = true},
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation(),
                        new HiddenBitRepresentation()
                    })
                {
                    // This is the last entry of the output list. It names five fiber-optic entries
                    // at indices 0 to 4 and pads indices 5 to 7, with the error and budget entries
                    // for channel 1 placed before those for channel 2.
                    IsReadOnly = true
                }
            };
            // The output layout is assigned last, after the input layout. Once this line runs,
            // both layout properties hold their finished lists and the constructor has no further
            // steps.
            OutputBytes = outputBytes;
        }

        #endregion
    }
}
