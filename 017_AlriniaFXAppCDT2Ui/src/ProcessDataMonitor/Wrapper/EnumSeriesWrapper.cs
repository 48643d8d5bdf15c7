/*
 * Keeps an enumeration-valued chart series in step with updates to its data object. Each update
 * strips the trailing end point and dummy point, then drops as many further points from the end as
 * the update asks. It then appends the new points as value-list indexes and re-adds a dummy and a
 * NaN end point. The layout it expects, data followed by a dummy and a NaN entry, is the one
 * EnumSeriesWrapperFactory builds and the one each update leaves for the next.
 */
using System;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core;
using Alrinia.FX.App.CDT2.Ui.LongTermRecording.Core.ProcessDataMonitor;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Chart;
using Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Main;
using SciChart.Charting.Model.DataSeries;

namespace Alrinia.FX.App.CDT2.Ui.ProcessDataMonitor.Wrapper
{
    public class EnumSeriesWrapper : SeriesWrapper
    {
        private readonly Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType _alternativeTextType;

        public EnumSeriesWrapper(UiDataObject dataObject, Alrinia.Client.Modules.Utils.Common.Logic.Text.AlternativeTextType alternativeTextType)
            : base(dataObject)
        {
            _alternativeTextType = alternativeTextType;
        }

        protected override void DataObjectOnDataPointsUpdated(object sender, DataPointEventArgs e)
        {
            var xySeries = SciChartDataSeries as XyDataSeries<DateTime, double>;

            if (xySeries == null)
            {
                throw new InvalidOperationException("No XyDataSeries<DateTime, double>");
            }

            // On a series with values, the last two entries are the NaN end point and the dummy,
            // so both are removed before new data goes in. An empty series instead gets a leading
            // NaN at the initial proxy point's timestamp, matching the leading NaN the factory
            // inserts.
            int index = xySeries.Count - 1;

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
                // Removal counts from the end once the two entries above are gone, so [NaN, A, B,
                // dummy, end] with RemoveCount 1 becomes [NaN, A]. The loop stops early if the
                // series empties.
                for (int i = e.RemoveCount; xySeries.HasValues && i > 0; i--)
                {
                    index = xySeries.Count - 1;
                    xySeries.RemoveAt(index);
                }
            }

            foreach (var point in e.AddedPoints)
            {
                ushort rawValue;
                if (!ushort.TryParse(point.ValueString, out rawValue))
                {
                    continue;
                }

                // The Y value is the element's position in ValueListElements, not the raw value.
                // For example, raw 20 with elements valued 10, 20, 30 is plotted at 1.
                var value = DataObject.ValueListElements
                    .FirstOrDefault(s => s.ValueListItem.Value == rawValue);

                // A value that matches no element is skipped, as in the factory.
                if (value == null)
                {
                    continue;
                }

                var bitPos = (ushort)DataObject.ValueListElements.IndexOf(value);

                xySeries.Append(point.Timestamp, bitPos, new EnumPointMetaData(DataObject, _alternativeTextType) { DataPoint = point, YValue = bitPos });
            }

            if (xySeries.HasValues)
            {
                var lastTimeStamp = e.DummyPoint.Timestamp;
                var growByValue = e.GrowByPoint.Timestamp;

                // The dummy and the end point are pushed up to the newest added point's time when
                // that is later than the times carried by the event. The event's DummyPoint itself
                // is not changed here, unlike in the factories.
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

                {
                    // The dummy point is mapped to its value-list index the same way, so it sits
                    // on the same Y scale as the data. A value that does not parse matches no
                    // element.
                    var rawValue = ushort.TryParse(e.DummyPoint.ValueString, out var parsed) ? parsed : (ushort?)null;

                    var value = DataObject.ValueListElements
                        .FirstOrDefault(s => s.ValueListItem.Value == rawValue);

                    var bitPos = (ushort)DataObject.ValueListElements.IndexOf(value);

                    xySeries.Append(lastTimeStamp, bitPos, new EnumPointMetaData(DataObject, _alternativeTextType) { DataPoint = e.DummyPoint, YValue = bitPos });
                }

                // The end entry has NaN for Y, so it carries only a time. It is the first of the
                // two entries the next update removes.
                xySeries.Append(growByValue, double.NaN);
            }
        }

        public override void AdjustValues()
        {
        }
    }
}
