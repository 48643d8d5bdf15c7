/*
 * Builds the initial chart series for a numeric data object. Its points are sorted by time, and
 * those with a real timestamp and a non-empty value become X/Y pairs. Each pair gets a metadata
 * entry that links back to its source point. The object's dummy point, moved up to the latest
 * timestamp, follows the data, and NaN entries at the given window bounds bracket the whole series
 * before it is handed to the wrapper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class DoubleSeriesWrapperFactory
    {
        public static SeriesWrapper Create(UiDataObject dataObject, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            var uiSeries = new DoubleSeriesWrapper(dataObject, alternativeTextType)
            {
                Color = dataObject.Color
            };

            var series = new XyDataSeries<DateTime, double>
            {
                SeriesName = dataObject.NameIdRangeUnit
            };

            series.AcceptsUnsortedData = true;

            // Sorting here means the dates are appended in time order, so points at 10:05 and
            // 10:00 go in as 10:00, then 10:05.
            var dataPoints = dataObject.DataPoints.OrderBy(s => s.Timestamp).ToList();

            var dates = new List<DateTime>();
            var yPoints = new List<double>();

            foreach (var dataPoint in dataPoints)
            {
                // Points with DateTime.MinValue or an empty value string are left out, so dates
                // and yPoints can be shorter than dataPoints.
                if ((dataPoint.Timestamp > DateTime.MinValue) && !string.IsNullOrEmpty(dataPoint.ValueString))
                {
                    dates.Add(dataPoint.Timestamp);

                    yPoints.Add(INumericDataObjectHelper.ConvertValueToDouble(dataPoint));
                }
            }

            // One metadata entry is created per kept date, without its source point or Y value;
            // the parallel loop below fills both in by index.
            series.Append(dates, yPoints, dates.Select(d => new NumericPointMetaData(dataObject, alternativeTextType)));

            // Only the points kept above, in the same order, so index i lines up with yPoints.
            var keptPoints = dataPoints.Where(p => (p.Timestamp > DateTime.MinValue) && !string.IsNullOrEmpty(p.ValueString)).ToList();

            // Metadata is filled by index i into keptPoints and yPoints.
            Parallel.For(0, series.Metadata.Count, i =>
            {
                // Each iteration writes only to entry i, so the iterations share no written data.
                // A failed cast throws, and Parallel.For reports that exception wrapped in an
                // AggregateException.
                var metadata = series.Metadata[i] as NumericPointMetaData;

                if (metadata == null)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                metadata.DataPoint = keptPoints[i];
                metadata.YValue = yPoints[i];
            });

            if (series.HasValues && (dataObject.DummyPoint != null))
            {
                var lastTimeStamp = dataObject.DummyPoint.Timestamp;
                // The maximum is taken over all sorted points, filtered ones included. For
                // example, a dummy at 09:00 with points at 10:00 and an empty-valued 10:05 is
                // moved to 10:05. This changes the DummyPoint held by dataObject itself, not a
                // local copy.
                var maxTime = dataPoints.Max(s => s.Timestamp);

                if (maxTime > lastTimeStamp)
                {
                    dataObject.DummyPoint.Timestamp = maxTime;
                }

                var dummyValue = INumericDataObjectHelper.ConvertValueToDouble(dataObject.DummyPoint);

                series.Append(dataObject.DummyPoint.Timestamp, dummyValue, new NumericPointMetaData(dataObject, alternativeTextType) { DataPoint = dataObject.DummyPoint, YValue = dummyValue });
            }

            if (series.HasValues)
            {
                // A series with no kept points gets neither the dummy nor this NaN bracket, so it
                // stays empty.
                series.Insert(0, minDateTime, double.NaN);
                series.Append(maxDateTime, double.NaN);
            }

            uiSeries.SciChartDataSeries = series;
            return uiSeries;
        }
    }
}
