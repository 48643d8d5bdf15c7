// ReSharper disable InconsistentNaming

using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

/// <summary>
/// The number inside each PRM_ name equals its value, so a device parameter number can be cast
/// straight to a member. No member is 0, so default(ParameterId) is an unnamed value rather than
/// Invalid. Many members further down reuse an existing value. For such a shared value,
/// Enum.ToString and Enum.GetName return one of the names with no guaranteed choice, so code should
/// compare values, not names.
/// </summary>
public enum ParameterId
{
    /// <summary>
    /// Invalid is -1, just above the negative run further down, which starts at -2 and runs without
    /// gaps to -59. A new negative member needs a value not yet used, or it silently becomes an
    /// alias of an existing one.
    /// </summary>
    Invalid = -1,
    PRM_9_EndPositionOpenMode = 9,
    PRM_11_ReversingPrevention = 11,
    PRM_12_SelfHoldingBehavior = 12,
    /// <summary>
    /// Intermediate position 1 has its position at 20 and its state at 28, outside the regular
    /// pattern of positions 2 to 8 further down.
    /// </summary>
    PRM_20_IntermediatePosition1 = 20,
    PRM_28_IntermediatePosition1State = 28,
    PRM_33_Language = 33,
    PRM_45_SollLlmInterface1 = 45,
    PRM_79_Rotation = 79,
    PRM_86_Totzeit = 86,
    /// <summary>
    /// Indicator LED 1 is 160, while LEDs 2 to 5 follow from 557 in steps of 4 (LED 5: 557 + 4 * 3
    /// = 569). Their colours sit at 4136 to 4140 in LED order.
    /// </summary>
    PRM_160_IndicatorLed1 = 160,
    PRM_178_SollLogic = 178,
    /// <summary>
    /// PRM_181 and PRM_2223 both end in SollFieldbus but are different numbers, so choosing by name
    /// suffix alone can pick the wrong one.
    /// </summary>
    PRM_181_SollFieldbus = 181,
    PRM_182_SollLcb = 182,
    PRM_214_SetpointToleranceClose = 214,
    PRM_215_SetpointToleranceOpen = 215,
    PRM_218_SetpointSource = 218,
    PRM_225_ProportionalGainKp = 225,
    PRM_226_ResetTimeTi = 226,
    PRM_227_RateTimeTd = 227,
    /// <summary>
    /// Positions 2 to 8 sit at 466 + 4 * (n - 2), with each state 2 above its position. For
    /// position 5 this gives 466 + 12 = 478, with the state at 480.
    /// </summary>
    PRM_466_IntermediatePosition2 = 466,
    PRM_468_IntermediatePosition2State = 468,
    PRM_470_IntermediatePosition3 = 470,
    PRM_472_IntermediatePosition3State = 472,
    PRM_474_IntermediatePosition4 = 474,
    PRM_476_IntermediatePosition4State = 476,
    PRM_478_IntermediatePosition5 = 478,
    PRM_480_IntermediatePosition5State = 480,
    PRM_482_IntermediatePosition6 = 482,
    PRM_484_IntermediatePosition6State = 484,
    PRM_486_IntermediatePosition7 = 486,
    PRM_488_IntermediatePosition7State = 488,
    PRM_490_IntermediatePosition8 = 490,
    PRM_492_IntermediatePosition8State = 492,
    PRM_495_MotorRunningTime = 495,
    PRM_496_MotorStarts = 496,
    PRM_497_TorqueSwitchTrippingsClose = 497,
    PRM_498_LimitSwitchTrippingsClose = 498,
    PRM_499_TorqueSwitchTrippingsOpen = 499,
    PRM_500_LimitSwitchTrippingsOpen = 500,
    PRM_501_TorqueFaultsClose = 501,
    PRM_502_TorqueFaultsOpen = 502,
    PRM_503_ThermalFaultsCount = 503,
    PRM_505_OnTimeWarning1 = 505,
    PRM_506_OnTimeWarning2 = 506,
    PRM_507_SystemStartsCount = 507,
    PRM_557_IndicatorLed2 = 557,
    PRM_561_IndicatorLed3 = 561,
    PRM_565_IndicatorLed4 = 565,
    PRM_569_IndicatorLed5 = 569,
    PRM_578_EndPositionCloseMode = 578,
    PRM_600_FieldbusIsAvailable = 600,
    PRM_602_LcbIsAvailable = 602,
    PRM_606_MwgIsAvailable = 606,
    /// <summary>
    /// Digital input 1 is 873 and its inverted flag is 878, five apart. Inputs 2 to 10 run
    /// backwards in steps of 6, from 932 down to 884, each with its inverted flag one above. For
    /// input 4: 884 + 6 * (10 - 4) = 920, inverted 921.
    /// </summary>
    PRM_873_DigitalInput_1 = 873,
    PRM_878_DigitalInputInverted_1 = 878,
    PRM_884_DigitalInput_10 = 884,
    PRM_885_DigitalInputInverted_10 = 885,
    PRM_890_DigitalInput_9 = 890,
    PRM_891_DigitalInputInverted_9 = 891,
    PRM_896_DigitalInput_8 = 896,
    PRM_897_DigitalInputInverted_8 = 897,
    PRM_902_DigitalInput_7 = 902,
    PRM_903_DigitalInputInverted_7 = 903,
    PRM_908_DigitalInput_6 = 908,
    PRM_909_DigitalInputInverted_6 = 909,
    PRM_914_DigitalInput_5 = 914,
    PRM_915_DigitalInputInverted_5 = 915,
    PRM_920_DigitalInput_4 = 920,
    PRM_921_DigitalInputInverted_4 = 921,
    PRM_926_DigitalInput_3 = 926,
    PRM_927_DigitalInputInverted_3 = 927,
    PRM_932_DigitalInput_2 = 932,
    PRM_933_DigitalInputInverted_2 = 933,
    /// <summary>
    /// Digital outputs step by 5, with the inverted flag one above, but the index order is
    /// irregular. Outputs 8 down to 2 run from 1072 to 1102, then 9, 12, 11 and 10 follow at 1107
    /// to 1122, so an output number cannot be worked out from its index.
    /// </summary>
    PRM_1012_DigitalOutput_1 = 1012,
    PRM_1013_DigitalOutputInverted_1 = 1013,
    PRM_1072_DigitalOutput_8 = 1072,
    PRM_1073_DigitalOutputInverted_8 = 1073,
    PRM_1077_DigitalOutput_7 = 1077,
    PRM_1078_DigitalOutputInverted_7 = 1078,
    PRM_1082_DigitalOutput_6 = 1082,
    PRM_1083_DigitalOutputInverted_6 = 1083,
    PRM_1087_DigitalOutput_5 = 1087,
    PRM_1088_DigitalOutputInverted_5 = 1088,
    PRM_1092_DigitalOutput_4 = 1092,
    PRM_1093_DigitalOutputInverted_4 = 1093,
    PRM_1097_DigitalOutput_3 = 1097,
    PRM_1098_DigitalOutputInverted_3 = 1098,
    PRM_1102_DigitalOutput_2 = 1102,
    PRM_1103_DigitalOutputInverted_2 = 1103,
    PRM_1107_DigitalOutput_9 = 1107,
    PRM_1108_DigitalOutputInverted_9 = 1108,
    PRM_1112_DigitalOutput_12 = 1112,
    PRM_1113_DigitalOutputInverted_12 = 1113,
    PRM_1117_DigitalOutput_11 = 1117,
    PRM_1118_DigitalOutputInverted_11 = 1118,
    PRM_1122_DigitalOutput_10 = 1122,
    PRM_1123_DigitalOutputInverted_10 = 1123,
    /// <summary>
    /// Analog inputs 1 and 2 are 8 apart (1129 and 1137), and so are analog outputs 1 and 2 (1254
    /// and 1262) further down.
    /// </summary>
    PRM_1129_AnalogInput_1 = 1129,
    PRM_1137_AnalogInput_2 = 1137,
    PRM_1164_DeviceName = 1164,
    PRM_1165_DeviceTag = 1165,
    PRM_1166_ProjectName = 1166,
    PRM_1254_AnalogOutput_1 = 1254,
    PRM_1262_AnalogOutput_2 = 1262,
    PRM_1336_MotTrqBreak = 1336,
    /// <summary>
    /// This open/close pair (1559, 1560) is separate from the pair with the _Pfx suffix at 5538 and
    /// 5539. The two pairs are different values.
    /// </summary>
    PRM_1559_MwgPositionOpen = 1559,
    PRM_1560_MwgPositionClose = 1560,
    PRM_1752_MwgShouldBeAvailable = 1752,
    PRM_1754_ArticleNumberLcb = 1754,
    PRM_1759_FirmwareVersion = 1759,
    PRM_1760_OrderNumber = 1760,
    PRM_1761_OrderNumberActuator = 1761,
    PRM_1762_SerialNumber = 1762,
    PRM_1763_SerialNoActuator = 1763,
    PRM_1764_WiringDiagramControl = 1764,
    PRM_1875_ArticleNumberMWG = 1875,
    PRM_1879_SerialNumberOSS = 1879,
    /// <summary>
    /// The nominal torques 1969 (open) and 2088 (close), the limits 2036 and 2041, and the warnings
    /// 3657 and 3667 can also be reached through the ID-prefixed names further down, which hold the
    /// same values.
    /// </summary>
    PRM_1969_NomTorqueOpen = 1969,
    PRM_2036_TrippingTorqueLimitNmOpen = 2036,
    PRM_2041_TrippingTorqueLimitNmClose = 2041,
    PRM_2088_NomTorqueClose = 2088,
    PRM_2175_AllowedSwitchPositionsForServiceOperationMode = 2175,
    /// <summary>
    /// Open min, open max, close min and close max sit at 2178 to 2181. The precise set at 5769 to
    /// 5772 keeps the same order, each 3591 above its counterpart (2178 + 3591 = 5769).
    /// </summary>
    PRM_2178_TrippingTorqueOpenMin = 2178,
    PRM_2179_TrippingTorqueOpenMax = 2179,
    PRM_2180_TrippingTorqueCloseMin = 2180,
    PRM_2181_TrippingTorqueCloseMax = 2181,
    PRM_2182_TorqueUnit = 2182,
    PRM_2217_VersionLcb = 2217,
    PRM_2219_VersionLogic = 2219,
    PRM_2221_SollMwgHlm = 2221,
    PRM_2223_SollFieldbus = 2223,
    PRM_2253_BusChannelsCount = 2253,
    PRM_2267_LedColorConfiguration = 2267,
    PRM_2312_SwitchGearTypeId = 2312,
    PRM_2339_SollLlmOption = 2339,
    PRM_2415_SollLlmInterface2 = 2415,
    PRM_2418_DiagnosisSelection = 2418,
    PRM_2755_SollPosEncoderSelect = 2755,
    PRM_2761_DataDefinitionVersion = 2761,
    /// <summary>
    /// Maximum stroke exists twice: 2859, named for a 16-bit value, and 6256, named for a 32-bit
    /// value. They are distinct members and do not alias each other.
    /// </summary>
    PRM_2859_MaxStrokeU16 = 2859,
    PRM_3006_ProfibusIdentNumber = 3006,
    PRM_3059_SollBusChannelsCount = 3059,
    PRM_3156_ExVersion = 3156,
    PRM_3484_ResetChartFilesCommandParameter = 3484,
    PRM_3589_InternalSetpoint = 3589,
    PRM_3633_DeviceIdentcode = 3633,
    PRM_3657_WarningTorqueOpen = 3657,
    PRM_3667_WarningTorqueClose = 3667,
    PRM_4136_IndicatorLedColor1 = 4136,
    PRM_4137_IndicatorLedColor2 = 4137,
    PRM_4138_IndicatorLedColor3 = 4138,
    PRM_4139_IndicatorLedColor4 = 4139,
    PRM_4140_IndicatorLedColor5 = 4140,
    PRM_4270_ModulatingBehaviour = 4270,
    PRM_4382_FFPDTagTarget = 4382,
    PRM_4437_SILVersion = 4437,

