/*
 * Keeps a numeric SciChart series in step with a UiDataObject after DoubleSeriesWrapperFactory has
 * built it. Each update trims the tail of the series, appends the new points as doubles and then
 * re-appends a tail of two entries. The first is a dummy point that repeats the current value, and
 * the second is a NaN at the grow-by time, which draws nothing.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.RenderableSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class DoubleSeriesWrapper : SeriesWrapper
    {
        /// <summary>
        /// Handed to each NumericPointMetaData that this wrapper creates.
        /// </summary>
        private readonly Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType _alternativeTextType;

        public DoubleSeriesWrapper(UiDataObject dataObject, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType alternativeTextType)
            : base(dataObject)
        {
            _alternativeTextType = alternativeTextType;
        }

        /// <summary>
        /// Throws if the series is not the DateTime/double type that the factory creates, because
        /// every later step edits it as that type.
        /// </summary>
        protected override void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            var xySeries = SciChartDataSeries as XyDataSeries<DateTime, double>;

            if (xySeries == null)
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            int index = xySeries.Count - 1;

            // A non-empty series ends with the dummy point and the trailing NaN that the end of
            // this method appends, so both are removed before new points go in. An empty series
            // instead gets a leading NaN at the proxy timestamp.
            if (xySeries.HasValues)
            {
                xySeries.RemoveAt(index);
                index--;
                xySeries.RemoveAt(index);
            }
            else
            {
                xySeries.Insert(0, e.InitialProxyPoint.Timestamp, double.NaN);
            }

            if (e.RemoveCount > 0)
            {
                // Removes RemoveCount more entries from the end and stops early if the series
                // empties, so RemoveCount 3 with two entries left removes both.
                for (int i = e.RemoveCount; xySeries.HasValues && i > 0; i--)
                {
                    index = xySeries.Count - 1;
                    xySeries.RemoveAt(index);
                }
            }

            foreach (var point in e.AddedPoints)
            {
                var value = INumericDataObjectHelper.ConvertValueToDouble(point);
                xySeries.Append(point.Timestamp, value, new NumericPointMetaData(DataObject, _alternativeTextType) { DataPoint = point, YValue = value });
            }

            // The dummy point and the NaN each move to the newest added timestamp when it is
            // later. For example, a dummy at 10:00, a grow-by at 10:10 and a newest point at 10:05
            // give a dummy at 10:05 and a NaN at 10:10.
            if (xySeries.HasValues)
            {
                var lastTimeStamp = e.DummyPoint.Timestamp;
                var growByValue = e.GrowByPoint.Timestamp;

                if (e.AddedPoints.Any())
                {
                    var pointWithMaxTime = e.AddedPoints.Max(s => s.Timestamp);

                    if (pointWithMaxTime > lastTimeStamp)
                    {
                        lastTimeStamp = pointWithMaxTime;
                    }

                    if (pointWithMaxTime > growByValue)
                    {
                        growByValue = pointWithMaxTime;
                    }
                }

                var dummyValue = INumericDataObjectHelper.ConvertValueToDouble(e.DummyPoint);

                xySeries.Append(lastTimeStamp, dummyValue, new NumericPointMetaData(DataObject, _alternativeTextType) { DataPoint = e.DummyPoint, YValue = dummyValue });

                xySeries.Append(growByValue, double.NaN);
            }
        }

        public override void AdjustValues()
        {
        }
    }
}
