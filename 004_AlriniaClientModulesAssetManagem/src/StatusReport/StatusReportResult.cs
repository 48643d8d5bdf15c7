/*
 * Combines all rule results into one traffic-light color for the customer and one for the service.
 * Only ErrorPending results count. The color is that of the most severe such result, in the order
 * red, yellow, green, none, and green is used when there are no such results or the worst one is
 * None. Each color is computed on first read and cached, so the results are not re-evaluated after
 * that.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public class StatusReportResult
    {
        public StatusReportResult(IReadOnlyList<AnalyzationResult> analyzationResults)
        {
            AllAnalyzationResults = analyzationResults;
        }

        /// <summary>
        /// The assignment expression yields the value just computed, so the first read both stores
        /// and returns it.
        /// </summary>
        public TrafficLightColor ColorCustomer => _colorCustomer ?? (TrafficLightColor)(_colorCustomer = GetCustomerColor());

        public TrafficLightColor ColorService => _colorService ?? (TrafficLightColor)(_colorService = GetServiceColor());

        public IReadOnlyList<AnalyzationResult> AllAnalyzationResults { get; }

        /// <summary>
        /// Builds a new filtered list on every access; the result is null when no results list was
        /// given.
        /// </summary>
        public IReadOnlyList<AnalyzationResult> ErrorPendingAnalyzationResults =>
            AllAnalyzationResults?.Where(x => x.ResultType == AnalyzationResultType.ErrorPending).ToList();

        private TrafficLightColor? _colorCustomer;
        private TrafficLightColor? _colorService;

        /// <summary>
        /// A color's index in this list ranks its severity, and a lower index is more severe, so an
        /// ascending sort puts red first. A color missing from the list gets index -1 and would
        /// sort ahead of red.
        /// </summary>
        public static List<TrafficLightColor> OrderedTypes { get; } = new List<TrafficLightColor>
        {
            TrafficLightColor.Red,
            TrafficLightColor.Yellow,
            TrafficLightColor.Green,
            TrafficLightColor.None,
        };

        /// <summary>
        /// Example: pending results whose rules show Yellow and Red sort Red first, giving Red,
        /// while a lone None gives Green. Every pending result needs SRRRule set, or reading its
        /// color throws.
        /// </summary>
        private TrafficLightColor GetCustomerColor()
        {
            if (ErrorPendingAnalyzationResults == null || !ErrorPendingAnalyzationResults.Any())
            {
                return TrafficLightColor.Green;
            }

            return ErrorPendingAnalyzationResults.OrderBy(m => OrderedTypes.IndexOf(m.SRRRule.CustomerColor))
                                                 .ToList()
                                                 .First()
                                                 .SRRRule.CustomerColor == TrafficLightColor.None
                       ? TrafficLightColor.Green
                       : ErrorPendingAnalyzationResults.OrderBy(m => OrderedTypes.IndexOf(m.SRRRule.CustomerColor))
                                                       .ToList()
                                                       .First()
                                                       .SRRRule.CustomerColor;
        }

        /// <summary>
        /// Mirrors GetCustomerColor but ranks by each rule's ServiceColor, so the two lights can
        /// differ for the same results.
        /// </summary>
        private TrafficLightColor GetServiceColor()
        {
            if (ErrorPendingAnalyzationResults == null || !ErrorPendingAnalyzationResults.Any())
            {
                return TrafficLightColor.Green;
            }

            return ErrorPendingAnalyzationResults.OrderBy(m => OrderedTypes.IndexOf(m.SRRRule.ServiceColor))
                                                 .ToList()
                                                 .First()
                                                 .SRRRule.ServiceColor == TrafficLightColor.None
                       ? TrafficLightColor.Green
                       : ErrorPendingAnalyzationResults.OrderBy(m => OrderedTypes.IndexOf(m.SRRRule.ServiceColor))
                                                       .ToList()
                                                       .First()
                                                       .SRRRule.ServiceColor;
        }
    }
}
