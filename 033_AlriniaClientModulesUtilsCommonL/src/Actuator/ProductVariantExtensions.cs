using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Common.General.Actuator
{
    /// <summary>
    /// Product families of a product variant, by the variants DeviceIdentType.MapToProductVariant
    /// gives: TIGRON variant 1 is the standard, variant 2 the safety (SIL) device; PROFOX variant 1
    /// is the standard device.
    /// </summary>
    public static class ProductVariantExtensions
    {
        public static bool IsAC2(this ProductVariant productVariant)
        {
            return productVariant?.ProductType == ProductType.AC2;
        }

        public static bool IsSGx(this ProductVariant productVariant)
        {
            return productVariant?.ProductType == ProductType.SGx;
        }

        public static bool IsTigronStandard(this ProductVariant productVariant)
        {
            return productVariant?.ProductType == ProductType.TIGRON && productVariant.Variant == 1;
        }

        public static bool IsTigronSafety(this ProductVariant productVariant)
        {
            return productVariant?.ProductType == ProductType.TIGRON && productVariant.Variant == 2;
        }

        public static bool IsProfoxStandard(this ProductVariant productVariant)
        {
            return productVariant?.ProductType == ProductType.PROFOX && productVariant.Variant == 1;
        }
    }
}
