/*
 * Turns a coded maintenance-interval choice into a limit in seconds and feeds it to the base bar's
 * percentage calculation. UpdateLimit is overridden so the incoming string is looked up as a code
 * rather than parsed as a number. The base class then turns the stored current value into 100 *
 * value / limit and writes that onto its single series point.
 */
using System;
using System.Windows.Media;

namespace Alrinia.FX.App.CDT2.Ui.MaintenanceInfo
{
    public class MaintenanceIntervalBarPlotObject : BarPlotObject
    {
        private const int MonthInSeconds = 2629746;
        private const int YearInSeconds = 31556952;

        public MaintenanceIntervalBarPlotObject(MaintenanceCategory category, string valuePrm, string limitPrm, string text, SolidColorBrush color)
            : base(category, valuePrm, limitPrm, text, color)
        {
        }

        /// <summary>
        /// Codes "0" to "8" map to growing intervals, e.g. "1" gives 3 * 2629746 = 7889238 seconds.
        /// Any other string, null included, throws.
        /// </summary>
        public static int CalculateMaintenanceIntervalLimit(string limit)
        {
            switch (limit)
            {
                case "0":
                    return MonthInSeconds;
                case "1":
                    return 3 * MonthInSeconds;
                case "2":
                    return YearInSeconds / 2;
                case "3":
                    return YearInSeconds;
                case "4":
                    return 2 * YearInSeconds;
                case "5":
                    return 3 * YearInSeconds;
                case "6":
                    return 4 * YearInSeconds;
                case "7":
                    return 5 * YearInSeconds;
                case "8":
                    return 10 * YearInSeconds;
                default:
                    throw new InvalidOperationException("Limit value undefined!");
            }
        }

        /// <summary>
        /// Unlike the base, an unknown code throws here before CategoryLimit is assigned, so the
        /// previous limit and percentage stay.
        /// </summary>
        public override void UpdateLimit(string limit)
        {
            CategoryLimit = CalculateMaintenanceIntervalLimit(limit);

            UpdatePercentageValue();
        }
    }
}
