/*
 * Holds one line of an ERP order and loads its raw order characteristics, its transformed
 * characteristics and its articles through the ERPProvider on demand. Product type and
 * configurability are derived from the article name at construction. After a read has finished,
 * later calls return the stored list; a null provider result is stored as an empty list.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model
{
    public class ERPOrderPosition : ERPBase
    {
        /// <summary>
        /// These constants hold the names of the ArticleName and ArticleNameWithPosition
        /// properties.
        /// </summary>
        public const string ARTICLE_NAME_NAME = "ArticleName";
        public const string ARTICLE_NAME_WITH_POSITION_NAME = "ArticleNameWithPosition";

        public ERPOrder Order { get; }
        public string OrderNumber => Order.OrderNumber;
        public int OrderNumberAsInt => Order.OrderNumberAsInt;
        /// <summary>
        /// Position "20" with article "Valve" gives "20 | Valve".
        /// </summary>
        public string ArticleNameWithPosition => this.PositionNumber + " | " + this.ArticleName;
        public string PositionNumber { get; }
        /// <summary>
        /// int.Parse throws when PositionNumber is not a plain integer.
        /// </summary>
        public int PositionNumberAsInt => int.Parse(this.PositionNumber);
        public string ArticleName { get; }
        public string ArticleDescription { get; }
        public int Quantity { get; }
        public string DeliveryNumber { get; }
        public ProductType ProductType { get; }
        public bool IsConfigurable { get; }
        public IReadOnlyList<ERPConfigParamValue> OrderCharacteristics { get; private set; }
        public IReadOnlyList<ERPConfigParamValue> OrderCharacteristicsTransformed { get; private set; }
        public IReadOnlyList<ERPArticle> Articles { get; private set; }

        public ERPOrderPosition(ERPProvider erpProvider, ERPOrder order, string positionNumber, string articleName,
            string articleDescription, int quantity, string deliveryNumber) : base(erpProvider)
        {
            this.Order = order;
            this.PositionNumber = positionNumber;
            this.ArticleName = articleName;
            this.ArticleDescription = articleDescription;
            this.Quantity = quantity;
            this.DeliveryNumber = deliveryNumber;
            // Both values are fixed at construction from articleName and never recomputed.
            this.ProductType = ArticleNameHelper.GetProductTypeFromName(articleName);
            this.IsConfigurable = ArticleNameHelper.GetIsConfigurableOrderPos(articleName);
        }

        public async Task<IReadOnlyList<ERPConfigParamValue>> ReadCharacteristicsAsync()
        {
            if (this.OrderCharacteristics != null)
            {
                return this.OrderCharacteristics;
            }

            // The second argument is false here and true in ReadCharacteristicsTransformedAsync,
            // and that flag is what separates the two stored lists.
            var result = await this.ERPProvider.ReadOrderCharacteristicsAsync(this, false);
            this.OrderCharacteristics = result.Item2 ?? new List<ERPConfigParamValue>();
            return this.OrderCharacteristics;
        }

        public async Task<IReadOnlyList<ERPConfigParamValue>> ReadCharacteristicsTransformedAsync()
        {
            if (this.OrderCharacteristicsTransformed != null)
            {
                return this.OrderCharacteristicsTransformed;
            }

            var result = await this.ERPProvider.ReadOrderCharacteristicsAsync(this, true);

            // The transformed list passes through FilterParameters, so only ERP ids ending in "a"
            // or "A" followed by five or more digits remain, and a null result becomes empty.
            List<ERPConfigParamValue> filteredParams = FilterParameters(result.Item2);

            this.OrderCharacteristicsTransformed = filteredParams ?? new List<ERPConfigParamValue>();
            return this.OrderCharacteristicsTransformed;
        }

        public async Task<IReadOnlyList<ERPArticle>> ReadArticlesAsync()
        {
            if (this.Articles != null)
            {
                return this.Articles;
            }

            // The articles read here are what ERPOrder.ReadAllArticlesAsync merges across
            // positions.
            var result = await this.ERPProvider.ReadArticlesAsync(this);
            this.Articles = result.Item2 ?? new List<ERPArticle>();
            return this.Articles;
        }

        public async Task<string> ReadFirmwareVersion()
        {
            // Loads the raw characteristics first, so OrderCharacteristics is non-null before the
            // lookup.
            await this.ReadCharacteristicsAsync();

            // Takes the first raw characteristic whose ERPId contains "FWV" (case-sensitive), or
            // null when none matches.
            return this.OrderCharacteristics.FirstOrDefault(x => x.ERPId.Contains("FWV")) ?.Value;
        }
   }
}
