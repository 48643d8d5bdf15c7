/*
 * Product identifiers with explicit numbers; Unknown is 3, not last, and 15 to 19 are skipped.
 */
namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public enum DeviceProduct
    {
        AC2 = 0,
        SGx = 1,
        AC1 = 2,
        Unknown = 3,
        AM = 4,
        TIGRON = 5,
        PROFOX = 6,
        MEC3 = 7,
        iMatic = 8,
        Clicker = 9,
        SevenPro = 10,
        SevenProMod = 11,
        SevenEco = 12,
        SevenEcoMod = 13,
        AC2_FQM = 14,
        Rotork = 20,
        SEVEN_PR = 21,
        TestProduct = 222,
    }
}
