/*
 * Builds a chart series for a recorded data series whose every plotted value is 0, so it draws as
 * a flat line, and wraps it in a SeriesWrapperByte with the given color. Timestamps come from the
 * points, and each point gets metadata that a parallel pass fills with its source point and value
 * by index. When the last timestamp is before maxDatetime, a copy of the last point is appended at
 * maxDatetime so the line spans up to that time.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Media;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Helper;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Chart;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.LongTermRecording.Import;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Main;
using SciChart.Charting.Model.DataSeries;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.LongTermRecording.Import
{
    internal class ConstantSeriesWrapperFactory
    {
        public static SeriesWrapperByte Create(LtrDataSeries dataSeries, Color color, System.DateTime maxDatetime, ProductType productType)
        {
            if (dataSeries.DataObject.ValueAbstract is DataObjectValueList valueList)
            {
                var selectableItems = valueList.SelectableValueList.SelectableItems.ToList();
            }

            var wrapper = new SeriesWrapperByte(dataSeries) { Color = color };

            var xyDataSeries = new XyDataSeries<System.DateTime, byte>
            {
                SeriesName = dataSeries.NameAndId
            };
            var xValues = dataSeries.Points.Select(x => x.Timestamp).ToList();

            // One zero per point, so yPoints has exactly as many entries as xValues, which the
            // batch Append and the index-based pass below rely on.
            List<byte> yPoints = new List<byte>(dataSeries.Points.Count);
            dataSeries.Points.ForEach(s =>
            {
                yPoints.Add(0);
            });
            // The alternative text type is looked up again for every point from the same
            // productType.
            xyDataSeries.Append(xValues, yPoints, xValues.Select(d => new ConstantPointMetaData(dataSeries.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType))));
            
            // Metadata[i], Points[i] and yPoints[i] refer to the same sample. Any metadata of
            // another type stops the build with an exception.
            Parallel.For(0, xyDataSeries.Metadata.Count, i =>
            {
                if (!(xyDataSeries.Metadata[i] is ConstantPointMetaData user))
                {
                    throw new System.InvalidOperationException("DataPointMetadata expected");
                }

                user.DataPoint = dataSeries.Points[i];
                user.YValue = yPoints[i];
            });

            // With no points, nothing is extended and the series stays empty.
            if (xValues.Any())
            {
                if (xValues.Last() < maxDatetime)
                {
                    if (!(xyDataSeries.Metadata.Last() is ConstantPointMetaData pointMetaData))
                    {
                        throw new System.InvalidOperationException("DataPointMetadata expected");
                    }

                    // The added point reuses the last point's Data, Status and original timestamp,
                    // placed at maxDatetime with value 0.
                    xyDataSeries.Append(
                        maxDatetime,
                        yPoints.Last(),
                        new ConstantPointMetaData(dataSeries.DataSeriesMetaData, TextHelper.GetAlternativeTextType(productType))
                        {
                            DataPoint = new LtrDataPoint { Data = pointMetaData.Data, Status = pointMetaData.Status, Timestamp = pointMetaData.XValue },
                            YValue = pointMetaData.YValue
                        });
                }
            }

            wrapper.SciChartDataSeries = xyDataSeries;
            return wrapper;
        }
    }
}