    // Maintenance data

    PRM_4714_ContactorValue = 4714,
    /// <summary>
    /// The maintenance values at 4714 to 4717 and their limits at 4723 to 4728 are not a fixed
    /// offset apart: 4714 pairs with 4723 (+9), 4715 with 4725 (+10), 4716 with 4726 (+10) and 4717
    /// with 4728 (+11). A limit therefore has to be named, not computed from its value.
    /// </summary>
    PRM_4715_ORingValue = 4715,
    PRM_4716_LubricantValue = 4716,
    PRM_4717_ElectronicsValueId = 4717,
    PRM_4719_MaintenanceIntervalValue = 4719,
    PRM_4723_ContactorLimit = 4723,
    PRM_4725_ORingLimit = 4725,
    PRM_4726_LubricantLimit = 4726,
    PRM_4728_ElectronicsLimitId = 4728,
    PRM_4730_MaintenanceIntervalVisibility = 4730,

    // Different sources can be used for maintenance parameters

    PRM_4731_Maintenance = 4731, // From maintenance, don't know currently what the difference is
    /// <summary>
    /// Maximum and minimum temperatures appear for the actuator (4757, 4761), twice for MWG
    /// (4760/4764 and 4771/4772) and for the controls (4765, 4766). The two MWG pairs carry
    /// different numbers despite near-identical names.
    /// </summary>
    PRM_4757_MaxTemperatureActuator = 4757,
    PRM_4760_MaxTemperatureMWG = 4760,
    PRM_4761_MinTemperatureActuator = 4761,
    PRM_4764_MinTemperatureMWG = 4764,
    PRM_4765_MaxTempControls = 4765,
    PRM_4766_MinTempControls = 4766,
    PRM_4771_MaxTempMWG = 4771,
    PRM_4772_MinTempMWG = 4772,

