/*
 * Builds the title shown for a device. Plant nodes show only their device tag, and every other
 * product type shows the variant's display name, a dash and the tag; a variant named X with tag T1
 * gives "X - T1". The first overload packs type and variant into a ProductVariant and delegates.
 */
using Alrinia.FX.App.CDT2.Ui.Common.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
namespace Alrinia.FX.App.CDT2.Ui.Common.Helper
{
    /// <summary>
    /// Is used to create the name which should be displayed.
    /// </summary>
    public static class DisplayNameHelper
    {
        public static string CreateDisplayName(string deviceTag, ProductType productType, int? variant)
        {
            return CreateDisplayName(deviceTag, new ProductVariant(productType, variant));
        }

        public static string CreateDisplayName(string deviceTag, ProductVariant productVariant)
        {
            if (productVariant.ProductType == ProductType.PlantNode)
            {
                return deviceTag;
            }
            else
            {
                return productVariant.GetDisplayName() + " - " + deviceTag;
            }
        }
    }
}
