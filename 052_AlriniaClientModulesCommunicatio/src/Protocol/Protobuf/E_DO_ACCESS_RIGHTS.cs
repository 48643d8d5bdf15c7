/*
 * Enums for data objects in protobuf style: access rights, data types, object kinds, scaling,
 * status info and status value. Each member's OriginalName attribute from
 * Google.Protobuf.Reflection keeps the upper-case schema name, while the C# member uses Pascal
 * case. Most members are numbered implicitly from 0, so inserting or reordering one shifts every
 * later value.
 */
using Google.Protobuf.Reflection;

namespace Alrinia.Common.Service.Renlanix.Protocol.Protobuf
{
	/// <summary>
	/// Rights count up from DoArInvalid 0 to DoArConfig 8; values 1 to 6 match RenlanixUserLevel
	/// Observer to Alrinia, with DoArPlanner 4 where that enum has Specialist.
	/// </summary>
	public enum E_DO_ACCESS_RIGHTS
    {
        /// <summary>
        /// Being 0, this is the default, so an unset access right reads as invalid rather than as
        /// the lowest level.
        /// </summary>
        [OriginalName("DO_AR_INVALID")]
        DoArInvalid,

        [OriginalName("DO_AR_OBSERVER")]
        DoArObserver,

        [OriginalName("DO_AR_OPERATOR")]
        DoArOperator,

        [OriginalName("DO_AR_MAINTENANCE")]
        DoArMaintenance,

        [OriginalName("DO_AR_PLANNER")]
        DoArPlanner,

        [OriginalName("DO_AR_SERVICE")]
        DoArService,

        [OriginalName("DO_AR_ALRINIA")]
        DoArAlrinia,

        /// <summary>
        /// DoArSystem 7 and DoArConfig 8 lie above RenlanixUserLevel's highest value, 6.
        /// </summary>
        [OriginalName("DO_AR_SYSTEM")]
        DoArSystem,

        [OriginalName("DO_AR_CONFIG")]
        DoArConfig
    }

    /// <summary>
    /// Types run implicitly from DoDtI8 0 to DoDtFloat 20; DoDtBs16 is pinned at 22, so 21 has no
    /// member, and DoDtBs32 through DoDtIpv4 are 23 to 27.
    /// </summary>
    public enum E_DO_DATA_TYPE
    {
        [OriginalName("DO_DT_I8")]
        DoDtI8,

        [OriginalName("DO_DT_U8")]
        DoDtU8,

        [OriginalName("DO_DT_I6")]
        DoDtI6,

        [OriginalName("DO_DT_U16")]
        DoDtU16,

        [OriginalName("DO_DT_I32")]
        DoDtI32,

        [OriginalName("DO_DT_U32")]
        DoDtU32,

        [OriginalName("DO_DT_S10")]
        DoDtS10,

        [OriginalName("DO_DT_S20")]
        DoDtS20,

        [OriginalName("DO_DT_S30")]
        DoDtS30,

        [OriginalName("DO_DT_S40")]
        DoDtS40,

        [OriginalName("DO_DT_BOOL")]
        DoDtBool,

        [OriginalName("DO_DT_ENUM")]
        DoDtEnum,

        [OriginalName("DO_DT_DRVCMD")]
        DoDtDrvcmd,

        [OriginalName("DO_DT_OS4")]
        DoDtOs4,

        [OriginalName("DO_DT_OS8")]
        DoDtOs8,

        [OriginalName("DO_DT_OS16")]
        DoDtOs16,

        [OriginalName("DO_DT_OS24")]
        DoDtOs24,

        [OriginalName("DO_DT_OS32")]
        DoDtOs32,

        [OriginalName("DO_DT_OS48")]
        DoDtOs48,

        [OriginalName("DO_DT_OS64")]
        DoDtOs64,

        [OriginalName("DO_DT_FLOAT")]
        DoDtFloat,

        /// <summary>
        /// Without this explicit 22, this member and every later one would each move down by one.
        /// </summary>
        [OriginalName("DO_DT_BS16")]
        DoDtBs16 = 22,

        [OriginalName("DO_DT_BS32")]
        DoDtBs32,

        [OriginalName("DO_DT_BS64")]
        DoDtBs64,

        [OriginalName("DO_DT_MMSS01")]
        DoDtMmss01,

        [OriginalName("DO_DT_EWC")]
        DoDtEwc,

        [OriginalName("DO_DT_IPV4")]
        DoDtIpv4
    }

