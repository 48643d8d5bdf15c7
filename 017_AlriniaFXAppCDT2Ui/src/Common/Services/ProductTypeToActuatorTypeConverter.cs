using Alrinia.Client.Modules.Statistics.Common.Logic.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.General.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    /// <summary>
    /// Maps a product variant to the actuator type that the usage statistics report.
    /// </summary>
    public static class ProductTypeToActuatorTypeConverter
    {
        /// <summary>
        /// A TIGRON of the safety variant reports TIGRON SIL, the Seven family reports Alrinia
        /// Seven; a null variant and types without a statistics kind report Unknown.
        /// </summary>
        public static ActuatorType MapToActuatorType(this ProductVariant productVariant)
        {
            if (productVariant == null)
            {
                return ActuatorType.Unknown;
            }

            switch (productVariant.ProductType)
            {
                case ProductType.AC2:
                    return ActuatorType.AC2;
                case ProductType.AC1:
                    return ActuatorType.AC1;
                case ProductType.AM:
                    return ActuatorType.AM;
                case ProductType.SGx:
                    return ActuatorType.SGx;
                case ProductType.iMatic:
                    return ActuatorType.iMatic;
                case ProductType.TIGRON:
                    return productVariant.Variant is int variant && variant.MapToProductVariantTigron() == ProductVariantTigron.Safety
                        ? ActuatorType.TIGRON_SIL
                        : ActuatorType.TIGRON;
                case ProductType.PROFOX:
                    return ActuatorType.PROFOX;
                case ProductType.MEC3:
                    return ActuatorType.MEC;
                case ProductType.RSTX100:
                    return ActuatorType.RSTX100;
                case ProductType.SevenPro:
                case ProductType.SevenProMod:
                case ProductType.SevenEco:
                case ProductType.SevenEcoMod:
                case ProductType.SEVEN:
                case ProductType.SEVEN_PR:
                    return ActuatorType.AlriniaSeven;
                default:
                    return ActuatorType.Unknown;
            }
        }
    }
}
