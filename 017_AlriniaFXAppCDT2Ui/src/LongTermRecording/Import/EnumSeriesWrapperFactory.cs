/*
 * Builds a chart series for an enumerated value. Each recorded point's text is parsed as a number
 * and matched to an item in the value list. The point is then plotted as that item's ushort
 * position over time. Per-point metadata is linked by index, and the series is extended to
 * maxDatetime with the last value, in the same way as the double-valued series.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using DynamicData;
using SciChart.Charting.Model.DataSeries;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    class EnumSeriesWrapperFactory
    {
        public static SeriesWrapperUShort Create(LtrDataSeries dataSeries, Color color, DateTime maxDatetime, ProductType productType)
        {
            // Null when the value is not an enumeration; that case throws below, but only after
            // parsing, so an unparsable point fails first.
            var elements = (dataSeries.DataObject.ValueAbstract as DataObjectValueEnum)?.SelectableValueList.SelectableItems;
            var seriesWrapper = new SeriesWrapperUShort(dataSeries) { Color = color };
            var series = new XyDataSeries<DateTime, ushort> { SeriesName = dataSeries.NameAndId };
            var xPoints = dataSeries.Points.Select(x => x.Timestamp).ToList();

            // Parsing uses the current UI culture; text that is not an unsigned 16-bit number
            // throws.
            var tempYPoints = dataSeries.Points.AsParallel().AsOrdered().Select(s => ushort.Parse(s.Data, System.Globalization.CultureInfo.CurrentUICulture)).ToList();
            if (elements == null)
            {
                throw new InvalidOperationException("ValueListElements not found");
            }
            // Y is the item's position in the list, not its raw value: with items valued 10, 20
            // and 30, a raw 20 plots as 1. When several items share a value, the first of them is
            // used.
            var yPoints = tempYPoints.AsParallel().AsOrdered().Select(point => elements.FirstOrDefault(s => s.ValueListItem.Value == point)).Select(element => (ushort)elements.IndexOf(element)).ToList();
            series.Append(xPoints, yPoints, xPoints.Select(d => new EnumPointMetaData(dataSeries.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType))));
            // Metadata index i matches Points[i] and yPoints[i] because both lists keep point
            // order.
            Parallel.For(0, series.Metadata.Count, i =>
            {
                if (series.Metadata[i] is not EnumPointMetaData pointMetaData)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                pointMetaData.DataPoint = dataSeries.Points[i];
                pointMetaData.YValue = yPoints[i];
            });

            // The point added at maxDatetime repeats the last position, and its metadata keeps the
            // last point's own timestamp; an empty series skips this.
            if (xPoints.Any() && xPoints.Last() < maxDatetime)
            {
                if (series.Metadata.Last() is not EnumPointMetaData lastPoint)
                {
                    throw new InvalidOperationException("DataPointMetadata expected");
                }

                var newPoint = new EnumPointMetaData(dataSeries.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType)) { DataPoint = new()
                    {
                        Data = lastPoint.Data,
                        Status = lastPoint.Status,
                        Timestamp = lastPoint.XValue,
                    }, YValue = lastPoint.YValue};
                series.Append(maxDatetime, yPoints.Last(), newPoint);
            }

            seriesWrapper.SciChartDataSeries = series;
            return seriesWrapper;
        }
    }
}
