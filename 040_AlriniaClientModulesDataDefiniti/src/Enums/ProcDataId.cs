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
}