    /// <summary>
    /// PRM_4779_MotorType and PRM_5518_MotorType share a name suffix but not a value.
    /// </summary>
    PRM_4779_MotorType = 4779,
    PRM_4819_CommandResetDevice = 4819,
    PRM_4846_LongTermRecordingStartStop = 4846,
    PRM_4847_SetAdjustEndPositionClose = 4847,
    PRM_4849_SetEndPositionCommandViaServiceInterfaceUnlocked = 4849,
    PRM_4850_SetEndPositionCommandViaServiceInterfaceActive = 4850,
    PRM_4851_SetEndPositionClose = 4851,
    PRM_4852_SetAdjustEndPositionOpen = 4852,
    PRM_4853_SetEndPositionOpen = 4853,
    /// <summary>
    /// This reset parameter, like 3484 and 4892, also has a ParameterNNNN alias further down with
    /// the same value.
    /// </summary>
    PRM_4881_ResetOperationalDataCommandParameter = 4881,
    PRM_4886_MechanicsValue = 4886,
    PRM_4891_MechanicsLimit = 4891,
    PRM_4892_ResetMaintenanceValuesCommandParameter = 4892,
    PRM_4893_MaintenanceIntervalLimit = 4893,
    PRM_4896_MwgCloseTime = 4896,
    PRM_4897_MwgOpenTime = 4897,
    PRM_4929_ParamHartLongTagLatinId = 4929,
    PRM_4930_ParamHartLongTagId = 4930,
    PRM_4959_FwVersionMwgModule = 4959,
    PRM_4962_MwgHwInfo1 = 4962,
    PRM_5062_MaxVibration = 5062,
    PRM_5066_FunctionPlanType = 5066,
    PRM_5068_OperatingHours = 5068,
    PRM_5076_VersionFqm = 5076,
    PRM_5080_SollFqm = 5080,
    PRM_5083_FqmHwArticleNumber = 5083,
    PRM_5091_SollMotorControl = 5091,
    PRM_5100_VersionMotorControl = 5100,
    PRM_5111_SarvNumberOfRevolutionsMin = 5111, // corresponds to spec's SA_RV_REVOLUTIONS_MIN
    PRM_5112_SarvNumberOfRevolutionsMax = 5112, // corresponds to spec's SA_RV_REVOLUTIONS_MAX
    PRM_5114_NominalSpeed = 5114,
    /// <summary>
    /// The motor data members 1336, 4779, 5123, 5124, 5145 to 5149, 5246, 5247, 5325 and 5402 each
    /// also have a Number_ alias further down that holds the same value.
    /// </summary>
    PRM_5123_MotRStat = 5123,
    PRM_5124_MotIRated = 5124,

