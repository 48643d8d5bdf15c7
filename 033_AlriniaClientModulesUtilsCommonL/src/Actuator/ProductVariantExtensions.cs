using System;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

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

        /// <summary>
        /// The newest generation a device of this product variant can be: the highest generation of
        /// the device idents that map to this variant (DeviceIdentTypeExtensions), so Gen2 for the
        /// AC2 (its facelift idents) and Gen1 for every other variant.
        /// </summary>
        public static EGeneration GetHighestGeneration(this ProductVariant productVariant)
        {
            var generations = Enum.GetValues(typeof(DeviceIdentType)).Cast<DeviceIdentType>()
                .Where(x => MapsTo(x, productVariant))
                .Select(x => x.GetGeneration())
                .ToList();
            return generations.Any() ? generations.Max() : EGeneration.Gen1;
        }

        private static bool MapsTo(DeviceIdentType deviceIdentType, ProductVariant productVariant)
        {
            try
            {
                return deviceIdentType.MapToProductVariant() == productVariant;
            }
            catch (ArgumentOutOfRangeException)
            {
                // Idents without a product variant belong to no variant.
                return false;
            }
        }
    }
}
