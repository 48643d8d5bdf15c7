using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.FX.App.CDT2.Ui.RotationalSpeedProfiles.Models;

/// <summary>
/// Data objects of the rotational speed profiles function. Each member's ObjectIdAttribute holds
/// the identifier the device's data definition knows it by; no file gives those identifiers, so
/// each member carries its own name as a placeholder until the device's ids are filled in.
/// </summary>
public enum RotationalSpeedProfilesObjId
{
    [ObjectId("Mode")]
    Mode,

    [ObjectId("TimeForSpeedIncrease")]
    TimeForSpeedIncrease,

    [ObjectId("TimeForSpeedDecrease")]
    TimeForSpeedDecrease,

    [ObjectId("Bypass")]
    Bypass,

    [ObjectId("ReductionEndPosActive")]
    ReductionEndPosActive,

    [ObjectId("ReductionEndPosRegion")]
    ReductionEndPosRegion,

    [ObjectId("ReductionEndPosPercent")]
    ReductionEndPosPercent,

    [ObjectId("ReductionSetpointActive")]
    ReductionSetpointActive,

    [ObjectId("ReductionSetpointRegion")]
    ReductionSetpointRegion,

    [ObjectId("ReductionSetpointPercent")]
    ReductionSetpointPercent,

    [ObjectId("NominalOperatingTime")]
    NominalOperatingTime,

    [ObjectId("ReductionEndPosOperatingTime")]
    ReductionEndPosOperatingTime,

    [ObjectId("ReductionSetpointOperatingTime")]
    ReductionSetpointOperatingTime,

    [ObjectId("NominalSpeed")]
    NominalSpeed,

    [ObjectId("ReductionEndPosSpeed")]
    ReductionEndPosSpeed,

    [ObjectId("ReductionSetpointSpeed")]
    ReductionSetpointSpeed,

    [ObjectId("FullRangeDrive")]
    FullRangeDrive,

    [ObjectId("FeatureActivatedId")]
    FeatureActivatedId,

    [ObjectId("FeatureUnlockedId")]
    FeatureUnlockedId,

    [ObjectId("EmergencyBehaviourEnabled")]
    EmergencyBehaviourEnabled,

    [ObjectId("ActuatorType")]
    ActuatorType,

    [ObjectId("SP1_Close_Active")]
    SP1_Close_Active,

    [ObjectId("SP1_Close_Position")]
    SP1_Close_Position,

    [ObjectId("SP1_Close_Speed")]
    SP1_Close_Speed,

    [ObjectId("SP1_Close_Percent")]
    SP1_Close_Percent,

    [ObjectId("SP1_Close_OperatingTime")]
    SP1_Close_OperatingTime,

    [ObjectId("SP1_Open_Active")]
    SP1_Open_Active,

    [ObjectId("SP1_Open_Position")]
    SP1_Open_Position,

    [ObjectId("SP1_Open_Speed")]
    SP1_Open_Speed,

    [ObjectId("SP1_Open_Percent")]
    SP1_Open_Percent,

    [ObjectId("SP1_Open_OperatingTime")]
    SP1_Open_OperatingTime,

    [ObjectId("SP2_Close_Active")]
    SP2_Close_Active,

    [ObjectId("SP2_Close_Position")]
    SP2_Close_Position,

    [ObjectId("SP2_Close_Speed")]
    SP2_Close_Speed,

    [ObjectId("SP2_Close_Percent")]
    SP2_Close_Percent,

    [ObjectId("SP2_Close_OperatingTime")]
    SP2_Close_OperatingTime,

    [ObjectId("SP2_Open_Active")]
    SP2_Open_Active,

    [ObjectId("SP2_Open_Position")]
    SP2_Open_Position,

    [ObjectId("SP2_Open_Speed")]
    SP2_Open_Speed,

    [ObjectId("SP2_Open_Percent")]
    SP2_Open_Percent,

    [ObjectId("SP2_Open_OperatingTime")]
    SP2_Open_OperatingTime,

    [ObjectId("SP3_Close_Active")]
    SP3_Close_Active,

    [ObjectId("SP3_Close_Position")]
    SP3_Close_Position,

    [ObjectId("SP3_Close_Speed")]
    SP3_Close_Speed,

    [ObjectId("SP3_Close_Percent")]
    SP3_Close_Percent,

    [ObjectId("SP3_Close_OperatingTime")]
    SP3_Close_OperatingTime,

    [ObjectId("SP3_Open_Active")]
    SP3_Open_Active,

    [ObjectId("SP3_Open_Position")]
    SP3_Open_Position,

    [ObjectId("SP3_Open_Speed")]
    SP3_Open_Speed,

    [ObjectId("SP3_Open_Percent")]
    SP3_Open_Percent,

    [ObjectId("SP3_Open_OperatingTime")]
    SP3_Open_OperatingTime,

    [ObjectId("SP4_Close_Active")]
    SP4_Close_Active,

    [ObjectId("SP4_Close_Position")]
    SP4_Close_Position,