    // ReSharper disable once StringLiteralTypo
    PRM_5138_ActuatorType = 5138,
    PRM_5145_MotTrqRated = 5145,
    PRM_5146_MotUpmRated = 5146,
    PRM_5147_MotPolePairs = 5147,
    PRM_5148_MotPowerRated = 5148,
    PRM_5149_MotEfficiency = 5149,
    PRM_5167_SetEndPosWithStroke = 5167,
    PRM_5168_MwgStroke = 5168,
    PRM_5204_FunctionPlanVersionSgx = 5204,
    PRM_5213_MeanTorqueValue = 5213,
    PRM_5226_MaxMotorStartsPerHour = 5226,
    PRM_5227_MaxMotorRunningTimePerHour = 5227,
    PRM_5246_MotURated = 5246,
    PRM_5247_MotConnectType = 5247,
    PRM_5269_MpvHomeport = 5269,
    PRM_5277_ModbusConnectionType = 5277,
    PRM_5325_MotRsCorrFact = 5325,
    /// <summary>
    /// The RGB colour members are 5390 for LED 4, 5392 for LED 2 and 5393 for LED 1, so they are
    /// not in LED order. The RYB and DuoLed members at 5795 to 5798 cover LEDs 2 to 5.
    /// </summary>
    PRM_5390_IndicatorLedColor4_RGB = 5390,
    PRM_5392_IndicatorLedColor2_RGB = 5392,
    PRM_5393_IndicatorLedColor1_RGB = 5393,
    PRM_5402_SpecialMotorArtNo = 5402,
    PRM_5433_AvgMwgOpenTime = 5433,
    PRM_5439_AvgMwgCloseTime = 5439,
    PRM_5489_VersionBaseboard = 5489,
    PRM_5515_DirectionOfMotorRotation = 5515,
    PRM_5518_MotorType = 5518,
    PRM_5519_GearboxVariant = 5519,

