/*
 * Builds the initial chart series for an enumeration-valued data object, working alongside
 * DoubleSeriesWrapperFactory but for value lists. A point is kept, in its given order, when it has
 * a real timestamp and a value that parses as a ushort matching an element of the value list. Each
 * kept point is plotted at that element's index and gets metadata linking back to it. The dummy
 * point and NaN entries at the window bounds then complete the layout that EnumSeriesWrapper's
 * updates strip and rebuild.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class EnumSeriesWrapperFactory
    {
        public static SeriesWrapper Create(UiDataObject dataObject, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType alternativeTextType, DateTime minDateTime, DateTime maxDateTime)
        {
            var valueListElements = dataObject.ValueListElements;

            var uiSeries = new EnumSeriesWrapper(dataObject, alternativeTextType)
            {
                Color = dataObject.Color
            };

            var series = new XyDataSeries<DateTime, double>
            {
                SeriesName = dataObject.NameAndId
            };

            series.AcceptsUnsortedData = true;

            // Without a value list no point can be mapped to an index, so the method throws
            // instead of returning a wrapper.
            if (valueListElements == null)
            {
                throw new InvalidOperationException("ValueListElements not found");
            }

            // Unlike the numeric factory, the points are not sorted here; AcceptsUnsortedData lets
            // the series take them in the given order.
            var dataPoints = dataObject.DataPoints.ToList();

            var dates = new List<DateTime>();
            var yPoints = new List<double>();
            // This is an empty list of the same element type as dataPoints. The loop fills it in
            // step with dates and yPoints, so index i refers to the same point in all three.
            var keptPoints = dataPoints.GetRange(0, 0);

            foreach (var dataPoint in dataPoints)
            {
                // Parsing uses integer style and the current UI culture. With elements valued 10,
                // 20, 30, a point "20" gets Y 1, while "15" (no matching element) and "abc" (no
                // parse) are dropped.
                if ((dataPoint.Timestamp > DateTime.MinValue) && ushort.TryParse(dataPoint.ValueString, NumberStyles.Integer, CultureInfo.CurrentUICulture, out var val))
                {
                    var valueListItem = valueListElements.FirstOrDefault(s => s.ValueListItem.Value == val);
                    if (valueListItem != null)
                    {
                        dates.Add(dataPoint.Timestamp);
                        keptPoints.Add(dataPoint);
                        yPoints.Add(valueListElements.IndexOf(valueListItem));
                    }
                }
            }

            series.Append(dates, yPoints, dates.Select(d => new EnumPointMetaData(dataObject, alternativeTextType)));

            // Metadata is paired by index with the points kept above.
            Parallel.For(0, series.Metadata.Count, i =>
            {
                var metadata = series.Metadata[i] as EnumPointMetaData;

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
                // The maximum covers every point, including those dropped above, and the result is
                // written back to the data object's DummyPoint.
                var maxTime = dataPoints.Max(s => s.Timestamp);

                if (maxTime > lastTimeStamp)
                {
                    dataObject.DummyPoint.Timestamp = maxTime;
                }

                // The dummy point is added with its value-list index, like the other points; as in
                // EnumSeriesWrapper, no match gives 65535, and it is always added, since each update
                // takes off the last two entries as the dummy and the end point.
                var rawValue = ushort.Parse(dataObject.DummyPoint.ValueString, CultureInfo.CurrentUICulture);
                var dummyItem = valueListElements.FirstOrDefault(s => s.ValueListItem.Value == rawValue);

                // Unlike the data points, which use TryParse, the dummy's value is read with
                // ushort.Parse. A dummy value that is not a ushort therefore throws instead of
                // being skipped.
                double dummyIndex = (ushort)valueListElements.IndexOf(dummyItem);
                series.Append(dataObject.DummyPoint.Timestamp, dummyIndex, new ConstantPointMetaData(dataObject, alternativeTextType) { DataPoint = dataObject.DummyPoint, YValue = dummyIndex });
            }

            if (series.HasValues)
            {
                // An empty series gets no dummy and no bracket, which sends EnumSeriesWrapper's
                // first update down its empty branch, where it inserts a leading NaN itself.
                series.Insert(0, minDateTime, double.NaN);
                series.Append(maxDateTime, double.NaN);
            }

            uiSeries.SciChartDataSeries = series;
            return uiSeries;
        }
    }
}
