/*
 * Sorts ImaticDeviceType values into plate categories through four extension predicates. Each is a
 * switch that returns true for a fixed set of enum members and false for every other value. They
 * share no state and can be called in any order. The sets overlap: IMC16 is both an interface
 * plate and an encoder plate, so code that branches on these checks one after another sends IMC16
 * down whichever of the two it tests first.
 */
namespace Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models
{
    public static class DeviceTypeExtensions
    {
        /// <summary>
        /// True only for DIM02, IMC02, DisplayPlateSw5 and DisplayPlateGw2.
        /// </summary>
        public static bool IsDisplayPlate(this ImaticDeviceType deviceType)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.DIM02:
                case ImaticDeviceType.IMC02:
                case ImaticDeviceType.DisplayPlateSw5:
                case ImaticDeviceType.DisplayPlateGw2:
                    return true;
            }

            // Any value not listed falls through to false, including a cast integer that matches
            // no declared member.
            return false;
        }

        /// <summary>
        /// True only for DIM01, IMC01, IMC11, IMC21 and the base plates PowerLogicDi, ControlLogicDi and MA9_2AC_AC_DC_DI_DA.
        /// </summary>
        public static bool IsBasePlate(this ImaticDeviceType deviceType)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.DIM01:
                case ImaticDeviceType.IMC01:
                case ImaticDeviceType.IMC11:
                case ImaticDeviceType.IMC21:
                case ImaticDeviceType.PowerLogicDiBasePlate:
                case ImaticDeviceType.ControlLogicDiBasePlate:
                case ImaticDeviceType.MA9_2AC_AC_DC_DI_DA:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True for IMC04, IMC05, IMC14 to IMC17, IMCITF and each MA9_2Dual_AS_Intf member; IMC16
        /// also passes IsEncoderPlate.
        /// </summary>
        public static bool IsInterfacePlate(this ImaticDeviceType deviceType)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.IMC04:
                case ImaticDeviceType.IMC05:
                case ImaticDeviceType.IMC14:
                case ImaticDeviceType.IMC15:
                case ImaticDeviceType.IMC16:
                case ImaticDeviceType.IMC17:
                case ImaticDeviceType.IMCITF:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_CANOpen:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_ASinterface:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_RS_485:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_Profinet:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_ModbusTCPIP:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_Profibus:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_EthernetIP:
                case ImaticDeviceType.MA9_2Dual_AS_Intf_DeviceNet:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// True for IMC06, IMC16, MWG_SD, MWG_ST and the three Em6 remote members; for example,
        /// IMC16 returns true here and from IsInterfacePlate.
        /// </summary>
        public static bool IsEncoderPlate(this ImaticDeviceType deviceType)
        {
            switch (deviceType)
            {
                case ImaticDeviceType.IMC06:
                case ImaticDeviceType.IMC16:
                case ImaticDeviceType.MWG_SD:
                case ImaticDeviceType.MWG_ST:
                case ImaticDeviceType.Em6Remote_DIAO_EF:
                case ImaticDeviceType.Em6_Remote_DialModule:
                case ImaticDeviceType.Em6_Remote_2Dis_DI:
                    return true;
            }

            // A value that is false in all four predicates belongs to none of these categories.
            return false;
        }
    }
}