    // ReSharper disable InconsistentNaming
    PRM_5520_ProfoxType = 5520,
    PRM_5521_ProfoxQuarterTurnActuatorType = 5521,
    PRM_5522_ProfoxMultiTurnActuatorType = 5522,
    PRM_5523_ProfoxLinearActuatorType = 5523,
    PRM_5524_MinPositioningTime = 5524,
    PRM_5525_MaxRotationalSpeed = 5525,
    PRM_5526_MaxThrustSpeed = 5526,
    // ReSharper restore InconsistentNaming

    PRM_5535_VirtualSwitchPosition = 5535,
    PRM_5538_MwgPositionOpen_Pfx = 5538,
    PRM_5539_MwgPositionClose_Pfx = 5539,
    PRM_5542_TorqueProfileOperation = 5542,
    PRM_5569_VersionEOSS = 5569,
    PRM_5573_ComparativeProfileRecording = 5573,
    PRM_5576_VersionIoInterface1 = 5576,
    PRM_5585_MainsVoltage = 5585,
    PRM_5600_UnixTimestamp = 5600,

    // ReSharper disable InconsistentNaming
    PRM_5614_TigronActuatorSize = 5614,
    PRM_5615_TigronMaxTurns = 5615,
    // ReSharper restore InconsistentNaming

    PRM_5660_SollLlmBase = 5660,
    PRM_5723_VersionLlmBatt = 5723,
    PRM_5725_SollLlmBatt = 5725,
    PRM_5731_VersionSaxOption = 5731,
    PRM_5739_VersionIoInterface2 = 5739,
    /// <summary>
    /// Open and close come first here (5767, 5768), followed by the four precise min/max limits.
    /// </summary>
    PRM_5767_TrippingTorqueOpenPrecise = 5767,
    PRM_5768_TrippingTorqueClosePrecise = 5768,
    PRM_5769_TrippingTorqueOpenMinPrecise = 5769,
    PRM_5770_TrippingTorqueOpenMaxPrecise = 5770,
    PRM_5771_TrippingTorqueCloseMinPrecise = 5771,
    PRM_5772_TrippingTorqueCloseMaxPrecise = 5772,
    PRM_5780_VersionSafetyLogic = 5780,
    PRM_5786_VersionDA2InOut = 5786,
    PRM_5788_SollLlmDAInOut = 5788,
    PRM_5795_IndicatorLedColor2_RYB = 5795,
    PRM_5796_IndicatorLedColor3_DuoLed = 5796,
    PRM_5797_IndicatorLedColor4_RYB = 5797,
    PRM_5798_IndicatorLedColor5_DuoLed = 5798,
    PRM_6256_MaxStrokeU32 = 6256,
    /// <summary>
    /// 6285 to 6299 form one run without gaps, from the four DI members through the upper-case
    /// drive and torque settings.
    /// </summary>
    PRM_6285_DI01 = 6285,
    PRM_6286_DI02 = 6286,
    PRM_6287_DI03 = 6287,
    PRM_6288_DI04 = 6288,
    PRM_6289_DRIVE_PAUSE_FACTOR = 6289,
    PRM_6290_TIME_BASE = 6290,
    PRM_6291_SWITCHOFF_TYPE_OPEN = 6291,
    PRM_6292_SWITCHOFF_TYPE_CLOSE = 6292,
    PRM_6293_TORQ_OVERLOAD_PROTECT = 6293,
    PRM_6294_CLOSING_ROTATION = 6294,
    PRM_6295_STANDSTILL_INTERVAL = 6295,
    PRM_6296_TORQ_BYPASS = 6296,
    PRM_6297_POS_Y = 6297,
    PRM_6298_POS_Z = 6298,
    PRM_6299_TORQUE_SWITCHOFF_ESD = 6299,
    /// <summary>
    /// The four Profinet inputs are 6301 to 6304 and their inverted flags are 6305 to 6308. Each
    /// flag is therefore its input plus 4, unlike the older digital inputs, whose flags are one
    /// above.
    /// </summary>
    PRM_6301_Profinet_DigitalInput_1 = 6301,
    PRM_6302_Profinet_DigitalInput_2 = 6302,
    PRM_6303_Profinet_DigitalInput_3 = 6303,
    PRM_6304_Profinet_DigitalInput_4 = 6304,
    PRM_6305_Profinet_DigitalInputInverted_1 = 6305,
    PRM_6306_Profinet_DigitalInputInverted_2 = 6306,
    PRM_6307_Profinet_DigitalInputInverted_3 = 6307,
    PRM_6308_Profinet_DigitalInputInverted_4 = 6308,
    PRM_6331_SollLlmD2InD3Out = 6331,
    PRM_6333_VersionD2InD3Out = 6333,
    PRM_6342_SollSafetyLogic = 6342,
    PRM_6345_SollD6In115V = 6345,
    PRM_6347_VersionD6In115V = 6347,
    PRM_6386_ACT_SIZE = 6386,

