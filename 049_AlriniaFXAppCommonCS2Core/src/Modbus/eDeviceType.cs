/*
 * Internal device kind codes; values are explicit with gaps, so casting an unlisted number such as
 * 5 gives an unnamed value.
 */
namespace Alrinia.FX.App.Common.CS2.Core.Modbus
{
    internal enum eDeviceType
    {
        UNKNOWN = 0,
        RENLANIX = 1,
        AUMAMATIC = 2,
        PRISANIA_FLASH_1K = 3,
        PRISANIA_FLASH_2K = 4,
        LIMITORQUE = 7,
        PRIDATRA_IMATIC_V003 = 8,
        PRIDATRA_IMATIC_V005 = 9,
        RENLANIX2 = 10,
        SGM = 11,
        FQM = 12,
        PROFOX = 14,
        TIGRON = 15,

        MIXED = 255
    }
}
