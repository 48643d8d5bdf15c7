/*
 * Names the process image text ids of device descriptions as an enum whose values count up from
 * zero in declaration order. Each member carries a German Description text that marks it as a byte
 * or a register. In the first block, that text also marks it as an input or an output. The members
 * from T_ID_ACT_VALVUE_POS on say only register. None is an alias of the zero value.
 */
using System.ComponentModel;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
	public enum ETextId
	{
		/// <summary>
		/// Pinned to zero so that every later member, none of which has an explicit value, counts
		/// on from it: T_ID_LOG1 is 1, T_ID_RESERVE_INPUT is 11 and T_ID_RESERVE_OUTPUT is 24.
		/// </summary>
		[Description(@"Default-Wert")]
		T_ID_UNDEFINED = 0,

		/// <summary>
		/// Inputs run from T_ID_LOG1 (1) to T_ID_RESERVE_INPUT (11); moving, removing or inserting
		/// a member anywhere above the end shifts the number of every member below it.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_LOG1,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_LOG2,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_ACTPOS,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_ACTPOS_E2,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_INPUT_AIN_1,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_TORQUE,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_INPUT_AIN_2,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_RPM,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_RPM_T_ID_RESERVE_INPUT,

		/// <summary>
		/// Its Description says register, where the input members around it say byte.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register (Eingang)")]
		T_ID_RESERVE_INPUT_T_ID_RESERVE_INPUT,

		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_RESERVE_INPUT,

		/// <summary>
		/// Outputs start here at 12 and run to T_ID_RESERVE_OUTPUT (24); this member and
		/// T_ID_CMDDOUT_PVST are described as registers, the rest of the block mostly as bytes.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register (Ausgang)")]
		T_ID_CMD_T_ID_SPEEDSETPOINT,

		[Description(@"TextId für ein Prozessabbild-Register (Ausgang)")]
		T_ID_CMDDOUT_PVST,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_SPEEDSETPOINT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_POSITIONSETPOINT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_SPEEDSETPOINT_T_ID_RESERVE_OUTPUT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_RESERVE_OUTPUT_T_ID_SPEEDSETPOINT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_ADDCMD_T_ID_DIRPOS,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_DIRPOS,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_ACUTALPROCESSVALUE,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_AOUT1,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_AOUT2,

		[Description(@"TextId für ein Prozessabbild-Register (Ausgang)")]
		T_ID_RESERVE_OUTPUT_T_ID_RESERVE_OUTPUT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_RESERVE_OUTPUT,

		/// <summary>
		/// Text ids of the device descriptions that the fieldbus monitor of CDT2 (017) gives a display
		/// type of its own. They follow the members above, so the numbers above stay as they are.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_ACT_VALVUE_POS,

		/// <summary>
		/// These registers continue the count, T_ID_ACT_VALVUE_POS at 25 and this member at 26, and
		/// their Description names no direction.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SETPOINT_POS,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_ACT_VALVE_POS_FLOAT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SETPOINT_POS_FLOAT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SYSTEM_PRESSURE,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_PROCESS_ACTUAL_VALUE_FLOAT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_MOTOR_TORQUE,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_PROCESS_SETPOINT_PERCENT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_ACT_VALVE_POS_PERCENT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_E5004,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_DEVICE_TYPE,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SWITCH_STATES_G1,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SWITCH_STATES_G2,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SWITCH_STATES_G3,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SETPOINT_POS_PERCENT,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_MOD_SERIAL_NO_12ASCII_789,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_Value_674,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_IntermediatePositions_14,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_DEVICE_INFO_1,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_DEVICE_INFO_2,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_DEVICE_INFO_3,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_L2B_F470_CURR_POSITION,

		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_JOB_THREE_POINT_LOWERING,

		/// <summary>
		/// Last member, at 48; a text id appended after it keeps every earlier number. None adds no
		/// new value because it reuses 0, so Enum.ToString on 0 may give either name.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register")]
		T_ID_SWITCH_AND_TORQUE_STATES,

		/// <summary>
		/// No text id: the value a text id that does not parse leaves (T_ID_UNDEFINED).
		/// </summary>
		None = T_ID_UNDEFINED
	}
}
