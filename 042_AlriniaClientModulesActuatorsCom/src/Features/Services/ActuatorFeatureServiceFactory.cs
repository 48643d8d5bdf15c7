using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;

namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Features.Services
{
    /// <summary>
    /// Picks the feature service of a product family; the AC2 variant matters only for AC2.
    /// Products without a feature table throw.
    /// </summary>
    public class ActuatorFeatureServiceFactory
    {
        public ActuatorFeatureService Create(EmbeddedVersion embeddedVersion, ProductType productType,
            ProductVariantAC2 productVariantAc2 = ProductVariantAC2.Standard)
        {
            switch (productType)
            {
                case ProductType.AC2:
                    return new ActuatorFeatureServiceAC2(embeddedVersion, productVariantAc2);
                case ProductType.SGx:
                    return new ActuatorFeatureServiceSxy(embeddedVersion);
                case ProductType.TIGRON:
                    return new ActuatorFeatureServiceTigron(embeddedVersion);
                case ProductType.PROFOX:
                    return new ActuatorFeatureServiceProfox(embeddedVersion);
                case ProductType.MEC3:
                    return new ActuatorFeatureServiceMEC3(embeddedVersion);
                case ProductType.RSTX100:
                    return new ActuatorFeatureServiceRSTX100(embeddedVersion);
                default:
                    throw new ArgumentOutOfRangeException(nameof(productType), productType, null);
            }
        }
    }
}
