/*
 * Builds the initial on/off chart series for a data object and wraps it in a BooleanSeriesWrapper
 * with the object's colour. Samples are sorted by time, filtered, reduced to 0 or 1 and
 * bulk-appended with one BooleanPointMetaData each, whose fields are then filled in parallel. Only
 * when samples survive are a dummy point and NaN bookends at minDateTime and maxDateTime added.
 * The wrapper's update handler later removes the last two points, which here are the dummy and the
 * trailing NaN when a dummy point exists.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;


namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class BooleanSeriesWrapperFactory
    {
        public static SeriesWrapper Create(UiDataObject dataObject, AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            return new BooleanSeriesWrapper(dataObject, alternativeTextType)
            {
                Color = dataObject.Color,
                SciChartDataSeries = CreateSeries(dataObject, alternativeTextType, minDateTime, maxDateTime)
            };
        }

        private static XyDataSeries<DateTime, double> CreateSeries(UiDataObject dataObject, AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            var dataSeries = new XyDataSeries<DateTime, double> { SeriesName = dataObject.NameAndId };
            // Lets the series hold points out of time order, since minDateTime is inserted at
            // index 0 whatever the first sample's time.
            dataSeries.AcceptsUnsortedData = true;

            var sortedPoints = dataObject.DataPoints.OrderBy(s => s.Timestamp).ToList();

            var persistedDates = new List<DateTime>();
            var persistedPoints = new List<DataPoint>();
            var yPoints = new List<double>();

            foreach (var dataPoint in sortedPoints)
            {
                // Skips samples with the default DateTime or a value that is not an unsigned
                // integer in the current UI culture; the three lists grow together so index i is
                // the same sample in each.
                if ((dataPoint.Timestamp > DateTime.MinValue) &&
                    uint.TryParse(dataPoint.ValueString, NumberStyles.Integer, CultureInfo.CurrentUICulture, out var value))
                {
                    persistedDates.Add(dataPoint.Timestamp);
                    persistedPoints.Add(dataPoint);

                    // Any nonzero reading plots as 1, e.g. 5 becomes 1.
                    var booleanValue = (byte)(value > 0 ? 1 : 0);
                    yPoints.Add(Convert.ToDouble(booleanValue));
                }
            }

            dataSeries.Append(persistedDates, yPoints, persistedDates.Select(_ => new BooleanPointMetaData(dataObject, alternativeTextType)));

            // Now fill in the other values
            Parallel.For(0, dataSeries.Metadata.Count, i =>
            {
                // Each iteration writes only the metadata object at its own index and only reads
                // the lists, so the parallel loop shares no written state.
                if (dataSeries.Metadata[i] is not BooleanPointMetaData dataPointMetadata)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                // persistedPoints[i] is the sample that produced point i, even when samples
                // were skipped above.
                dataPointMetadata.DataPoint = persistedPoints[i];
                dataPointMetadata.YValue = yPoints[i];
                // RawValue comes from the reduced 0 or 1, not the parsed reading, so AdjustValues
                // later sees only 0 or 1 for these points.
                dataPointMetadata.RawValue = Convert.ToUInt16(yPoints[i]);
            });

            if (dataSeries.HasValues && dataObject.DummyPoint != null)
            {
                var dummyTimestamp = dataObject.DummyPoint.Timestamp;

                var maxTimestamp = sortedPoints.Max(s => s.Timestamp);
                if (maxTimestamp > dummyTimestamp)
                {
                    // This moves the data object's own DummyPoint, so later readers see the new
                    // timestamp.
                    dataObject.DummyPoint.Timestamp = maxTimestamp;
                }

                if (uint.TryParse(dataObject.DummyPoint.ValueString, out var upperValue))
                {
                    // Like the stored samples, the trailing value is reduced to 0 or 1.
                    var yPoint = (double)(upperValue > 0 ? 1 : 0);

                    // Unlike the stored samples, this point's RawValue keeps the unreduced
                    // reading.
                    dataSeries.Append(dataObject.DummyPoint.Timestamp, yPoint,
                        new BooleanPointMetaData(dataObject, alternativeTextType)
                        {
                            DataPoint = dataObject.DummyPoint,
                            YValue = yPoint,
                            RawValue = upperValue
                        });
                }
                else
                {
                    // A dummy value that does not parse aborts creation of the whole wrapper.
                    throw new InvalidOperationException(dataObject.Identifier + ": '" + dataObject.DummyPoint.ValueString + "' can not be parsed as UInt32.");
                }
            }

            // Insert below MinDate and NaN so that the series appears in the legend.
            if (dataSeries.HasValues)
            {
                dataSeries.Insert(0, minDateTime, double.NaN);
                dataSeries.Append(maxDateTime, double.NaN);
            }

            return dataSeries;
        }
    }
}
