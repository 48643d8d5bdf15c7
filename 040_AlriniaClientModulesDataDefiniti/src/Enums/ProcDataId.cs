// ReSharper disable InconsistentNaming

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

/// <summary>
/// Process data numbers; each name starts with its number, which equals the value.
/// </summary>
public enum ProcDataId
{
    /// <summary>
    /// Scaled error signal of the actuator offered by the analog status interface; its device
    /// number is not known here, so 0 (no real process data object) stands for it.
    /// </summary>
    PZD_0_ActuatorScaledError = 0,
    PZD_2_Position = 2,
    PZD_3_TorqueNmClose = 3,
    PZD_78_Warning = 78,
    PZD_79_Error = 79,
    PZD_80_AlriniaNotReadyRemote = 80,
    PZD_83_NamurOutOfSpec = 83,
    PZD_84_NamurCheckFunction = 84,
    PZD_85_NamurMaintenance = 85,
    PZD_86_NamurFailure = 86,
    PZD_112_ControlSwitchPosition = 112,
    PZD_120_OperationMode = 120,
    PZD_146_TorqueNmOpen = 146,
    PZD_258_EndPositionOpenReached = 258,
    PZD_259_EndPositionCloseReached = 259,
    PZD_282_OperationModeService = 282,
    PZD_298_SteppingOpenActive = 298,
    PZD_299_SteppingCloseActive = 299,
    PZD_306_SteppingPauseOpenActive = 306,
    PZD_307_SteppingPauseCloseActive = 307,
    PZD_356_DeviceLevel = 356,
    PZD_410_MwgAbsolutePosition = 410,
    PZD_612_SDCard_Available = 612,
    PZD_660_LastDriveDirectionOpen = 660,
    PZD_661_LastDriveDirectionClose = 661,
    PZD_709_PositionCalmed = 709,
    PZD_1543_TorqueNmOpenCalmed = 1543,
    PZD_1544_TorqueNmCloseCalmed = 1544,
    PZD_1927_LevelTimeoutOperator = 1927,
    PZD_1928_LevelTimeoutMaintenance = 1928,
    PZD_1929_LevelTimeoutSpecialist = 1929,
    PZD_1930_LevelTimeoutService = 1930,
    PZD_1931_LevelTimeoutAlrinia = 1931,
    PZD_1954_MwgAbsolutePosition_32Bit = 1954,
    PZD_1983_CurrentBluetoothRssi = 1983,
    PZD_2048_BluetoothModuleType = 2048,
    PZD_2056_ComparativeProfileRecordingActive = 2056,
    PZD_2074_UnlockFunctionTimeLock = 2074,
    PZD_2075_TorqueNmOpenNewScale = 2075,
    PZD_2076_TorqueNmCloseNewScale = 2076,
    PZD_2077_TorqueNmOpenCalmedNewScale = 2077,
    PZD_2078_TorqueNmCloseCalmedNewScale = 2078,

    /// <summary>
    /// Names the CDT2 screens (017) use: the number in the name, or the one the caller gives
    /// (2212, 2214 and 2215 are named in the ProfiAC monitoring of the physical device view).
    /// </summary>
    ID101_NormOperationSetpoint = 101,
    ServerCommunicationSettingsProfibusDPAddress = 2212,
    LocalHMISettingsSlaveChannelAddress = 2214,
    LocalHMISettingsMasterChannelAddress = 2215,

    /// <summary>
    /// Process data the CDT2 screens (017) read whose numbers are not known here: they hold
    /// negative values that match no process data object (a lookup reports them as not present)
    /// until the real numbers are filled in.
    /// </summary>
    ACTUAL_POSITION = -1,
    ACTUAL_POSITION_VALUE = -2,
    ACTUAL_TORQUE = -3,
    ActualProcessValueMA0 = -4,
    BatteryLevel = -5,
    COMMAND_AND_OPERATING_STATUS = -6,
    CalculatedStroke = -7,
    CalculatedStroke32Bit = -8,
    CommandInputStatus = -9,
    ControllerSetpoint = -10,
    DETAILED_SWITCH_STATUS_1 = -11,
    DIRECTED_COMMAND_WISH_STATE = -12,
    DriveMeasurand_Selection_switch_position_state = -13,
    EMERGENCY_CONTROLGET_ACTOR_STATUS = -14,
    EndPositionClose = -15,
    EndPositionOpen = -16,
    InnerDeadbandClose = -17,
    InnerDeadbandOpen = -18,
    LocalHMIStatusHmiUserLevel = -19,
    MemorySize = -20,
    MemoryUsage = -21,
    ModulatingFlag = -22,
    NextStateClosingIndication = -23,
    NextStateOpeningIndication = -24,
    OPERATING_STATUS = -25,
    OuterDeadbandClose = -26,
    OuterDeadbandOpen = -27,
    OutputMotorRunsCCW = -28,
    OutputMotorRunsCW = -29,
    ProcessControlSystemConfigManagementGenericByte = -30,
    ProcessSetpointMA0 = -31,
    Process_Commandsource = -32,
    PzdIsDriving = -33,
    PzdIsDrivingClose = -34,
    PzdIsDrivingOpen = -35,
    PzdRotationalSpeedClose = -36,
    PzdRotationalSpeedOpen = -37,
    PzdSarvNumberOfRevolutions = -38,
    PzdSpeedSpecificationEndPosition = -39,
    SWITCHING_LIMITS_ACTUAL = -40,
    TORQUE_ERROR_CLOSE = -41,
    TORQUE_ERROR_OPEN = -42,
    TORQUE_LBS_CLOSE = -43,
    TORQUE_LBS_CLOSE_CALMED = -44,
    TORQUE_LBS_CLOSE_CALMED_PROFOX = -45,
    TORQUE_LBS_OPEN = -46,
    TORQUE_LBS_OPEN_CALMED = -47,
    TORQUE_LBS_OPEN_CALMED_PROFOX = -48,
    TORQUE_PERCENT_CLOSE = -49,
    TORQUE_PERCENT_CLOSE_CALMED = -50,
    TORQUE_PERCENT_OPEN = -51,
    TORQUE_PERCENT_OPEN_CALMED = -52,
    TORQUE_WARNING_CLOSE = -53,
    TORQUE_WARNING_OPEN = -54,
    ThermalError = -55,
    TorqueStateClosing = -56,
    TorqueStateOpening = -57,
    DeviceTag = -58
}
