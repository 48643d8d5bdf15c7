/*
 * Keeps a derivation series' trailing NaN point in step with its data object. Each update removes
 * the last point and up to RemoveCount more points from the end. If anything remains, it appends a
 * NaN at the grow-by timestamp or the newest derivation point's timestamp, whichever is later.
 * Derived values themselves are not appended here.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;


namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class DerivationSeriesWrapper : SeriesWrapper
    {
        public DerivationSeriesWrapper(UiDataObject dataObject)
            : base(dataObject)
        {
        }

        protected override void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            
            if (!(SciChartDataSeries is XyDataSeries<DateTime, double> xyDataSeries))
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            var xyDataSeriesCount = xyDataSeries.Count;
            var lastIndex = xyDataSeriesCount - 1;

            // Only one trailing point is removed here, where the boolean and constant wrappers
            // remove two.
            if (xyDataSeries.HasValues)
            {
                xyDataSeries.RemoveAt(lastIndex);
            }

            if (e.RemoveCount > 0)
            {
                for (var i = e.RemoveCount; (xyDataSeries.HasValues && i > 0); i--)
                {
                    lastIndex = xyDataSeries.Count - 1;
                    xyDataSeries.RemoveAt(lastIndex);
                }
            }

            if (xyDataSeries.HasValues)
            {
                var growByTimestamp = e.GrowByPoint.Timestamp;

                if (e.AddedDerivationPoints.Any())
                {
                    var maxTimestamp = e.AddedDerivationPoints.Max(s => s.Timestamp);
                    if (maxTimestamp > growByTimestamp)
                    {
                        growByTimestamp = maxTimestamp;
                    }
                }

                xyDataSeries.Append(growByTimestamp, double.NaN);
            }
        }

        /// <summary>
        /// Derivation values get no offset mapping, so an Offset change leaves this series as it
        /// is.
        /// </summary>
        public override void AdjustValues()
        {
        }
    }
}
