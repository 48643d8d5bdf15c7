/*
 * Turns a recorded data series into a chart series of 0/1 bytes and wraps it in a
 * SeriesWrapperByte with the given color. Create parses each point's text to a boolean step value,
 * then appends all timestamps, values and fresh per-point metadata in one batch. A parallel pass
 * fills each metadata object with its source point and value by index, so metadata, points and
 * values must stay in the same order. If the data ends before maxDatetime, the last value is
 * repeated at maxDatetime so the line reaches that time.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using SciChart.Charting.Model.DataSeries;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    internal class BooleanSeriesWrapperFactory
    {
        /// <summary>
        /// Static and shared by every call; each Create overwrites it from productType before any
        /// metadata reads it.
        /// </summary>
        private static AlternativeTextType _alternativeTextType;
        public static SeriesWrapperByte Create(LtrDataSeries dataSerie, Color color, System.DateTime maxDatetime, ProductType productType)
        {
            _alternativeTextType = TextHelper.GetAlternativeTextType(productType);
            var wrapper = new SeriesWrapperByte(dataSerie) { Color = color };

            var xyDataSeries = new XyDataSeries<System.DateTime, byte>
            {
                SeriesName = dataSerie.NameAndId
            };
            var xValues = dataSerie.Points.Select(x => x.Timestamp).ToList();

            // Parsed with the current UI culture: "0" gives 0 and any other unsigned integer, such
            // as "7", gives 1. Text that is not an unsigned integer makes uint.Parse throw.
            // AsOrdered keeps the results in point order, so yPoints[i] lines up with xValues[i].
            List<byte> yPoints = dataSerie.Points.AsParallel().AsOrdered().Select(s => (byte)(uint.Parse(s.Data, CultureInfo.CurrentUICulture) == 0 ? 0 : 1)).ToList();
            xyDataSeries.Append(xValues, yPoints, xValues.Select(d => new BooleanPointMetaData(dataSerie.DataSeriesMetaData, _alternativeTextType)));

            
            // Index i addresses the same position in Metadata, Points and yPoints. Each iteration
            // writes a different metadata object.
            Parallel.For(0, xyDataSeries.Metadata.Count, i =>
            {
                if (!(xyDataSeries.Metadata[i] is BooleanPointMetaData user))
                {
                    throw new System.InvalidOperationException("DataPointMetadata expected");
                }

                user.DataPoint = dataSerie.Points[i];
                user.YValue = yPoints[i];
            });

            // An empty series gets no extra point. Example: last point at 10:00 and maxDatetime at
            // 12:00 adds a point at 12:00 with the last value.
            if (xValues.Any() && (xValues.Last() < maxDatetime))
            {
                if (!(xyDataSeries.Metadata.Last() is BooleanPointMetaData pointMetaData))
                {
                    throw new System.InvalidOperationException("DataPointMetadata expected");
                }

                // The copied DataPoint keeps the last point's Data and Status and its original
                // timestamp (XValue), not maxDatetime.
                xyDataSeries.Append(
                    maxDatetime,
                    yPoints.Last(),
                    new BooleanPointMetaData(dataSerie.DataSeriesMetaData, _alternativeTextType)
                    {
                        DataPoint = new LtrDataPoint { Data = pointMetaData.Data, Status = pointMetaData.Status, Timestamp = pointMetaData.XValue },
                        YValue = pointMetaData.YValue
                    });
            }

            wrapper.SciChartDataSeries = xyDataSeries;
            return wrapper;
        }
    }
}
