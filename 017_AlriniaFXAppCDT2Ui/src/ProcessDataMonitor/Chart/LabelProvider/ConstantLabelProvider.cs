using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using SciChart.Charting.Visuals.Axes.LabelProviders;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart.LabelProvider
{
    /// <summary>
    /// Y-axis labels of a constant-value chart: every point of a series lies on the line y =
    /// offset of its series (see ConstantSeriesWrapper), so that line is labelled with the name of
    /// the series; other ticks stay empty.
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
            var value = Convert.ToDouble(dataValue, CultureInfo.InvariantCulture);

            return string.Join(", ", _seriesPackages
                .Where(package => package.RenderableSeries?.IsVisible == true && package.RenderableSeries.DataSeries != null)
                .Where(package => package.DataSource.Offset.GetValueOrDefault() == value)
                .Select(package => package.RenderableSeries.DataSeries.SeriesName));
        }

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
