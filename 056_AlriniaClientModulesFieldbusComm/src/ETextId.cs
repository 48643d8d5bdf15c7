using System.ComponentModel;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription
{
	/// <summary>
	/// Only T_ID_UNDEFINED has an explicit value, zero, so an unset field reads as undefined; later
	/// members number on from it.
	/// </summary>
	public enum ETextId
	{
		[Description(@"Default-Wert")]
		T_ID_UNDEFINED = 0,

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
		/// Names joining two ids mark a register spanning two entries, as the Description text says
		/// for some of them.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register (Eingang)")]
		T_ID_RESERVE_INPUT_T_ID_RESERVE_INPUT,

		/// <summary>
		/// Members are numbered implicitly by position, so inserting before this point changes the
		/// value of every later entry.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Byte (Eingang)")]
		T_ID_RESERVE_INPUT,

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

		/// <summary>
		/// Register variant that combines two reserve output entries, per its Description.
		/// </summary>
		[Description(@"TextId für ein Prozessabbild-Register (Ausgang)")]
		T_ID_RESERVE_OUTPUT_T_ID_RESERVE_OUTPUT,

		[Description(@"TextId für ein Prozessabbild-Byte (Ausgang)")]
		T_ID_RESERVE_OUTPUT,
	}
}