    // Safety Parameter

    PRM_6390_SollEOSS = 6390,
    /// <summary>
    /// The four end-position commands pair close and open variants. 6394 and 6395 are named as
    /// working from the current position, and 6396 and 6397 as working from the opposite end
    /// position, each using the stroke.
    /// </summary>
    PRM_6394_SetEndpositionCloseAsCurrentMinusStroke = 6394,
    PRM_6395_SetEndpositionOpenAsCurrentPlusStroke = 6395,
    PRM_6396_SetEndpositionCloseAsEndpositionOpenMinusStroke = 6396,
    PRM_6397_SetEndpositionOpenAsEndpositionClosePlusStroke = 6397,
    PRM_6398_TriggerReadOutSafetyParameter = 6398,
    PRM_6408_TRQ_SCALFACT_OPEN = 6408,
    PRM_6409_TRQ_SCALFACT_CLOSE = 6409,

    // VersionbBtModule
    PRM_6442_SollBtModule = 6442,
    PRM_6443_VersionBtModule = 6443,
    PRM_6448_AbsolutePositionLimitActivation = 6448,
    PRM_6449_AbsolutePositionLimitOpen = 6449,
    PRM_6450_AbsolutePositionLimitClose = 6450,

    // MPV Data Id's
    PRM_6427_Valve_ManufacturerId = 6427,
    PRM_6428_Valve_TypeId = 6428,
    PRM_6429_Valve_Nominal_Torque_Thrust = 6429,
    PRM_6430_Valve_Number_Of_Strokes = 6430,
    PRM_6431_Valve_Production_Date = 6431,
    PRM_6432_Valve_SerialNumber = 6432,

    // External 24V module parameters
    PRM_6526_SollInOut24VExt = 6526,
    PRM_6528_VersionInOut24VExt = 6528,

    // Capacitor module parameters
    PRM_6553_SollCapacitorModule = 6553,
    PRM_6555_VersionCapacitorModule = 6555,

    /// <summary>
    /// Declared out of order like the valve members. Its value stays 2176 regardless of position.
    /// </summary>
    PRM_2176_Device_Production_Date = 2176,
    PRM_6435_MaintenanceAssessment_Surrounding = 6435,
    PRM_6436_MaintenanceAssessment_Criticality = 6436,

    /// <summary>
    /// Its name carries no number, and its value is far above every other member. The
    /// ObsoleteAttribute, imported through System at the top, marks each use as obsolete without
    /// turning it into an error.
    /// </summary>
    [Obsolete("Only used temporary in CDT2, can be removed if no more needed")]
    KeepAliveParameter = 21759,

    /// <summary>
    /// Plain name of PRM_1762 (serial number of the control).
    /// </summary>
    SerialNumber = PRM_1762_SerialNumber,

    /// <summary>
    /// Serial and order number parameters written to a firmware card. Their parameter numbers
    /// are not known here, so they hold negative values that match no data object (a lookup
    /// reports them as not present) until the real numbers are filled in.
    /// </summary>
    LastExpeditionFactoryOrderNumber = -2,
    LastExpeditionSerialNumber = -3,
    ExtendedSerialNumber = -4,
    IfxAutomationTypeSerialNumber = -5,
    AdditionalSerialNumber = -6,

