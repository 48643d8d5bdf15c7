/*
 * Device type identifiers with explicit numbers: Unknown is -1, and the values have gaps (22, 26
 * to 74, 76 to 89), so a member's number cannot be worked out from its position in the list.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public enum DeviceType
    {
        Unknown = -1, 
        AC1 = 0, 
        AC2 = 1, 
        SGx = 2, 
        PRISANIA_Ectron = 3, 
        PRISANIA_Profitron = 4, 
        EPAC1_V3 = 5, 
        iMatic_V003 = 6, 
        iMatic_V005 = 7, 
        MaticC = 8, 
        MAticC_V005 = 9,
        EPAC2 = 10, 
        SchubN = 11, 
        SchubR = 12,
        AC2_FQM = 13, 
        PROFOX = 14, 
        TIGRON = 15, 
        MEC3 = 16, 
        SchwenkN = 17, 
        SchwenkR = 18, 
        Clicker = 19, 
        Rotork = 20, 
        SEVEN_PR = 21,
        TIGRON_Safety = 23,
        AC2_FL = 24,
        AC2_FL_FQM = 25,

        AM_01_00 = 75,

        AM_01_0x = 90,
        TestType = 222
    };
}
