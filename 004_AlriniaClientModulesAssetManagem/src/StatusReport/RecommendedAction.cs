using System.Collections.Generic ;
using System.ComponentModel ;
using System.Linq ;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules ;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    /// <summary>
    /// Represents the recommendations for a status report result.
    /// </summary>
    public class RecommendedAction
    {
        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="RecommendedAction"/> class.
        /// </summary>
        /// <param name="result">The result.</param>
        public RecommendedAction(StatusReportResult result)
        {
            // Both lists are built once at construction from the result as it is at that moment.
            Result                   = result;
            RecommendationsCustomer  = CreateRecommendationItemsFromResult(result, RecommendationItemType.Customer);
            RecommendationsService   = CreateRecommendationItemsFromResult(result, RecommendationItemType.Service);

        }

        #endregion

        /// <summary>
        /// Colours are read live from the result rather than stored with the lists.
        /// </summary>
        public TrafficLightColor ColorCustomer => Result.ColorCustomer;

        public TrafficLightColor ColorService => Result.ColorService;

        public StatusReportResult Result { get; }

        /// <summary>
        /// Gets the ordered recommendation items the customer.
        /// </summary>
        /// <value>
        /// The recommendations for the customer.
        /// </value>
        public IReadOnlyList<RecommendationItem> RecommendationsCustomer { get; }

        /// <summary>
        /// Gets the ordered recommendation items for the service.
        /// </summary>
        /// <value>
        /// The recommendations for the service.
        /// </value>
        public IReadOnlyList<RecommendationItem> RecommendationsService { get; }

        #region Junk

        /// <summary>
        /// Gets the recommendations as a string for customer.
        /// </summary>
        /// <returns></returns>
        [Localizable(false)]
        public string GetCustomerRecommendation()
        {
            // Items are separated by a blank line; with no findings this holds only the all-clear
            // entry.
            return string.Join("\n\n", RecommendationsCustomer.Select(x => x.ToStringWithName()));
        }

        /// <summary>
        /// Gets the recommendations as a string for the service.
        /// </summary>
        /// <returns></returns>
        [Localizable(false)]
        public string GetServiceRecommendation()
        {
            return string.Join("\n\n", RecommendationsService.Select(x => x.ToStringWithName()));
        }

        /// <summary>
        /// Creates the recommendation items from result.
        /// </summary>
        /// <param name="result">The result.</param>
        /// <param name="type">The target recommendation item type.</param>
        /// <returns></returns>
        private IReadOnlyList<RecommendationItem> CreateRecommendationItemsFromResult(
            StatusReportResult result,
            RecommendationItemType type)
        {
            // Rules rated White for this audience are dropped. Items are sorted by where their
            // colour sits in OrderedTypes. OrderBy is stable, so rules with equal colours keep
            // their source order, and a colour missing from the list gets index -1 and sorts
            // first.
            var recommendations = result.ErrorPendingAnalyzationResults
                .Where(x => x.SRRRule.GetColor(type) != TrafficLightColor.White)
                .Select(x => new RecommendationItem(x, type))
                .OrderBy(m => StatusReportResult.OrderedTypes.IndexOf(m.Color))
                .ToList();

            // An empty list is never returned: when nothing qualifies, a single OK result built
            // from the all-OK rule stands in as the all-clear entry.
            if (!recommendations.Any())
            {
                recommendations = new List<RecommendationItem>(1)
                {
                    new RecommendationItem(
                        new AnalyzationResult(AnalyzationResultType.OK, null, new Rules.SRR_0_AllOK()), type)
                };
            }

            return recommendations;
        }

        #endregion
    }
}