    /// <summary>
    /// Names the Renlanix service (011) uses. Parameter 1759 is the one the keep-alive reads.
    /// </summary>
    StatusBitForTheExtendedDiagnostic = 1759,
    /// <summary>
    /// DeviceIdentcode equals PRM_3633. StatusBitForTheExtendedDiagnostic holds 1759, the same
    /// value as PRM_1759_FirmwareVersion, so each pair compares equal, and ToString may return
    /// either name.
    /// </summary>
    DeviceIdentcode = PRM_3633_DeviceIdentcode,

    /// <summary>
    /// Parameter whose unrequested update tells a move request (value 1) of the device. Its
    /// number is not known here, so like the entries above it holds a negative value that
    /// matches no data object until the real number is filled in.
    /// </summary>
    FunctionBlockChangeIndicationBit = -7,

    /// <summary>
    /// Operational data the asset management (004) reads from a device configuration whose numbers
    /// are not known here: like the entries above they hold negative values that match no data
    /// object (the reader skips them) until the real numbers are filled in.
    /// </summary>
    PRM_AvailableBus = -8,
    /// <summary>
    /// The run from -8 to -21 continues without gaps. Enum.IsDefined returns true for these
    /// negative values because they are declared, so IsDefined alone accepts them, and only the
    /// sign separates them from the positive parameter numbers.
    /// </summary>
    PRM_ProductName = -9,
    PRM_ValveCommissioningDate = -10,
    PRM_ValveServiceContact = -11,
    PRM_ValveMaxPermissibleTorque = -12,
    PRM_ValveNominalDiameter = -13,
    PRM_ValveCompressionStage = -14,
    PRM_ValvePressureTemperatureClass = -15,
    PRM_ValveOperatingPressure = -16,
    PRM_ValveMedium = -17,
    PRM_ValveMaxFlowRate = -18,
    PRM_ValveOperatingTemperature = -19,
    PRM_ValveFlangeSize = -20,
    PRM_ValveOverallLength = -21,

    /// <summary>
    /// Names the CDT2 screens (017) use for parameters listed above: the number in each name is
    /// the parameter number, so each is an alias of the member of that number.
    /// </summary>
    ID1969_AbsoluteNominalSwitchingTorqueOpen = PRM_1969_NomTorqueOpen,
    /// <summary>
    /// Because these aliases equal their targets, ID2036_TorqueFaultLimitSwitchingTorqueOpen ==
    /// PRM_2036_TrippingTorqueLimitNmOpen is true. A switch cannot list both as case labels, since
    /// the constant values would duplicate.
    /// </summary>
    ID2036_TorqueFaultLimitSwitchingTorqueOpen = PRM_2036_TrippingTorqueLimitNmOpen,
    ID2041_TorqueFaultLimitSwitchingTorqueClose = PRM_2041_TrippingTorqueLimitNmClose,
    ID2088_AbsoluteNominalSwitchingTorqueClose = PRM_2088_NomTorqueClose,
    ID3657_TorqueWarningValueSwitchingTorqueOpen = PRM_3657_WarningTorqueOpen,
    ID3667_TorqueWarningValueSwitchingTorqueClose = PRM_3667_WarningTorqueClose,
    /// <summary>
    /// Each Number_NNNN equals the member with value NNNN; for example, Number_5147 is
    /// PRM_5147_MotPolePairs.
    /// </summary>
    Number_1336 = PRM_1336_MotTrqBreak,
    Number_4779 = PRM_4779_MotorType,
    Number_5123 = PRM_5123_MotRStat,
    Number_5124 = PRM_5124_MotIRated,
    Number_5145 = PRM_5145_MotTrqRated,
    Number_5146 = PRM_5146_MotUpmRated,
    Number_5147 = PRM_5147_MotPolePairs,
    Number_5148 = PRM_5148_MotPowerRated,
    Number_5149 = PRM_5149_MotEfficiency,
    Number_5246 = PRM_5246_MotURated,
    Number_5247 = PRM_5247_MotConnectType,
    Number_5325 = PRM_5325_MotRsCorrFact,
    Number_5402 = PRM_5402_SpecialMotorArtNo,
    /// <summary>
    /// Each ParameterNNNN equals the reset command parameter with that number, such as 3484 for
    /// PRM_3484_ResetChartFilesCommandParameter.
    /// </summary>
    Parameter3484 = PRM_3484_ResetChartFilesCommandParameter,
    Parameter4881 = PRM_4881_ResetOperationalDataCommandParameter,
    Parameter4892 = PRM_4892_ResetMaintenanceValuesCommandParameter,
    /// <summary>
    /// These aliases carry the number of the member they alias, but their wording differs from that
    /// member's name. The shared value, not the wording, decides which data object is meant.
    /// </summary>
    PRM_1754_Nameplate_Article_Number_LCB = PRM_1754_ArticleNumberLcb,
    PRM_1875_Serial_No_OSS = PRM_1875_ArticleNumberMWG,
    PRM_1879_Complete_Model_Ident_Number_MWG = PRM_1879_SerialNumberOSS,
    PRM_5080_FQMAvailable = PRM_5080_SollFqm,
    PRM_5083_HwArticleNumber = PRM_5083_FqmHwArticleNumber,

