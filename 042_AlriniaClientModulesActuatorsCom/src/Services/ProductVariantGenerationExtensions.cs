using System;
using System.Linq;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Services;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Common.General.Actuator
{
    /// <summary>
    /// Generation of a firmware version of a product variant, as the firmware versions shipped
    /// with the application (FirmwareVersionsResourceService) list it. Kept beside that service,
    /// since the lower parts holding ProductVariant cannot reach the shipped versions.
    /// </summary>
    public static class ProductVariantGenerationExtensions
    {
        /// <summary>
        /// The generation under which the shipped versions list this firmware version for the
        /// variant (the higher one when both generations list it). A version that is not shipped
        /// counts as Gen1, the generation of every device before the AC2 facelift.
        /// </summary>
        public static EGeneration GetGeneration(this ProductVariant productVariant, Version firmwareVersion)
        {
            if (productVariant == null || firmwareVersion == null)
            {
                return EGeneration.Gen1;
            }

            var generations = FirmwareVersionsResourceService.LoadVersions(productVariant.ProductType)
                .Where(x => x.EmbeddedVersion.FirmwareVersion == firmwareVersion
                            && (productVariant.Variant == null || x.EmbeddedVersion.VariantNumber == null || x.EmbeddedVersion.VariantNumber == productVariant.Variant))
                .Select(x => x.Generation)
                .ToList();

            return generations.Any() ? generations.Max() : EGeneration.Gen1;
        }
    }
}
