/*
 * Builds one recommendation entry from an analysis result, for either the customer or the service
 * audience. The constructor reads the rule's name, then the chosen audience's color and
 * recommendation text, all in LocalizationService's current language. These values are fixed at
 * construction. ToStringWithName joins the rule ID, the name and the recommendation for display.
 */
using System ;
using System.ComponentModel ;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules ;
using Alrinia.Client.Modules.Localization.Common.Logic.Service ;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public class RecommendationItem
    {
        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="RecommendationItem"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="recommendationItemType">Type of the recommendation item.</param>
        public RecommendationItem(AnalyzationResult result, RecommendationItemType recommendationItemType)
        {
            Result = result;
            RecommendationItemType = recommendationItemType;

            // Both result and its SRRRule are dereferenced here, so neither may be null when an
            // item is constructed.
            Name = result.SRRRule.GetTextName(LocalizationService.Instance.CurrentLanguage);

            switch (recommendationItemType)
            {
                case RecommendationItemType.Customer:
                    Color = result.SRRRule.CustomerColor;
                    Recommendation = result.SRRRule.GetTextCustomer(LocalizationService.Instance.CurrentLanguage);
                    break;
                // Every type other than Customer, not just Service, takes the service color and
                // text. Only the service text call receives the whole result.
                default:
                    Color = result.SRRRule.ServiceColor;
                    Recommendation = result.SRRRule.GetTextService(LocalizationService.Instance.CurrentLanguage, result);
                    break;
            }
        }

        #endregion

        #region Properties

        public AnalyzationResult Result { get; }

        public RecommendationItemType RecommendationItemType { get; }

        public string Name { get; }

        public string Recommendation { get; }

        public TrafficLightColor Color { get; }

        #endregion

        #region Junk

        /// <summary>
        /// Gets the recommendations as a string with the rule name.
        /// </summary>
        /// <returns></returns>
        [Localizable(false)]
        public string ToStringWithName()
        {
            // With no result, only the recommendation text is returned, without an ID prefix.
            if (Result == null)
            {
                return Recommendation;
            }

            // An ID of 5 with the name "Pump" gives "5 Pump:" and a newline, then the
            // recommendation. A blank name is left out, giving "5:", a newline and the text.
            return string.IsNullOrWhiteSpace(Name)
                ? Result.SRRRule.ID + ":\n" + Recommendation
                : Result.SRRRule.ID + " " + Name + ":\n" + Recommendation;
        }

        #endregion
    }
}
