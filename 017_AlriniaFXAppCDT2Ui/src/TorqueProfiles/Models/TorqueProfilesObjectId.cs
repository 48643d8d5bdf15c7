using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Attributes;

namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    /// <summary>
    /// Data objects of the torque profiles function. Each member's ObjectIdAttribute holds
    /// the identifier the device's data definition knows it by; no file gives those identifiers, so
    /// each member carries its own name as a placeholder until the device's ids are filled in.
    /// </summary>
    public enum TorqueProfilesObjectId
    {
        [ObjectId("AREA_LIMIT_X1_ID")]
        AREA_LIMIT_X1_ID,

        [ObjectId("AREA_LIMIT_X2_ID")]
        AREA_LIMIT_X2_ID,

        [ObjectId("AREA_LIMIT_X3_ID")]
        AREA_LIMIT_X3_ID,

        [ObjectId("AREA_LIMIT_X4_ID")]
        AREA_LIMIT_X4_ID,

        [ObjectId("WARN_LEVEL_1_0toX1_Percent_ID")]
        WARN_LEVEL_1_0toX1_Percent_ID,

        [ObjectId("WARN_LEVEL_1_0toX1_Nm_ID")]
        WARN_LEVEL_1_0toX1_Nm_ID,

        [ObjectId("WARN_LEVEL_1_X1toX2_Percent_ID")]
        WARN_LEVEL_1_X1toX2_Percent_ID,

        [ObjectId("WARN_LEVEL_1_X1toX2_Nm_ID")]
        WARN_LEVEL_1_X1toX2_Nm_ID,

        [ObjectId("WARN_LEVEL_1_X2toX3_Percent_ID")]
        WARN_LEVEL_1_X2toX3_Percent_ID,

        [ObjectId("WARN_LEVEL_1_X2toX3_Nm_ID")]
        WARN_LEVEL_1_X2toX3_Nm_ID,

        [ObjectId("WARN_LEVEL_1_X3toX4_Percent_ID")]
        WARN_LEVEL_1_X3toX4_Percent_ID,

        [ObjectId("WARN_LEVEL_1_X3toX4_Nm_ID")]
        WARN_LEVEL_1_X3toX4_Nm_ID,

        [ObjectId("WARN_LEVEL_1_X4to100_Percent_ID")]
        WARN_LEVEL_1_X4to100_Percent_ID,

        [ObjectId("WARN_LEVEL_1_X4to100_Nm_ID")]
        WARN_LEVEL_1_X4to100_Nm_ID,

        [ObjectId("WARN_LEVEL_2_0toX1_Percent_ID")]
        WARN_LEVEL_2_0toX1_Percent_ID,

        [ObjectId("WARN_LEVEL_2_0toX1_Nm_ID")]
        WARN_LEVEL_2_0toX1_Nm_ID,

        [ObjectId("WARN_LEVEL_2_X1toX2_Percent_ID")]
        WARN_LEVEL_2_X1toX2_Percent_ID,

        [ObjectId("WARN_LEVEL_2_X1toX2_Nm_ID")]
        WARN_LEVEL_2_X1toX2_Nm_ID,

        [ObjectId("WARN_LEVEL_2_X2toX3_Percent_ID")]
        WARN_LEVEL_2_X2toX3_Percent_ID,

        [ObjectId("WARN_LEVEL_2_X2toX3_Nm_ID")]
        WARN_LEVEL_2_X2toX3_Nm_ID,

        [ObjectId("WARN_LEVEL_2_X3toX4_Percent_ID")]
        WARN_LEVEL_2_X3toX4_Percent_ID,

        [ObjectId("WARN_LEVEL_2_X3toX4_Nm_ID")]
        WARN_LEVEL_2_X3toX4_Nm_ID,

        [ObjectId("WARN_LEVEL_2_X4to100_Percent_ID")]
        WARN_LEVEL_2_X4to100_Percent_ID,

        [ObjectId("WARN_LEVEL_2_X4to100_Nm_ID")]
        WARN_LEVEL_2_X4to100_Nm_ID,

        [ObjectId("MOVING_TYPE_ID")]
        MOVING_TYPE_ID,

        [ObjectId("WARN_LEVEL_1_GENERATE_WARNING_ID")]
        WARN_LEVEL_1_GENERATE_WARNING_ID,

        [ObjectId("WARN_LEVEL_2_GENERATE_WARNING_ID")]
        WARN_LEVEL_2_GENERATE_WARNING_ID,

        [ObjectId("START_REFERENCE_CMDPRM_ID")]
        START_REFERENCE_CMDPRM_ID,

        [ObjectId("START_COMPARE_CMDPRM_ID")]
        START_COMPARE_CMDPRM_ID,

        [ObjectId("RUNNING_STATE_PZD_ID")]
        RUNNING_STATE_PZD_ID,

        [ObjectId("FILE_SAVED_PZD_ID")]
        FILE_SAVED_PZD_ID,

        [ObjectId("SWITCH_POSITION_ID")]
        SWITCH_POSITION_ID
    }
}