    /// <summary>
    /// Only 0 and 8 to 10 are named, so a RenlanixFunctionClass command value such as CmdPrm 1,
    /// cast to this type, has no name.
    /// </summary>
    public enum E_DO_TYPE
    {
        /// <summary>
        ///*
        ///DO_T_NONE : Minimum
        ///DO_T_PARAMETER : Data object is a parameter
        ///DO_T_PROCESSVALUE : Data object is a process value
        ///DO_T_CHANNEL : Data object is a channel
        /// </summary>
        [OriginalName("DO_T_NONE")]
        DoTNone = 0,

        /// <summary>
        /// 8, 9 and 10 equal RenlanixFunctionClass DotPrm, DotPzd and DotChn.
        /// </summary>
        [OriginalName("DO_T_PARAMETER")]
        DoTParameter = 8,

        [OriginalName("DO_T_PROCESSVALUE")]
        DoTProcessvalue = 9,

        [OriginalName("DO_T_CHANNEL")]
        DoTChannel = 10
    }

    /// <summary>
    /// Members are 0 to 6 in the order of the original names 1, 0_1, 10, 0_01, 100, 0_001, 1000, so
    /// a value is not its factor; DoScale10 is 2, not 10.
    /// </summary>
    public enum E_DO_SCALING
    {
        [OriginalName("DO_SCALE_1")]
        DoScale1,

        [OriginalName("DO_SCALE_0_1")]
        DoScale01,

        [OriginalName("DO_SCALE_10")]
        DoScale10,

        [OriginalName("DO_SCALE_0_01")]
        DoScale001,

        [OriginalName("DO_SCALE_100")]
        DoScale100,

        [OriginalName("DO_SCALE_0_001")]
        DoScale0001,

        [OriginalName("DO_SCALE_1000")]
        DoScale1000
    }

    /// <summary>
    /// Status info runs implicitly from DoSiUndef 0 to DoSiBgrFailure 21; validity notes stop after
    /// DoSiInitialValue 9.
    /// </summary>
    public enum E_DO_STATUS_INFO
    { // Status info
        [OriginalName("DO_SI_UNDEF")]
        DoSiUndef,

        [OriginalName("DO_SI_APPL_ERROR")]
        DoSiApplError, // valid, error bit is set

        [OriginalName("DO_SI_RUNTIME_ERROR")]
        DoSiRuntimeError, // valid, error bit is set

        [OriginalName("DO_SI_COMM_LOST")]
        DoSiCommLost, // invalid, communication lost

        [OriginalName("DO_SI_COMM_ESTABLISHED")]
        DoSiCommEstablished, // valid

        [OriginalName("DO_SI_INPUT_NOT_LINKED")]
        DoSiInputNotLinked, // invalid, input not linked

        [OriginalName("DO_SI_SENSOR_FAILURE")]
        DoSiSensorFailure, // invalid

        [OriginalName("DO_SI_OUT_OF_SERVICE")]
        DoSiOutOfService, // valid, data object is out of service

        [OriginalName("DO_SI_SIMULATION")]
        DoSiSimulation, // valid, simulation mode is active

        [OriginalName("DO_SI_INITIAL_VALUE")]
        DoSiInitialValue, // n/a, initialization value is effective

        [OriginalName("DO_SI_FAILSAFE_VALUE")]
        DoSiFailsafeValue,

        [OriginalName("DO_SI_CONFIRM_CASCADE")]
        DoSiConfirmCascade,

        [OriginalName("DO_SI_CASCADE_CONFIRMED")]
        DoSiCascadeConfirmed,

        [OriginalName("DO_SI_BAD_VALUE")]
        DoSiBadValue,

        [OriginalName("DO_SI_NO_PRODUCER")]
        DoSiNoProducer,

        [OriginalName("DO_SI_NOT_PRODUCED")]
        DoSiNotProduced,

        [OriginalName("DO_SI_NOT_REFERENCED")]
        DoSiNotReferenced,

        [OriginalName("DO_SI_CALIBRATION_ACTIVE")]
        DoSiCalibrationActive,

        [OriginalName("DO_SI_OUT_OF_RANGE")]
        DoSiOutOfRange,

        [OriginalName("DO_SI_INVALID_COMMAND")]
        DoSiInvalidCommand,

        [OriginalName("DO_SI_REPLACEMENT_VALUE")]
        DoSiReplacementValue,

        [OriginalName("DO_SI_BGR_FAILURE")]
        DoSiBgrFailure
    }

    /// <summary>
    /// DoSvBad is 0, so a default or unset status value reads as bad rather than good.
    /// </summary>
    public enum E_DO_STATUS_VALUE
    {
        [OriginalName("DO_SV_BAD")]
        DoSvBad,

        [OriginalName("DO_SV_GOOD")]
        DoSvGood
    }
}
