/*
 * Keeps an on/off chart series current as data arrives and rescales it when Offset is set. On each
 * update it first removes the last two points, then removes RemoveCount more points from the end.
 * It appends the new samples, then a dummy point and a NaN grow-by point at or after the newest
 * sample. Every plotted y goes through AdjustValue, and the raw value stored in
 * BooleanPointMetaData lets AdjustValues recompute all points after Offset changes.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;


namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class BooleanSeriesWrapper : SeriesWrapper
    {
        private readonly AlternativeTextType _alternativeTextType;

        public BooleanSeriesWrapper(UiDataObject dataObject, AlternativeTextType alternativeTextType)
            : base(dataObject)
        {
            _alternativeTextType = alternativeTextType;
        }

        /// <summary>
        /// Runs once per batch from the data object; any series type other than
        /// XyDataSeries&lt;DateTime, double&gt; throws before anything is changed.
        /// </summary>
        protected override void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            if (!(SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            var xyDataSeriesCount = xyDataSeries.Count;
            var lastIndex = xyDataSeriesCount - 1;

            // A non-empty series ends with the two points appended by the last update or by the
            // factory, and both are dropped so they can be rebuilt after the new samples; an empty
            // series instead gets a leading NaN at the initial proxy timestamp.
            if (xyDataSeries.HasValues)
            {
                xyDataSeries.RemoveAt(lastIndex);
                lastIndex--;
                xyDataSeries.RemoveAt(lastIndex);
            }
            else
            {
                xyDataSeries.Insert(0, e.InitialProxyPoint.Timestamp, double.NaN);
            }

            double yValue;

            if (e.RemoveCount > 0)
            {
                // The loop stops once the series is empty, so a RemoveCount larger than the point
                // count just clears it.
                for (var i = e.RemoveCount; (xyDataSeries.HasValues && i > 0); i--)
                {
                    lastIndex = xyDataSeries.Count - 1;
                    xyDataSeries.RemoveAt(lastIndex);
                }
            }

            foreach (var point in e.AddedPoints)
            {
                // A value that does not parse as UInt32 throws and stops the batch, but points
                // appended before it stay in the series.
                if (uint.TryParse(point.ValueString, out var value))
                {
                    yValue = AdjustValue(value);

                    xyDataSeries.Append(point.Timestamp, yValue,
                        new BooleanPointMetaData(DataObject, _alternativeTextType)
                        {
                            DataPoint = point,
                            YValue = yValue,
                            RawValue = value
                        });
                }
                else
                {
                    throw new InvalidOperationException(DataObject.Identifier + ": '" + point.ValueString + "' can not be parsed as UInt32.");
                }
            }

            if (xyDataSeries.HasValues)
            {
                var dummyTimestamp = e.DummyPoint.Timestamp;
                var growByTimestamp = e.GrowByPoint.Timestamp;

                // Both trailing timestamps move up to this batch's newest sample; e.g. a dummy at
                // 10:00 with a newest sample at 10:05 is appended at 10:05.
                if (e.AddedPoints.Any())
                {
                    var maxTimestamp = e.AddedPoints.Max(s => s.Timestamp);
                    if (maxTimestamp > dummyTimestamp)
                    {
                        dummyTimestamp = maxTimestamp;
                    }

                    if (maxTimestamp > growByTimestamp)
                    {
                        growByTimestamp = maxTimestamp;
                    }
                }

                if (uint.TryParse(e.DummyPoint.ValueString, out var upperValue))
                {
                    yValue = AdjustValue(upperValue);

                    xyDataSeries.Append(dummyTimestamp, yValue,
                        new BooleanPointMetaData(DataObject, _alternativeTextType)
                        {
                            DataPoint = e.DummyPoint,
                            YValue = yValue,
                            RawValue = upperValue
                        });

                    xyDataSeries.Append(growByTimestamp, double.NaN);
                }
                else
                {
                    throw new InvalidOperationException(DataObject.Identifier + ": '" + e.DummyPoint.ValueString + "' can not be parsed as UInt32.");
                }
            }
        }

        /// <summary>
        /// Recomputes each point from its stored RawValue, never from its current y, so repeated
        /// offset changes don't compound; with no Offset it returns and leaves values as they are.
        /// NaN points and points without metadata are skipped.
        /// </summary>
        public override void AdjustValues()
        {
            if (!Offset.HasValue)
            {
                return;
            }

            if (!(SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, byte>");
            }

            for (var i = 0; i < xyDataSeries.XValues.Count; i++)
            {
                if (!double.IsNaN(xyDataSeries.YValues[i]) &&
                    SciChartDataSeries.Metadata.TryGetValue(i, out var obj) &&
                    obj != null)
                {
                    var metaData = obj as BooleanPointMetaData;

                    var yValue = AdjustValue(metaData.RawValue);
                    xyDataSeries.Update(i, yValue);
                    ((DataPointMetadata)obj).AdjustedValue = yValue;
                }
            }
        }

        /// <summary>
        /// NaN passes through; without Offset any value above 0 gives 1 and 0 gives 0; with Offset,
        /// 0 gives Offset+1 and nonzero gives Offset+3, e.g. Offset 4 maps 0 to 5 and 7 to 7.
        /// Convert.ToByte throws OverflowException if a level falls outside 0 to 255.
        /// </summary>
        private double AdjustValue(double originalValue)
        {
            if (double.IsNaN(originalValue))
            {
                return originalValue;
            }

            if (!Offset.HasValue)
            {
                return (originalValue > 0 ? 1 : 0);
            }

            var value = Convert.ToUInt32(originalValue);
            var valueZero = Convert.ToByte(Offset.Value + 1);
            var valueOne = Convert.ToByte(Offset.Value + 3);

            return (value > 0 ? valueOne : valueZero);
        }
    }
}
