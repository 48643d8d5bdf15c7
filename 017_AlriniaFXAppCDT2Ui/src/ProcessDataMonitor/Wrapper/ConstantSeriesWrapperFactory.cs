/*
 * Builds the initial series for a data object whose samples are all plotted at y 0, and wraps it
 * in a ConstantSeriesWrapper with the object's colour. Each sample with a real timestamp and a
 * non-empty value string becomes a point carrying a ConstantPointMetaData that refers back to that
 * sample. When samples survive, a dummy point moved up to the newest sample's time is appended at
 * 0, followed by NaN bookends at minDateTime and maxDateTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;


namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class ConstantSeriesWrapperFactory
    {
        public static SeriesWrapper Create(UiDataObject dataObject, AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            return new ConstantSeriesWrapper(dataObject, alternativeTextType)
            {
                Color = dataObject.Color,
                SciChartDataSeries = CreateSeries(dataObject, alternativeTextType, minDateTime, maxDateTime)
            };
        }

        private static XyDataSeries<DateTime, double> CreateSeries(UiDataObject dataObject, AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            var dataSeries = new XyDataSeries<DateTime, double> { SeriesName = dataObject.NameAndId };
            dataSeries.AcceptsUnsortedData = true;

            var sortedPoints = dataObject.DataPoints.OrderBy(s => s.Timestamp).ToList();
            // keptPoints uses the same filter as the loop below, so its index i is the sample
            // behind series point i.
            var keptPoints = sortedPoints.Where(p => (p.Timestamp > DateTime.MinValue) &&
                                                     !string.IsNullOrEmpty(p.ValueString)).ToList();

            var persistedDates = new List<DateTime>();
            var yPoints = new List<double>();

            foreach (var dataPoint in sortedPoints)
            {
                if ((dataPoint.Timestamp > DateTime.MinValue) &&
                    !string.IsNullOrEmpty(dataPoint.ValueString))
                {
                    persistedDates.Add(dataPoint.Timestamp);
                    // The value is never parsed; any non-empty string plots at 0.
                    yPoints.Add(0);
                }
            }

            dataSeries.Append(persistedDates, yPoints, persistedDates.Select(_ => new ConstantPointMetaData(dataObject, alternativeTextType)));

            // Now fill in the other values
            Parallel.For(0, dataSeries.Metadata.Count, i =>
            {
                // Iterations write only their own metadata object, so no written state is shared.
                if (dataSeries.Metadata[i] is not ConstantPointMetaData dataPointMetadata)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                // The metadata index matches the samples kept by the filter above.
                dataPointMetadata.DataPoint = keptPoints[i];
                dataPointMetadata.YValue = yPoints[i];
            });

            // The dummy's ValueString is not checked here, so a dummy point is appended whenever
            // one exists and samples were kept.
            if (dataSeries.HasValues && dataObject.DummyPoint != null)
            {
                var dummyTimestamp = dataObject.DummyPoint.Timestamp;

                var maxTimestamp = sortedPoints.Max(s => s.Timestamp);
                if (maxTimestamp > dummyTimestamp)
                {
                    // Changes the data object's own DummyPoint timestamp.
                    dataObject.DummyPoint.Timestamp = maxTimestamp;
                }

                var yPoint = 0;
                dataSeries.Append(dataObject.DummyPoint.Timestamp, yPoint,
                    new ConstantPointMetaData(dataObject, alternativeTextType)
                    {
                        DataPoint = dataObject.DummyPoint,
                        YValue = yPoint,
                    });
            }

            // Insert below MinDate and NaN so that the series appears in the legend.
            if (dataSeries.HasValues)
            {
                dataSeries.Insert(0, minDateTime, double.NaN);
                dataSeries.Append(maxDateTime, double.NaN);
            }

            // When no sample passes the filter the series is empty, with no dummy and no bookends.
            return dataSeries;
        }
    }
}
