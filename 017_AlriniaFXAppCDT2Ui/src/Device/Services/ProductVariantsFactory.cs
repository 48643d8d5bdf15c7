/*
 * Builds lists that pair product types or product variants with a display name, which is taken
 * from GetDisplayName on the value. GetProductVariant is an extension method that selects a
 * variant from such a list. The isOfficialVersion parameter is accepted by each public creator but
 * is never read. Every call returns a new list.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// Static class to provide a list of product variants.
    /// </summary>
    public static class ProductVariantsFactory
    {
        /// <summary>
        /// Creates the known renlanix device list.
        /// </summary>
        public static IList<ValueDisplayItem<ProductVariant>> CreateRenlanixVariants(bool isOfficialVersion)
        {
            // Each DeviceIdentType member is mapped to its ProductVariant and then labelled, and
            // the seven items keep the order written here.
            return new List<ValueDisplayItem<ProductVariant>>()
            {
                (CreateDisplayItem(DeviceIdentType.RenlanixActuator231.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuator232.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuatorVariant23_2.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuatorVariant06_4.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuatorVariant61_4.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuatorVariant22_2Beta.MapToProductVariant())),
                (CreateDisplayItem(DeviceIdentType.RenlanixActuatorVariant18_2.MapToProductVariant()))
            };
        }

        /// <summary>
        /// Creates display items for the known renlanix product types; isOfficialVersion does not
        /// change the result.
        /// </summary>
        public static IList<ValueDisplayItem<ProductType>> CreateRenlanixs(bool isOfficialVersion)
        {
            return new List<ValueDisplayItem<ProductType>>()
            {
                (CreateDisplayItem(ProductType.Ultimate)),
                (CreateDisplayItem(ProductType.Advanced)),
                (CreateDisplayItem(ProductType.Lite)),
                (CreateDisplayItem(ProductType.LinearLite)),
                (CreateDisplayItem(ProductType.Intelligent)),
                (CreateDisplayItem(ProductType.IntelligentPlus)),
            };
        }

        /// <summary>
        /// Creates display items for the given product types.
        /// </summary>
        public static IList<ValueDisplayItem<ProductType>> Create(bool isOfficialVersion, params ProductType[] types)
        {
            // Any number of types may be passed; an empty array gives an empty list, duplicates
            // each get their own item, and a null array throws when the foreach starts.
            List<ValueDisplayItem<ProductType>> ret = new List<ValueDisplayItem<ProductType>>();
            foreach(var type in types)
            {
                ret.Add(CreateDisplayItem(type));
            }

            return ret;
        }
        
        /// <summary>
        /// The label comes from the product type and not from the variant, so items for different
        /// variants of one type share the same text.
        /// </summary>
        public static ValueDisplayItem<ProductVariant> CreateProductVariantAndDisplayItem(ProductType productType, int? variant)
        {
            return new ValueDisplayItem<ProductVariant>(new ProductVariant(productType, variant), productType.GetDisplayName());
        }

        /// <summary>
        /// First looks for an exact match on type and variant; if there is none, it falls back to
        /// the lowest variant of that type. Example: with entries (Ultimate, 2) and (Ultimate, 5),
        /// asking for (Ultimate, 3) falls back to variant 2, and asking for Lite returns null.
        /// </summary>
        public static ProductVariant GetProductVariant(this IList<ValueDisplayItem<ProductVariant>> list, ProductType productType, int? variant = null)
        {
            ProductVariant ret = list.FirstOrDefault(x => x.Value.ProductType == productType && x.Value.Variant == variant)?.Value;
            if(ret is null)
            {
                // OrderBy on the nullable Variant places null before any number, so an entry with
                // no variant wins the fallback.
                ret = list.Where(x => x.Value.ProductType == productType).Select(x => x.Value).OrderBy(x => x.Variant).FirstOrDefault();
            }

            return ret;
        }

        private static ValueDisplayItem<ProductType> CreateDisplayItem(ProductType productType)
        {
            return new ValueDisplayItem<ProductType>(productType, productType.GetDisplayName());
        }

        /// <summary>
        /// Unlike CreateProductVariantAndDisplayItem, this overload takes its label from the
        /// variant itself.
        /// </summary>
        private static ValueDisplayItem<ProductVariant> CreateDisplayItem(ProductVariant productType)
        {
            return new ValueDisplayItem<ProductVariant>(productType, productType.GetDisplayName());
        }
    }
}
