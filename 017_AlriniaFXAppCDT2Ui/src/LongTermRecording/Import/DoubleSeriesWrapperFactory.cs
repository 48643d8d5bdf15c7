/*
 * Builds a double-valued chart series from a recorded data series. Timestamps become X values and
 * each raw point is scaled to a double for Y. Every point gets a metadata object that is linked to
 * its source point and Y value by index. If the data ends early, the series is extended to
 * maxDatetime. The result is returned inside a wrapper carrying the color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using SciChart.Charting.Model.DataSeries;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    class DoubleSeriesWrapperFactory
    {
        public static SeriesWrapperDouble Create(LtrDataSeries dataSerie, Color color, DateTime maxDatetime, ProductType productType)
        {
            var series = new SeriesWrapperDouble(dataSerie) { Color = color };

            var lineSeries = new XyDataSeries<DateTime, double> { SeriesName = dataSerie.NameIdRangeUnit };

            var xPoints = dataSerie.Points.Select(x => x.Timestamp).ToList();

            var tempDataObject = (Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values.DataObjectValueScaled)dataSerie.DataObject.ValueAbstract;
            if (tempDataObject == null)
            {
                throw new InvalidOperationException("No NumericDataObject");
            }

            // AsOrdered keeps yPoints in the same order as Points and xPoints, which the
            // index-based linking below depends on; a point whose scaled value is null plots as 0.
            var yPoints = dataSerie.Points.AsParallel().AsOrdered().Select(s => (double)tempDataObject.ToValue(s.Data).GetValueOrDefault()).ToList();

            lineSeries.Append(xPoints, yPoints, xPoints.Select(d => new NumericPointMetaData(dataSerie.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType))));
            // Append keeps point order, so metadata index i matches Points[i] and yPoints[i]; each
            // iteration writes only its own metadata object.
            Parallel.For(0, lineSeries.Metadata.Count, i =>
            {
                if (lineSeries.Metadata[i] is not NumericPointMetaData pointMetaData)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                pointMetaData.DataPoint = dataSerie.Points[i];
                pointMetaData.YValue = yPoints[i];
            });

            // Holds the last value flat up to maxDatetime: a last point at 10:00 with Y 5 and a
            // maxDatetime of 12:00 adds (12:00, 5), whose metadata keeps the timestamp 10:00. An
            // empty series skips this, which also keeps Last from running on an empty list.
            if (xPoints.Any() && xPoints.Last() < maxDatetime)
            {
                if (lineSeries.Metadata.Last() is not NumericPointMetaData lastPoint)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                var newPoint = new NumericPointMetaData(dataSerie.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType)) { DataPoint = new()
                    {
                        Data = lastPoint.Data,
                        Status = lastPoint.Status,
                        Timestamp = lastPoint.XValue,
                    }, YValue = lastPoint.YValue};
                lineSeries.Append(maxDatetime, yPoints.Last(), newPoint);
            }       
            series.SciChartDataSeries = lineSeries;

            return series;
        }
    }
}
