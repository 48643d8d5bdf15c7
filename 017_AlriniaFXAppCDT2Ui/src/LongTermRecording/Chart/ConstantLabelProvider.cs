using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart
{
    /// <summary>
    /// Y-axis labels of a constant-value chart: every point of such a series lies on the line
    /// y = 0, so that line is labelled with the names of the visible series; other ticks stay empty.
    /// </summary>
    public class ConstantLabelProvider : LabelProviderBase
    {
        private readonly IList<SeriesPackage> _seriesPackages;

        public ConstantLabelProvider(IList<SeriesPackage> seriesPackages)
        {
            _seriesPackages = seriesPackages;
        }

        public override string FormatLabel(IComparable dataValue)
        {
            if (Convert.ToDouble(dataValue, CultureInfo.InvariantCulture) != 0)
            {
                return string.Empty;
            }

            return string.Join(", ", _seriesPackages
                .Where(package => package.RenderableSeries?.IsVisible == true && package.RenderableSeries.DataSeries != null)
                .Select(package => package.RenderableSeries.DataSeries.SeriesName));
        }

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