    [ObjectId("SP4_Close_Speed")]
    SP4_Close_Speed,

    [ObjectId("SP4_Close_Percent")]
    SP4_Close_Percent,

    [ObjectId("SP4_Close_OperatingTime")]
    SP4_Close_OperatingTime,

    [ObjectId("SP4_Open_Active")]
    SP4_Open_Active,

    [ObjectId("SP4_Open_Position")]
    SP4_Open_Position,

    [ObjectId("SP4_Open_Speed")]
    SP4_Open_Speed,

    [ObjectId("SP4_Open_Percent")]
    SP4_Open_Percent,

    [ObjectId("SP4_Open_OperatingTime")]
    SP4_Open_OperatingTime,

    [ObjectId("SP5_Close_Active")]
    SP5_Close_Active,

    [ObjectId("SP5_Close_Position")]
    SP5_Close_Position,

    [ObjectId("SP5_Close_Speed")]
    SP5_Close_Speed,

    [ObjectId("SP5_Close_Percent")]
    SP5_Close_Percent,

    [ObjectId("SP5_Close_OperatingTime")]
    SP5_Close_OperatingTime,

    [ObjectId("SP5_Open_Active")]
    SP5_Open_Active,

    [ObjectId("SP5_Open_Position")]
    SP5_Open_Position,

    [ObjectId("SP5_Open_Speed")]
    SP5_Open_Speed,

    [ObjectId("SP5_Open_Percent")]
    SP5_Open_Percent,

    [ObjectId("SP5_Open_OperatingTime")]
    SP5_Open_OperatingTime,

    [ObjectId("SP6_Close_Active")]
    SP6_Close_Active,

    [ObjectId("SP6_Close_Position")]
    SP6_Close_Position,

    [ObjectId("SP6_Close_Speed")]
    SP6_Close_Speed,

    [ObjectId("SP6_Close_Percent")]
    SP6_Close_Percent,

    [ObjectId("SP6_Close_OperatingTime")]
    SP6_Close_OperatingTime,

    [ObjectId("SP6_Open_Active")]
    SP6_Open_Active,

    [ObjectId("SP6_Open_Position")]
    SP6_Open_Position,

    [ObjectId("SP6_Open_Speed")]
    SP6_Open_Speed,

    [ObjectId("SP6_Open_Percent")]
    SP6_Open_Percent,

    [ObjectId("SP6_Open_OperatingTime")]
    SP6_Open_OperatingTime,

    [ObjectId("SP7_Close_Active")]
    SP7_Close_Active,

    [ObjectId("SP7_Close_Position")]
    SP7_Close_Position,

    [ObjectId("SP7_Close_Speed")]
    SP7_Close_Speed,

    [ObjectId("SP7_Close_Percent")]
    SP7_Close_Percent,

    [ObjectId("SP7_Close_OperatingTime")]
    SP7_Close_OperatingTime,

    [ObjectId("SP7_Open_Active")]
    SP7_Open_Active,

    [ObjectId("SP7_Open_Position")]
    SP7_Open_Position,

    [ObjectId("SP7_Open_Speed")]
    SP7_Open_Speed,

    [ObjectId("SP7_Open_Percent")]
    SP7_Open_Percent,

    [ObjectId("SP7_Open_OperatingTime")]
    SP7_Open_OperatingTime,

    [ObjectId("SP8_Close_Active")]
    SP8_Close_Active,

    [ObjectId("SP8_Close_Position")]
    SP8_Close_Position,

    [ObjectId("SP8_Close_Speed")]
    SP8_Close_Speed,

    [ObjectId("SP8_Close_Percent")]
    SP8_Close_Percent,

    [ObjectId("SP8_Close_OperatingTime")]
    SP8_Close_OperatingTime,

    [ObjectId("SP8_Open_Active")]
    SP8_Open_Active,

    [ObjectId("SP8_Open_Position")]
    SP8_Open_Position,

    [ObjectId("SP8_Open_Speed")]
    SP8_Open_Speed,

    [ObjectId("SP8_Open_Percent")]
    SP8_Open_Percent,

    [ObjectId("SP8_Open_OperatingTime")]
    SP8_Open_OperatingTime,

    [ObjectId("SP9_Close_Active")]
    SP9_Close_Active,

    [ObjectId("SP9_Close_Position")]
    SP9_Close_Position,

    [ObjectId("SP9_Close_Speed")]
    SP9_Close_Speed,

    [ObjectId("SP9_Close_Percent")]
    SP9_Close_Percent,

    [ObjectId("SP9_Close_OperatingTime")]
    SP9_Close_OperatingTime,

    [ObjectId("SP9_Open_Active")]
    SP9_Open_Active,

    [ObjectId("SP9_Open_Position")]
    SP9_Open_Position,

    [ObjectId("SP9_Open_Speed")]
    SP9_Open_Speed,

    [ObjectId("SP9_Open_Percent")]
    SP9_Open_Percent,

    [ObjectId("SP9_Open_OperatingTime")]
    SP9_Open_OperatingTime
}
