/*
 * Holds the view-model state for a process-data display made of bytes. It keeps two lists of byte
 * representations, one for input and one for output, and two flags that bound views can observe
 * through INotifyPropertyChanged. It also keeps a readonly actuator view model and two IDisposable
 * slots named for the input and output byte subscriptions; a subscription can only be ended later
 * if its handle is kept. DisplayBitsReversed is writable from outside and notifies on every
 * assignment, while SubscriptionActive can only change inside the class and notifies only when its
 * value really changes. The rest of the class is a block of public string constants with English
 * label texts for process-data groups and their entries.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reactive.Linq;
 using Alrinia.Client.Modules.Actuators.Common.Logic.Connector;
 using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic;
 using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base;
using Alrinia.Client.Modules.Actuators.FX.View.Devices.Base.ProcessData;
using Alrinia.Client.Modules.Logger;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using ReactiveUI.Fody.Helpers;

namespace Alrinia.Client.Modules.Actuators.FX.View.Devices.Imatic.ProcessData
{
    public partial class ProcessDataViewModelImatic: INotifyPropertyChanged
    {
        /// <summary>
        /// Get-only, so the list reference can be assigned only during construction. Its items can
        /// still be added, removed or replaced through that reference, and List&lt;T&gt; raises no
        /// change events of its own, so a bound view learns of such edits only if something else
        /// notifies it.
        /// </summary>
        public List<IByteRepresentation> InputBytes { get; }
        /// <summary>
        /// Same rule as InputBytes: the reference is fixed and the contents are mutable. Input and
        /// output are separate lists, so an index into one says nothing about the other.
        /// </summary>
        public List<IByteRepresentation> OutputBytes { get; }
        /// <summary>
        /// readonly, so it is set only in a constructor or field initializer and this reference
        /// stays the same for the lifetime of this view model; the object it points to may still
        /// change its own state.
        /// </summary>
        private readonly ActuatorViewModel _actuatorViewModel;

        #region Subscriptions
        /// <summary>
        /// Holds the handle returned by a Subscribe call. In Rx, disposing that handle is how a
        /// subscription is stopped, so overwriting or dropping this reference without disposing it
        /// leaves the old subscription running. The field is null until assigned.
        /// </summary>
        private IDisposable _inputByteSubscription;
        /// <summary>
        /// Kept in its own field, apart from the input handle, so the two subscriptions can be
        /// ended independently of each other.
        /// </summary>
        private IDisposable _outputByteSubscription;
        #endregion

        /// <summary>
        /// Backing field for DisplayBitsReversed. It defaults to false, so bits appear in normal
        /// order until the setter is first used.
        /// </summary>
        private bool _displayBitsReversed;

        /// <summary>
        /// Raises PropertyChanged itself (this class is no ReactiveObject, so [Reactive] cannot be
        /// woven into it), which updates bound views. It tells the view to show the bits of each
        /// byte in reverse order; the byte data itself is not changed by this flag.
        /// </summary>
        public bool DisplayBitsReversed
        {
            get => _displayBitsReversed;
            set
            {
                _displayBitsReversed = value;
                // Called on every assignment with no equality check, so assigning the value it
                // already holds still notifies listeners. SubscriptionActive below guards against
                // that case.
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Backing field, false at construction. It is written only through the private setter
        /// below, which keeps the rule that a notification means a real change.
        /// </summary>
        private bool _subscriptionActive;
        /// <summary>
        /// Public to read, private to write: outside code can see whether the subscriptions count
        /// as active but cannot toggle the flag itself.
        /// </summary>
        public bool SubscriptionActive { 
            get => _subscriptionActive;
            private set
            {
                // Equality guard. For example, setting true while the flag is already true returns
                // here with no event, while going from false to true stores the value and raises
                // exactly one notification.
                if (_subscriptionActive == value)
                {
                    return;
                }
                _subscriptionActive = value;
                // The property name is passed explicitly via nameof, so a rename of the property
                // is checked by the compiler and the notification stays in step with it.
                OnPropertyChanged(nameof(SubscriptionActive));
            } 
        }
        
        #region Texts
        /// <summary>
        /// These are compile-time constants: any assembly that uses one copies the literal into its
        /// own build, so changing a text here only reaches it after it is rebuilt. Most texts
        /// follow a pattern of a plural group title and then its entries, as with this title and
        /// the five modes after it.
        /// </summary>
        public const string T_ImExp_ProcData_OperationModes = "Operation modes"; 
        public const string T_ImExp_ProcData_OperationModeOFF = "Operation mode OFF"; 
        public const string T_ImExp_ProcData_OperationModeLOCAL = "Operation mode LOCAL"; 
        public const string T_ImExp_ProcData_OperationModeREMOTE = "Operation mode REMOTE"; 
        public const string T_ImExp_ProcData_OperationModeNOTREMOTE = "Operation mode NOT REMOTE"; 
        public const string T_ImExp_ProcData_OperationModeLEARN = "Operation mode LEARN";
        public const string T_ImExp_ProcData_OperatingIndications = "Operating indications";
        /// <summary>
        /// A general entry followed by one per direction. The same general, OPEN and CLOSE pattern
        /// recurs in several later groups, though not always in that order.
        /// </summary>
        public const string T_ImExp_ProcData_ActuatorRunning = "Actuator running"; 
        public const string T_ImExp_ProcData_ActuatorRunningToOPEN = "Actuator running to OPEN";
        public const string T_ImExp_ProcData_ActuatorRunningToCLOSE = "Actuator running to CLOSE"; 
        public const string T_ImExp_ProcData_SteppingOperationActive = "Stepping operation active";
        public const string T_ImExp_ProcData_PositionInSteppingZone = "Position in stepping zone"; 
        public const string T_ImExp_ProcData_SteppingOperationPaused = "Stepping operation paused"; 
        public const string T_ImExp_ProcData_SetpointPositionReached = "Setpoint position reached";
        /// <summary>
        /// This group mixes limit-position, final-position and switch-off texts. Each is its own
        /// constant even where the wording overlaps, such as "Limit position OPEN" and "Final
        /// position indication OPEN", so they never compare equal.
        /// </summary>
        public const string T_ImExp_ProcData_PositionIndications = "Position indications"; 
        public const string T_ImExp_ProcData_LimitPositionOPEN = "Limit position OPEN";
        public const string T_ImExp_ProcData_LimitPositionCLOSE = "Limit position CLOSE"; 
        public const string T_ImExp_ProcData_LimitPositionReached = "Limit position reached";
        public const string T_ImExp_ProcData_FinalPositionIndicationOPEN = "Final position indication OPEN";
        public const string T_ImExp_ProcData_FinalPositionIndicationCLOSE = "Final position indication CLOSE"; 
        public const string T_ImExp_ProcData_IndicationOPENAccSwitchOff = "Indication OPEN acc. switch-off";
        public const string T_ImExp_ProcData_IndicationCLOSEAccSwitchOff = "Indication CLOSE acc. switch-off";
        /// <summary>
        /// Torque texts are split across two titles that differ only by a trailing digit, this one
        /// and "Torque indications 2"; the digit is part of the literal.
        /// </summary>
        public const string T_ImExp_ProcData_TorqueIndications1 = "Torque indications 1"; 
        public const string T_ImExp_ProcData_TrippingTorqueExceededOPEN = "Tripping torque exceeded OPEN";
        public const string T_ImExp_ProcData_TrippingTorqueExceededCLOSE = "Tripping torque exceeded CLOSE"; 
        public const string T_ImExp_ProcData_IndicationTrippingTorqueOPEN = "Indication tripping torque OPEN";
        public const string T_ImExp_ProcData_IndicationTrippingTorqueCLOSE = "Indication tripping torque CLOSE";
        /// <summary>
        /// Here the direction-free text comes after its OPEN and CLOSE variants, whereas under
        /// "Actuator running" it comes first. The order of constant declarations has no effect on
        /// the compiled values.
        /// </summary>
        public const string T_ImExp_ProcData_IndicationTrippingTorque = "Indication tripping torque"; 
        public const string T_ImExp_ProcData_TorqueFaultOPEN = "Torque fault OPEN";
        public const string T_ImExp_ProcData_TorqueFaultCLOSE = "Torque fault CLOSE"; 
        public const string T_ImExp_ProcData_TorqueFault = "Torque fault";
        public const string T_ImExp_ProcData_TorqueIndications2 = "Torque indications 2";
        public const string T_ImExp_ProcData_TorqueWarningExceededOPEN = "Torque warning exceeded OPEN";
        public const string T_ImExp_ProcData_TorqueWarningExceededCLOSE = "Torque warning exceeded CLOSE"; 
        public const string T_ImExp_ProcData_TorqueWarningExceeded = "Torque warning exceeded"; 
        public const string T_ImExp_ProcData_IndicationTorqueWarningOPEN = "Indication torque warning OPEN"; 
        public const string T_ImExp_ProcData_IndicationTorqueWarningCLOSE = "Indication torque warning CLOSE"; 
        public const string T_ImExp_ProcData_IndicationTorqueWarning = "Indication torque warning"; 
        public const string T_ImExp_ProcData_ActuatorStatus = "Actuator status"; 
        /// <summary>
        /// The abbreviated "Emerg. shutdown" here and "Emergency Shutdown" under Commands are two
        /// distinct constants with different literals, so a string comparison between them is
        /// false.
        /// </summary>
        public const string T_ImExp_ProcData_EmergShutdown = "Emerg. shutdown"; 
        public const string T_ImExp_ProcData_FailSafeActive = "Fail safe active";
        public const string T_ImExp_ProcData_EmergencyStop = "Emergency stop"; 
        public const string T_ImExp_ProcData_InternalPositionerDisabled = "Internal positioner disabled";
        public const string T_ImExp_ProcData_InterlockLOCAL = "Interlock LOCAL"; 
        public const string T_ImExp_ProcData_InterlockREMOTE = "Interlock REMOTE"; 
        public const string T_ImExp_ProcData_HandwheelOperation = "Handwheel operation"; 
        /// <summary>
        /// Title for the LOCAL and REMOTE operation entries that follow. "Actuator in LOCAL
        /// operation" is the general item, with OPEN and CLOSE variants after it.
        /// </summary>
        public const string T_ImExp_ProcData_ActuatorOperationStatus = "Actuator operation status";
        public const string T_ImExp_ProcData_ActuatorInLOCALOperation = "Actuator in LOCAL operation"; 
        public const string T_ImExp_ProcData_ActuatorInLOCALOperationOPEN = "Actuator in LOCAL operation OPEN"; 
        public const string T_ImExp_ProcData_ActuatorInLOCALOperationCLOSE = "Actuator in LOCAL operation CLOSE";
        public const string T_ImExp_ProcData_ActuatorOperationFromREMOTE = "Actuator operation from REMOTE"; 
        /// <summary>
        /// A title followed by eight separate constants whose text runs from "Intermediate position
        /// 1" to "Intermediate position 8".
        /// </summary>
        public const string T_ImExp_ProcData_IntermediatePositions = "Intermediate positions";
        public const string T_ImExp_ProcData_IntermediatePosition1 = "Intermediate position 1"; 
        public const string T_ImExp_ProcData_IntermediatePosition2 = "Intermediate position 2"; 
        public const string T_ImExp_ProcData_IntermediatePosition3 = "Intermediate position 3"; 
        public const string T_ImExp_ProcData_IntermediatePosition4 = "Intermediate position 4"; 
        public const string T_ImExp_ProcData_IntermediatePosition5 = "Intermediate position 5"; 
        public const string T_ImExp_ProcData_IntermediatePosition6 = "Intermediate position 6"; 
        public const string T_ImExp_ProcData_IntermediatePosition7 = "Intermediate position 7"; 
        public const string T_ImExp_ProcData_IntermediatePosition8 = "Intermediate position 8"; 
        /// <summary>
        /// "Position value" and "Torque value" each act as a title with a single entry, "Actual
        /// position" and "Actual torque" respectively.
        /// </summary>
        public const string T_ImExp_ProcData_PositionValue = "Position value"; 
        public const string T_ImExp_ProcData_ActualPosition = "Actual position";
        public const string T_ImExp_ProcData_TorqueValue = "Torque value"; 
        public const string T_ImExp_ProcData_ActualTorque = "Actual torque";
        /// <summary>
        /// The operation-time entries follow the same general, OPEN and CLOSE pattern as the
        /// running and torque texts above.
        /// </summary>
        public const string T_ImExp_ProcData_ActuatorFaults = "Actuator faults"; 
        public const string T_ImExp_ProcData_StartupMonitoring = "Startup monitoring"; 
        public const string T_ImExp_ProcData_DirectionMonitoring = "Direction monitoring";
        public const string T_ImExp_ProcData_OperationTimeExceeded = "Operation time exceeded"; 
        public const string T_ImExp_ProcData_OperationTimeOPENExceeded = "Operation time OPEN exceeded";
        public const string T_ImExp_ProcData_OperationTimeCLOSEExceeded = "Operation time CLOSE exceeded"; 
        public const string T_ImExp_ProcData_ThermalOverloadOfMotor = "Thermal overload of motor"; 
        /// <summary>
        /// "Collective failure 1" and "Collective failure 2" are separate constants differing only
        /// in the digit, like the numbered titles elsewhere in this block.
        /// </summary>
        public const string T_ImExp_ProcData_CommonFaults = "Common faults"; 
        public const string T_ImExp_ProcData_CollectiveFailure1 = "Collective failure 1";
        public const string T_ImExp_ProcData_CollectiveFailure2 = "Collective failure 2"; 
        public const string T_ImExp_ProcData_CommandRejected = "Command rejected"; 
        public const string T_ImExp_ProcData_RTCClockFailure = "RTC clock failure"; 
        public const string T_ImExp_ProcData_RTCTimeInvalid = "RTC time invalid"; 
        public const string T_ImExp_ProcData_RTCBatteryLow = "RTC battery low";
        /// <summary>
        /// Electronic faults are split into four titles numbered 1 to 4, each followed by its own
        /// entries; the number appears in both the constant name and the text.
        /// </summary>
        public const string T_ImExp_ProcData_ElectronicFaults1 = "Electronic faults 1"; 
        public const string T_ImExp_ProcData_ConfigurationInvalid = "Configuration invalid";
        public const string T_ImExp_ProcData_DeviceKeyInvalid = "Device key invalid"; 
        public const string T_ImExp_ProcData_DiscrepancyFault = "Discrepancy fault"; 
        public const string T_ImExp_ProcData_MismatchedPowerControlUnit = "Mismatched power control unit";
        public const string T_ImExp_ProcData_ParameterFaultGearTorqueInput = "Parameter fault gear torque input"; 
        public const string T_ImExp_ProcData_ParameterFaultValveTorqueOPEN = "Parameter fault valve torque OPEN";
        public const string T_ImExp_ProcData_ParameterFaultValveTorqueCLOSE = "Parameter fault valve torque CLOSE";
        public const string T_ImExp_ProcData_ElectronicFaults2 = "Electronic faults 2"; 
        public const string T_ImExp_ProcData_HardwareFault = "Hardware fault";
        public const string T_ImExp_ProcData_HardwareInterfaceFault = "Hardware interface fault"; 
        public const string T_ImExp_ProcData_SystemTestFault = "System test fault"; 
        public const string T_ImExp_ProcData_SensorFault = "Sensor fault"; 
        public const string T_ImExp_ProcData_SensorTotalRangeOverflow = "Sensor total range overflow"; 
        public const string T_ImExp_ProcData_SensorRangeFault = "Sensor range fault"; 
        public const string T_ImExp_ProcData_SensorPositionCalibrationFault = "Sensor position calibration fault";
        public const string T_ImExp_ProcData_SensorTorqueCalibrationFault = "Sensor torque calibration fault";
        public const string T_ImExp_ProcData_ElectronicFaults3 = "Electronic faults 3"; 
        public const string T_ImExp_ProcData_ElectronicTemperatureTooHigh = "Electronic temperature too high";
        public const string T_ImExp_ProcData_BatteryModuleFailure = "Battery module failure"; 
        public const string T_ImExp_ProcData_NVMemoryFailure = "NV memory failure"; 
        public const string T_ImExp_ProcData_ElectronicFaults4 = "Electronic faults 4"; 
        /// <summary>
        /// The general mains phase text comes first, then one text per phase numbered 1 to 3 and
        /// one for the sequence.
        /// </summary>
        public const string T_ImExp_ProcData_MainsPhaseFault = "Mains phase fault"; 
        public const string T_ImExp_ProcData_MainsPhase1Fault = "Mains phase 1 fault"; 
        public const string T_ImExp_ProcData_MainsPhase2Fault = "Mains phase 2 fault"; 
        public const string T_ImExp_ProcData_MainsPhase3Fault = "Mains phase 3 fault"; 
        public const string T_ImExp_ProcData_MainsPhaseSequenceCorrection = "Mains phase sequence correction";
        /// <summary>
        /// The part of these names after the prefix starts with the digits "24". C# accepts that
        /// because the identifier as a whole starts with a letter, and the literal keeps the spaced
        /// form "24V DC".
        /// </summary>
        public const string T_ImExp_ProcData_24VDCInternalFault = "24V DC internal fault"; 
        public const string T_ImExp_ProcData_24VDCExternalFault = "24V DC external fault"; 
        /// <summary>
        /// A long group whose entries mix limits, ageing indications and warnings. Abbreviations
        /// such as "accum." are part of the literal text, exactly as written.
        /// </summary>
        public const string T_ImExp_ProcData_MaintenanceIndications = "Maintenance indications"; 
        public const string T_ImExp_ProcData_MaintenanceRequired = "Maintenance required";
        public const string T_ImExp_ProcData_LimitValveStrokeExceeded = "Limit valve stroke exceeded";
        public const string T_ImExp_ProcData_LimitAccumOperationCycles = "Limit accum. operation cycles";
        public const string T_ImExp_ProcData_LimitCyclesPerHourExceeded = "Limit cycles per hour exceeded";
        public const string T_ImExp_ProcData_DynamicMaintenanceIndication = "Dynamic maintenance indication";
        public const string T_ImExp_ProcData_MechanicalAgeingIndication = "Mechanical ageing indication";
        public const string T_ImExp_ProcData_ThermalAgeingIndication = "Thermal ageing indication";
        public const string T_ImExp_ProcData_DutyCycleExceeded = "Duty cycle exceeded";
        public const string T_ImExp_ProcData_DynamicMaintenance = "Dynamic maintenance";
        public const string T_ImExp_ProcData_MaintenanceConsumption = "Maintenance consumption";
        public const string T_ImExp_ProcData_OutOfSpecification = "Out of specification";
        public const string T_ImExp_ProcData_WarningMainsQuality = "Warning mains quality";
        public const string T_ImExp_ProcData_WarningTemperature = "Warning temperature";
        public const string T_ImExp_ProcData_WarningHumidity = "Warning humidity";
        public const string T_ImExp_ProcData_WarningDewPoint = "Warning dew point";
        public const string T_ImExp_ProcData_WarningVibration = "Warning vibration";
        public const string T_ImExp_ProcData_WarningDutyCycleValue = "Warning duty cycle value";
        /// <summary>
        /// Fieldbus texts come in channel 1 and channel 2 pairs. They differ from the similar pairs
        /// under "Fieldbus state", for example "Channel 1 active" here versus "Channel 1 active
        /// channel" there.
        /// </summary>
        public const string T_ImExp_ProcData_FieldbusCommunication = "Fieldbus communication"; 
        public const string T_ImExp_ProcData_CommunicationOnChannel1 = "Communication on channel 1";
        public const string T_ImExp_ProcData_CommunicationOnChannel2 = "Communication on channel 2";
        public const string T_ImExp_ProcData_DataExchangeOnChannel1 = "Data exchange on channel 1";
        public const string T_ImExp_ProcData_DataExchangeOnChannel2 = "Data exchange on channel 2";
        public const string T_ImExp_ProcData_Channel1Active = "Channel 1 active";
        public const string T_ImExp_ProcData_Channel2Active = "Channel 2 active";
        public const string T_ImExp_ProcData_ClearOfChannel1 = "Clear of channel 1";
        public const string T_ImExp_ProcData_ClearOfChannel2 = "Clear of channel 2";
        /// <summary>
        /// A short form and a long form are stored as two constants: "AnalogIn1" with "Analog input
        /// 1", and "AnalogOut2" with "Analog output 2". The later "AnalogOut 1" has a space before
        /// the digit and these have none, so the formats do not match.
        /// </summary>
        public const string T_ImExp_ProcData_AnalogIn1 = "AnalogIn1"; 
        public const string T_ImExp_ProcData_AnalogInput1 = "Analog input 1"; 
        public const string T_ImExp_ProcData_AnalogOut2 = "AnalogOut2"; 
        public const string T_ImExp_ProcData_AnalogOutput2 = "Analog output 2"; 
        /// <summary>
        /// Entries use the abbreviated "Dig. Input" with a capital I, while the title uses the full
        /// lower-case "Digital inputs".
        /// </summary>
        public const string T_ImExp_ProcData_DigitalInputs = "Digital inputs"; 
        public const string T_ImExp_ProcData_DigInput1 = "Dig. Input 1"; 
        public const string T_ImExp_ProcData_DigInput2 = "Dig. Input 2"; 
        public const string T_ImExp_ProcData_DigInput3 = "Dig. Input 3"; 
        public const string T_ImExp_ProcData_DigInput4 = "Dig. Input 4"; 
        public const string T_ImExp_ProcData_DigInput5 = "Dig. Input 5"; 
        public const string T_ImExp_ProcData_DigInput6 = "Dig. Input 6"; 
        /// <summary>
        /// The diagnosis entries cover value validity, the setpoint signal and the status of each
        /// fieldbus channel. "AnaIn1" inside the last entry is literal text.
        /// </summary>
        public const string T_ImExp_ProcData_Diagnosis = "Diagnosis"; 
        public const string T_ImExp_ProcData_ActualPositionValueValid = "Actual position value valid";
        public const string T_ImExp_ProcData_AnalogInput1ValueValid = "Analog input 1 value valid";
        public const string T_ImExp_ProcData_NoSetpointSignal = "No setpoint signal";
        public const string T_ImExp_ProcData_StatusFieldbusChannel1 = "Status Fieldbus Channel 1";
        public const string T_ImExp_ProcData_StatusFieldbusChannel2 = "Status Fieldbus Channel 2";
        public const string T_ImExp_ProcData_SignalLossInterfaceAnaIn1 = "Signal loss Interface AnaIn1";
        /// <summary>
        /// The acronym title in the entries below is literal text. The title spells out the full
        /// name and the three entries use the short form.
        /// </summary>
        public const string T_ImExp_ProcData_PartialValveStrokeTest = "Partial valve stroke test";
        public const string T_ImExp_ProcData_PVSTActive = "PVST active";
        public const string T_ImExp_ProcData_PVSTAbortIndication = "PVST abort indication";
        public const string T_ImExp_ProcData_PVSTWarning = "PVST warning";
        public const string T_ImExp_ProcData_Backflush = "Backflush";
        /// <summary>
        /// Entries here are numbered 9 to 14, while the group under "Digital Outputs" further down
        /// numbers 1 to 6, so the numbered output texts are split across two groups.
        /// </summary>
        public const string T_ImExp_ProcData_AdditionalDigitalOutputs = "Additional digital outputs";
        public const string T_ImExp_ProcData_DigitalOutput9 = "Digital output 9";
        public const string T_ImExp_ProcData_DigitalOutput10 = "Digital output 10";
        public const string T_ImExp_ProcData_DigitalOutput11 = "Digital output 11";
        public const string T_ImExp_ProcData_DigitalOutput12 = "Digital output 12";
        public const string T_ImExp_ProcData_DigitalOutput13 = "Digital output 13";
        public const string T_ImExp_ProcData_DigitalOutput14 = "Digital output 14";
        public const string T_ImExp_ProcData_AnalogOutput3 = "Analog output 3";
        /// <summary>
        /// The commands title is followed by the four direction and mode commands, then the
        /// stepping mode and the full-spelled emergency shutdown text.
        /// </summary>
        public const string T_ImExp_ProcData_Commands = "Commands"; 
        public const string T_ImExp_ProcData_CommandOPEN = "Command OPEN"; 
        public const string T_ImExp_ProcData_CommandCLOSE = "Command CLOSE"; 
        public const string T_ImExp_ProcData_CommandSTOP = "Command STOP"; 
        public const string T_ImExp_ProcData_CommandAUTO = "Command AUTO";
        public const string T_ImExp_ProcData_SteppingMode = "Stepping mode";
        public const string T_ImExp_ProcData_EmergencyShutdown = "Emergency Shutdown";
        /// <summary>
        /// The two LOCAL interlocks list CLOSE before OPEN, while the two REMOTE interlocks list
        /// OPEN before CLOSE. The declaration order is the only difference, and each literal is
        /// spelled out in full.
        /// </summary>
        public const string T_ImExp_ProcData_Interlocks = "Interlocks"; 
        public const string T_ImExp_ProcData_InterlockLocalControlStation = "Interlock local control station"; 
        public const string T_ImExp_ProcData_InterlockLOCALTowardsCLOSE = "Interlock LOCAL towards CLOSE"; 
        public const string T_ImExp_ProcData_InterlockLOCALTowardsOPEN = "Interlock LOCAL towards OPEN";
        public const string T_ImExp_ProcData_InterlockREMOTETowardsOPEN = "Interlock REMOTE towards OPEN"; 
        public const string T_ImExp_ProcData_InterlockREMOTETowardsCLOSE = "Interlock REMOTE towards CLOSE"; 
        /// <summary>
        /// After the acknowledge and channel-change texts, "Force LOCAL" is the general entry,
        /// followed by its STOP, CLOSE and OPEN variants.
        /// </summary>
        public const string T_ImExp_ProcData_AdditionalCommands = "Additional commands";
        public const string T_ImExp_ProcData_FaultAcknowledge = "Fault acknowledge";
        public const string T_ImExp_ProcData_ChangeFieldbusChannel = "Change fieldbus channel";
        public const string T_ImExp_ProcData_ForceLOCAL = "Force LOCAL";
        public const string T_ImExp_ProcData_ForceLOCALSTOP = "Force LOCAL STOP";
        public const string T_ImExp_ProcData_ForceLOCALCLOSE = "Force LOCAL CLOSE";
        public const string T_ImExp_ProcData_ForceLOCALOPEN = "Force LOCAL OPEN"; 
        /// <summary>
        /// "Setpoint position" stands alone with no entries of its own between it and the next
        /// title.
        /// </summary>
        public const string T_ImExp_ProcData_SetpointPosition = "Setpoint position"; 
        /// <summary>
        /// The title capitalises "Outputs", unlike the lower-case "Digital inputs" above. The
        /// literal is what gets used, so any text comparison must match that case.
        /// </summary>
        public const string T_ImExp_ProcData_DigitalOutputs = "Digital Outputs"; 
        public const string T_ImExp_ProcData_DigitalOutput1 = "Digital output 1"; 
        public const string T_ImExp_ProcData_DigitalOutput2 = "Digital output 2"; 
        public const string T_ImExp_ProcData_DigitalOutput3 = "Digital output 3"; 
        public const string T_ImExp_ProcData_DigitalOutput4 = "Digital output 4"; 
        public const string T_ImExp_ProcData_DigitalOutput5 = "Digital output 5"; 
        public const string T_ImExp_ProcData_DigitalOutput6 = "Digital output 6"; 
        /// <summary>
        /// "AnalogOut 1" has a space before the digit, and its entry carries a bracketed suffix
        /// "(DCS)" that is part of the literal.
        /// </summary>
        public const string T_ImExp_ProcData_AnalogOut1 = "AnalogOut 1"; 
        public const string T_ImExp_ProcData_AnalogOutput1DCS = "Analog output 1 (DCS)"; 
        /// <summary>
        /// Channel-specific pairs come first, each using a hyphenated or compact form such as
        /// "Fail-State" and "DataEx". The channel-free texts follow, with "Fail-safe" hyphenated,
        /// unlike "Fail safe active" in the actuator status group.
        /// </summary>
        public const string T_ImExp_ProcData_FieldbusState = "Fieldbus state"; 
        public const string T_ImExp_ProcData_Channel1ActiveChannel = "Channel 1 active channel"; 
        public const string T_ImExp_ProcData_Channel2ActiveChannel = "Channel 2 active channel"; 
        public const string T_ImExp_ProcData_Channel1DataEx = "Channel 1 DataEx"; 
        public const string T_ImExp_ProcData_Channel2DataEx = "Channel 2 DataEx"; 
        public const string T_ImExp_ProcData_Channel1FailState = "Channel 1 Fail-State"; 
        public const string T_ImExp_ProcData_Channel2FailState = "Channel 2 Fail-State"; 
        public const string T_ImExp_ProcData_Channel1BusActivity = "Channel 1 bus activity"; 
        public const string T_ImExp_ProcData_Channel2BusActivity = "Channel 2 bus activity"; 
        public const string T_ImExp_ProcData_Redundancy = "Redundancy"; 
        public const string T_ImExp_ProcData_FailSafe = "Fail-safe"; 
        public const string T_ImExp_ProcData_Simulate = "Simulate"; 
        public const string T_ImExp_ProcData_DataExFieldbus = "DataEx fieldbus"; 
        public const string T_ImExp_ProcData_Squawk = "Squawk"; 
        /// <summary>
        /// "FO" is the title's short form and the entries spell out "Fiber optic". Budget and error
        /// texts come once per channel, after one general error text.
        /// </summary>
        public const string T_ImExp_ProcData_FOState = "FO state"; 
        public const string T_ImExp_ProcData_FiberOpticError = "Fiber optic error";
        public const string T_ImExp_ProcData_FiberOpticBudgetChannel1 = "Fiber optic budget channel 1"; 
        public const string T_ImExp_ProcData_FiberOpticErrorChannel1 = "Fiber optic error channel 1"; 
        public const string T_ImExp_ProcData_FiberOpticBudgetChannel2 = "Fiber optic budget channel 2"; 
        public const string T_ImExp_ProcData_FiberOpticErrorChannel2 = "Fiber optic error channel 2"; 
        #endregion Texts
    }
}
