/*
 * Keeps a chart series for a process value drawn as a flat line, in step with its data object.
 * Updates follow the same trim, remove, append and re-pad order as the boolean wrapper. Every
 * point, including the dummy, is plotted at Offset, or 0 when none is set, whatever its text.
 * AdjustValues moves all non-NaN points to the current Offset.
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
    public class ConstantSeriesWrapper : SeriesWrapper
    {
        private readonly AlternativeTextType _alternativeTextType;

        public ConstantSeriesWrapper(UiDataObject dataObject, AlternativeTextType alternativeTextType)
            : base(dataObject)
        {
            _alternativeTextType = alternativeTextType;
        }

        protected override void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            if (!(SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            var xyDataSeriesCount = xyDataSeries.Count;
            var lastIndex = xyDataSeriesCount - 1;

            // Drops the trailing dummy and NaN grow-by pair from the last update, or seeds an
            // empty series with a leading NaN at the initial proxy timestamp.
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

            if (e.RemoveCount > 0)
            {
                // Removes up to RemoveCount trailing points and stops when the series runs empty.
                for (var i = e.RemoveCount; (xyDataSeries.HasValues && i > 0); i--)
                {
                    lastIndex = xyDataSeries.Count - 1;
                    xyDataSeries.RemoveAt(lastIndex);
                }
            }

            // Point text is never read; the height is 0 until an Offset exists.
            byte yValue = 0;

            if (Offset.HasValue)
            {
                yValue = Offset.Value;
            }

            foreach (var point in e.AddedPoints)
            {
                xyDataSeries.Append(point.Timestamp, yValue,
                    new ConstantPointMetaData(DataObject, _alternativeTextType)
                    {
                        DataPoint = point,
                        YValue = yValue
                    });
            }

            if (xyDataSeries.HasValues)
            {
                var dummyTimestamp = e.DummyPoint.Timestamp;
                var growByTimestamp = e.GrowByPoint.Timestamp;

                // The dummy and grow-by timestamps never fall behind the newest added point.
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

                // The dummy sits at the same height as the data, and the final NaN extends the
                // series to the grow-by time without drawing.
                xyDataSeries.Append(dummyTimestamp, yValue,
                    new ConstantPointMetaData(DataObject, _alternativeTextType)
                    {
                        DataPoint = e.DummyPoint,
                        YValue = yValue,
                    });

                xyDataSeries.Append(growByTimestamp, double.NaN);
            }
        }

        /// <summary>
        /// A null Offset leaves earlier heights as they are.
        /// </summary>
        public override void AdjustValues()
        {
            if (!Offset.HasValue)
            {
                return;
            }

            if (!(SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            for (var i = 0; i < xyDataSeries.XValues.Count; i++)
            {
                // NaN padding keeps its gap, while every other point and its metadata, if any,
                // move to the offset height.
                if (double.IsNaN(xyDataSeries.YValues[i]))
                {
                    continue;
                }

                xyDataSeries.Update(i, Offset.Value);
                if (SciChartDataSeries.Metadata.TryGetValue(i, out var obj) && obj != null)
                {
                    ((DataPointMetadata)obj).AdjustedValue = Offset.Value;
                }
            }
        }
    }
}
