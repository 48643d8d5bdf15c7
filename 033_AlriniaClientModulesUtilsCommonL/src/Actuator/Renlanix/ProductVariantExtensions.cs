/*
 * Converts raw integers into the AC2, Profox and Tigron variant enums by a plain cast, and gives
 * the Tigron and Profox variants a display suffix. The cast keeps the number as it is, so a number
 * with no member, e.g. 9 for ProductVariantAC2, stays 9.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix
{
    public static class ProductVariantExtensions
    {
        public static ProductVariantAC2 MapToProductVariantAC2(this int val)
        {
            try
            {
                return (ProductVariantAC2)val;
            }
            catch
            {
                return ProductVariantAC2.Undefined;
            }
        }

        public static ProductVariantProfox MapToProductVariantProfox(this int val)
        {
            try
            {
                return (ProductVariantProfox)val;
            }
            catch
            {
                return ProductVariantProfox.Undefined;
            }
        }

        public static ProductVariantTigron MapToProductVariantTigron(this int val)
        {
            try
            {
                return (ProductVariantTigron)val;
            }
            catch
            {
                return ProductVariantTigron.Undefined;
            }
        }

        /**
         * selected value 0 -> "???", 1 -> no add label
         * selected value 2 -> Tigron is labeled "SIL"
         */
        public static string? GetDisplayName(this ProductVariantTigron prodVariant) 
        {
            // null means the name takes no suffix; any value other than 0 to 2, which the Tigron
            // cast can produce, throws ArgumentOutOfRangeException.
            return prodVariant switch
            {
                ProductVariantTigron.Undefined => "???",
                ProductVariantTigron.Standard => null,
                ProductVariantTigron.Safety => "SIL",
                _ => throw new ArgumentOutOfRangeException(nameof(prodVariant), prodVariant, null)
            };
        }

        /**
        * selected value 0 -> "???", 1 -> no add label
        */
        public static string? GetDisplayName(this ProductVariantProfox prodVariant)
        {
            // Profox has no labelled variant: Standard gives null and any value but 0 or 1 throws.
            return prodVariant switch
            {
                ProductVariantProfox.Undefined => "???",
                ProductVariantProfox.Standard => null,
                _ => throw new ArgumentOutOfRangeException(nameof(prodVariant), prodVariant, null)
            };
        }
    }
}
