using System;
using System.Collections.Generic;
using System.Globalization;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    /// Y-axis labels of a boolean chart: 0 is "False", 1 is "True" (the texts the points' tooltips
    /// use); the ticks between them stay empty.
    /// </summary>
    public class BooleanLabelProvider : LabelProviderBase
    {
        private readonly IList<SeriesPackage> _seriesPackages;

        public BooleanLabelProvider(IList<SeriesPackage> seriesPackages)
        {
            _seriesPackages = seriesPackages;
        }

        public override string FormatLabel(IComparable dataValue)
        {
            var value = Convert.ToDouble(dataValue, CultureInfo.InvariantCulture);
            if (value == 0)
            {
                return "False";
            }

            return value == 1 ? "True" : string.Empty;
        }

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