    /// <summary>
    /// The device's own identifiers of the maintenance values and limits (value and limit of
    /// each maintenance category), used by the maintenance screen of CDT2.
    /// </summary>
    SP_MaintenanceReversingContactorValueInPercent = PRM_4714_ContactorValue,
    SR_MaintenanceReversingContactorLimitInPercent = PRM_4723_ContactorLimit,
    SP_MaintenanceOringVal = PRM_4715_ORingValue,
    SR_MaintenanceOringLimit = PRM_4725_ORingLimit,
    SP_MaintenanceOrVal = PRM_4716_LubricantValue,
    SR_MaintenanceOrLimit = PRM_4726_LubricantLimit,
    SP_MaintenanceElectronicsValueInPercent = PRM_4717_ElectronicsValueId,
    SR_MaintenanceElectronicsLimitInPercent = PRM_4728_ElectronicsLimitId,
    /// <summary>
    /// The SP_ and SR_ members both named MaintenancePresence map to the mechanics value 4886 and
    /// limit 4891. SR_MaintenanceUseInterval maps to 4730 and has no SP_ partner.
    /// </summary>
    SP_MaintenancePresence = PRM_4886_MechanicsValue,
    SR_MaintenancePresence = PRM_4891_MechanicsLimit,
    SP_MaintenanceIntervalVal = PRM_4719_MaintenanceIntervalValue,
    SR_MaintenanceIntervalMax = PRM_4893_MaintenanceIntervalLimit,
    SR_MaintenanceUseInterval = PRM_4730_MaintenanceIntervalVisibility,

    /// <summary>
    /// Parameters the CDT2 screens (017) read whose numbers are not known here: like the entries
    /// above they hold negative values that match no data object (a lookup reports them as not
    /// present) until the real numbers are filled in.
    /// </summary>
    ACTUATOR_TYPE = -22,
    /// <summary>
    /// The negative run continues here from -22 without gaps, each value used once.
    /// </summary>
    ASN_AS_ttSNo = -23,
    ASN_Comment = -24,
    ConfigurationWrongError = -25,
    FirmwareError = -26,
    HardwareConfigurationError = -27,
    DCS_COM_ConfigParameterSet = -28,
    DCS_CommunicationProtocolType = -29,
    DeviceNameConfigurationShort = -30,
    DeviceNameInformationShort = -31,
    Diagn_DeviceIdentCod = -32,
    Diagn_SerialNo = -33,
    Diagn_ViewDataDefVersion = -34,
    Diagn_ViewFirmwareVersion = -35,
    Diagn_ViewTimeSinceRestart = -36,
    MAG_TYM = -37,
    OC = -38,
    OCA = -39,
    PCT_6 = -40,
    SCTF_6 = -41,
    SDTF_6 = -42,
    TSA = -43,
    MIN_MAX_OUT_OF_FORCE_RANGE = -44,
    SR_DeviceDesignType = -45,
    SR_MaintenanceOringLimitMin = -46,
    SR_PwrLostFilterMaxEnergy = -47,
    ODA_SerialNumber = -48,
    ODA_actuatorOrderNumbers = -49,
    PortAiUnscaled1 = -50,
    PortAiUnscaled2 = -51,
    PortAoValue1 = -52,
    PortAoValue2 = -53,
    PositionEncoderSelection = -54,
    SafetyVersion = -55,
    SafetyVersionString = -56,
    SwitchPositionAVS = -57,
    System_Param_Save_Timestamp = -58,
    /// <summary>
    /// -59 is the lowest value in use, so a further member of this kind should take -60 to stay
    /// unique.
    /// </summary>
    UsrTableDesiredDrvModuleOutShaftType = -59
}
