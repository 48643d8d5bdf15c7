using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.LabelProvider
{
    /// <summary>
    /// Y-axis labels of a boolean chart. The series are stacked: a series with offset o draws
    /// "False" at o + 1 and "True" at o + 3 (see BooleanSeriesWrapper), so those two levels are
    /// labelled; all other ticks stay empty.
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
            var offsets = _seriesPackages
                .Where(package => package.RenderableSeries?.IsVisible == true)
                .Select(package => (double)package.DataSource.Offset.GetValueOrDefault());

            foreach (var offset in offsets)
            {
                if (value == offset + 1)
                {
                    return "False";
                }

                if (value == offset + 3)
                {
                    return "True";
                }
            }

            return string.Empty;
        }

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
