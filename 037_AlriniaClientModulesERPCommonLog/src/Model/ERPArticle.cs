/*
 * Represents one serialized article of an order position. Its type, product type, configurability
 * and generation are fixed at construction from the type string and name. Characteristics and
 * lifecycle events are loaded from the ERP provider on demand. Each loader caches into a property
 * whose null value means "not yet loaded" and turns any failure into an empty list, so a later
 * call never retries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.ERP.Common.Logic.Providers;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.ERP.Common.Logic.Model {
    public class ERPArticle : ERPBase {
        public ERPOrderPosition OrderPosition { get; }
        public string SerialNumber { get; }
        public string OrderNumber => OrderPosition.Order.OrderNumber;
        public int OrderNumberAsInt => OrderPosition.Order.OrderNumberAsInt;
        public string ArticleName { get; }
        public int PositionNumber { get; }
        public string AttachedToSerialNumber { get; }
        public bool HasCurrentCharacteristics { get; }
        public ERPArticleType ArticleType { get; }
        public ArticleGeneration ArticleGeneration { get; }
        public ProductType ProductType { get; }
        public bool IsConfigurable { get; }
        /// <summary>
        /// Only actuators count as having measure values; controls and invalid types do not.
        /// </summary>
        public bool HasValidMeasureValues => ArticleType == ERPArticleType.Actuator;

        public IReadOnlyList<ERPConfigParamValue> ArticleCharacteristicsCurrent { get; private set; }
        public IReadOnlyList<ERPConfigParamValue> ArticleCharacteristicsCurrentTransformed { get; private set; }
        public IReadOnlyList<ERPConfigParamValue> ArticleCharacteristicsDelivery { get; private set; }
        public IReadOnlyList<ERPConfigParamValue> ArticleCharacteristicsDeliveryTransformed { get; private set; }
        public IReadOnlyList<ERPLifecycleEvent> LifecycleEvents { get; private set; }

        public ERPArticle(ERPProvider erpProvider, 
                            ERPOrderPosition orderPosition,
                            string serialNumber,
                            string articleName, int positionNumber, 
                            string articleType, 
                            string attachedTo, 
                            bool hasCurrentCharacteristics) 
                    : base(erpProvider) {
            OrderPosition = orderPosition;
            SerialNumber = serialNumber;
            ArticleName = articleName;
            PositionNumber = positionNumber;
            AttachedToSerialNumber = attachedTo;
            HasCurrentCharacteristics = hasCurrentCharacteristics;
            ArticleType = GetArticleType(articleType);
            ProductType = ArticleNameHelper.GetProductTypeFromName(articleName);
            IsConfigurable = ArticleNameHelper.GetIsConfigurableArticle(articleName);
            // Controls use the name helper's control rules and actuators use the suffix rules
            // below. Any other type leaves the property at its enum default, because the property
            // reads itself before anything is assigned.
            ArticleGeneration = ArticleType == ERPArticleType.Control ?
                ArticleNameHelper.GetControlArticleGeneration(articleName) :
                ArticleType == ERPArticleType.Actuator ?
                GetActuatorArticleGeneration(articleName) :
                ArticleGeneration;
        }

        /// <summary>
        /// This runs at most once per instance: after the first call the property is non-null even
        /// if the read failed, so errors are swallowed and show up only as an empty list.
        /// </summary>
        public async Task ReadCharacteristicsCurrentAsync() {
            if (ArticleCharacteristicsCurrent != null) { return; }
	        List<ERPConfigParamValue> tmpList = null;
            try {
                // Passing HasCurrentCharacteristics as the last argument is what sets this apart
                // from the delivery read, which always passes false there.
                tmpList = (await ERPProvider.ReadArticleCharacteristicsAsync(this, false, HasCurrentCharacteristics)).Item2;
                if (tmpList != null && tmpList.Any()) {
                    // Additional order position parameters are added only to a non-empty list, so
                    // an empty result stays empty.
                    ERPProvider.AddAdditionalParameters(tmpList, OrderPosition);
                }
            } catch { }
            ArticleCharacteristicsCurrent = tmpList ?? new List<ERPConfigParamValue>();
        }

        public async Task ReadCharacteristicsCurrentTransformedAsync() {
            if (ArticleCharacteristicsCurrentTransformed != null) { return; }
	        List<ERPConfigParamValue> tmpList = null;
            try {
                var newList = (await ERPProvider.ReadArticleCharacteristicsAsync(this, true, HasCurrentCharacteristics)).Item2;
                // The transformed list goes through FilterParameters before parameters are added;
                // an exception from FilterParameters leaves tmpList null, so the property becomes
                // empty.
                tmpList = FilterParameters(newList);
                if (tmpList.Any()) {
                    ERPProvider.AddAdditionalParameters(tmpList, OrderPosition);
                }
            } catch { }
            ArticleCharacteristicsCurrentTransformed = tmpList ?? new List<ERPConfigParamValue>();
        }

        public async Task ReadCharacteristicsDeliveryAsync() {
            if (ArticleCharacteristicsDelivery != null) { return; }
            List<ERPConfigParamValue> tmpList = null;
            try {
                // False as the last argument requests delivery values whatever
                // HasCurrentCharacteristics says.
                tmpList = (await ERPProvider.ReadArticleCharacteristicsAsync(this, false, false)).Item2;
                if (tmpList != null && tmpList.Any()) {
                    ERPProvider.AddAdditionalParameters(tmpList, OrderPosition);
                }
            } catch { }
            ArticleCharacteristicsDelivery = tmpList ?? new List<ERPConfigParamValue>();
        }

        public async Task ReadCharacteristicsDeliveryTransformedAsync() {
            if (ArticleCharacteristicsDeliveryTransformed != null) { return; }
            List<ERPConfigParamValue> tmpList = null;
            try {
                // The transformed flag is true and the last flag is false, followed by the same
                // filtering as the current transformed read.
                var newList = (await ERPProvider.ReadArticleCharacteristicsAsync(this, true, false)).Item2;
                tmpList = FilterParameters(newList);
                if (tmpList.Any()) {
                    ERPProvider.AddAdditionalParameters(tmpList, OrderPosition);
                }
            } catch { }
            ArticleCharacteristicsDeliveryTransformed = tmpList ?? new List<ERPConfigParamValue>();
        }

        /// <summary>
        /// Here a failure assigns the empty list inside the catch; the effect is the same
        /// single-attempt caching as the characteristic loaders.
        /// </summary>
        public async Task ReadLifecycleEventsAsync() {
            if (LifecycleEvents != null) { return; }
            try {
                var newList = (await ERPProvider.ReadLifecycleEventsAsync(this)).Item2;
                LifecycleEvents = newList ?? new List<ERPLifecycleEvent>();
            } catch {
                LifecycleEvents = new List<ERPLifecycleEvent>();
            }
        }        
        
        /// <summary>
        /// Embedded-control actuators are Gen2 whatever their suffix. Otherwise the last two
        /// characters decide: "XY 10.6" is Gen2, "XY 10.5" is Gen1 and "XY 10.3" is Invalid. A
        /// trailing space makes a non-embedded name Invalid.
        /// </summary>
        public static ArticleGeneration GetActuatorArticleGeneration(string articleName) {
            if(ArticleNameHelper.IsActuatorWithEmbeddedControl(articleName)) {
                return Model.ArticleGeneration.Gen2;
            } else if (articleName.EndsWith(".2") || articleName.EndsWith(".6")) {
                return Model.ArticleGeneration.Gen2;
            } else if (articleName.EndsWith(".0") || articleName.EndsWith(".1") || articleName.EndsWith(".5")) {
                return Model.ArticleGeneration.Gen1;
            } else {
                return Model.ArticleGeneration.Invalid;
            }
        }

        /// <summary>
        /// Loads the chosen list if needed, then returns the Value of the first entry whose ERPId
        /// contains FWV. It returns null when the list is empty or has no such entry. The loaders
        /// never leave the list null, so Any is reached safely.
        /// </summary>
        public async Task<string> ReadFirmwareVersion(bool characteristicArticleCurrent) {
            IReadOnlyList<ERPConfigParamValue> characteristicArticleCurrentOrDelivery;
            if (characteristicArticleCurrent) {
                await ReadCharacteristicsCurrentAsync(); 
                characteristicArticleCurrentOrDelivery = ArticleCharacteristicsCurrent;
            } else {
                await ReadCharacteristicsDeliveryAsync();
                characteristicArticleCurrentOrDelivery = ArticleCharacteristicsDelivery;
            }

            return characteristicArticleCurrentOrDelivery.Any()
                ? characteristicArticleCurrentOrDelivery.FirstOrDefault(x => x.ERPId.Contains("FWV"))?.Value
                : null;
        }

        public override string ToString() {
            // The output looks like "SGC 10.2 | SN 123 | Attached to 456"; a null serial or
            // attached-to value appears as empty text.
            return ArticleName + " | SN " + SerialNumber + " | Attached to " + AttachedToSerialNumber;
        }

        /// <summary>
        /// Accepts both the type names and the numeric codes 1 and 3; matching is case-sensitive,
        /// so "actuator" is Invalid.
        /// </summary>
        private ERPArticleType GetArticleType(string serialDoType) {
            if (string.IsNullOrEmpty(serialDoType)) {
                return ERPArticleType.Invalid;
            }
            if (serialDoType.Equals("Actuator") || serialDoType.Equals("1")) {
                return ERPArticleType.Actuator;
            }
            if (serialDoType.Equals("Control") || serialDoType.Equals("3")) {
                return ERPArticleType.Control;
            }
            return ERPArticleType.Invalid;
        }
    }
}
