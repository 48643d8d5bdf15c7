/*
 * AC2 product variants numbered 0 to 8; MapToProductVariantAC2 casts integers into them.
 */
namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    public enum ProductVariantAC2
    {
        Undefined = 0,
        Standard = 1,
        Hydraulic = 2,
        MPV = 3,
        LPV = 4,
        SARV = 5,
        SARV_MPV = 6,
        SARV_SRF = 7,
        SRF = 8,
    }
}
