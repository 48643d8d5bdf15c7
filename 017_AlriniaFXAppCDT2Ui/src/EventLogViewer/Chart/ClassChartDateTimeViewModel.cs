/*
 * Draws event-log data on a chart whose x axis is DateTime, turning events sorted by time into
 * SciChart XyDataSeries of step lines that NaN points break into separate segments. Each builder
 * keeps one "current" series among the real, fuzzy and bad-status series and appends points in
 * time order, so the order of the Append calls is the shape of the plot. LastEvents and
 * PowerOnList are walked with one shared index: when an event is later than LastEvents[k], the
 * value held so far is drawn as a fuzzy span from LastEvents[k] to PowerOnList[k]. The visible
 * range lives in SharedXVisibleRangeDate; setting it through the property broadcasts it to the
 * other charts, while SetXRangeAndRaisePropertyChanged updates it without broadcasting. Scrolling
 * and panning keep the range width and stay inside the first and last timestamps widened by
 * LimitSpan.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using GalaSoft.MvvmLight.Messaging;
using ReactiveUI;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Core.Extensions;
using SciChart.Data.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    /// <summary>
    /// DateTime-axis specialisation of ClassChartViewModel: every data series it creates or casts
    /// to is XyDataSeries&lt;DateTime, double&gt;, and the casts throw if the base hands it another
    /// series type.
    /// </summary>
    public class ClassChartDateTimeViewModel : ClassChartViewModel
    {
        /// <summary>
        /// Id given to the DateTime x axis; XAxisId starts with this value.
        /// </summary>
        public const string XAxisIdConst = "DateTimeXAxis";
        /// <summary>
        /// Passed by ref into InsertTextToEnumSeries so that consecutive calls share it; it is
        /// cleared whenever a run of enum text restarts: after a LastEvents break, on a switch to
        /// bad status and at the final item.
        /// </summary>
        private UiEventBase _lastEnumString;
        private DateRange _sharedXVisibleRangeDate;
        /// <summary>
        /// Visible x range shared between charts; a reference-equal or Equals-equal value returns
        /// early, so no message or axis-title update is repeated.
        /// </summary>
        public DateRange SharedXVisibleRangeDate
        {
            get => _sharedXVisibleRangeDate;
            set
            {
                if (Equals(value, _sharedXVisibleRangeDate))
                {
                    return;
                }

                _sharedXVisibleRangeDate = value;
                this.RaisePropertyChanged(nameof(SharedXVisibleRangeDate));

                // Only non-legend charts broadcast, so a legend chart follows the range without
                // pushing its own changes to the other charts on the token.
                if (IsLegendChart == false)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(value), _messageToken);
                }
                UpdateAxisTitles();
            }
        }

        /// <summary>
        /// Unboxing casts of the base's object-typed values: they throw InvalidCastException if the
        /// base holds another type, and NullReferenceException if it holds null.
        /// </summary>
        protected DateTime LastTimeStamp => (DateTime)LastXAxisValue;
        protected DateTime FirstTimeStamp => (DateTime)FirstXAxisValue;
        protected TimeSpan LimitSpan => (TimeSpan)GrowByXAxis;

        public override string XAxisId { get; protected set; } = XAxisIdConst;

        public ClassChartDateTimeViewModel(ObservableCollectionEx<UiEventBase> eventLogItems, UiEventBase sortedEventLogItem, object messageToken, bool isLegendChart) : base(eventLogItems, sortedEventLogItem, messageToken, isLegendChart)
        {
        }

        /// <summary>
        /// Unlike the property setter, this stores the range with no equality check, no messenger
        /// broadcast and no UpdateAxisTitles call.
        /// </summary>
        protected override void SetXRangeAndRaisePropertyChanged(IRange range)
        {
            _sharedXVisibleRangeDate = (DateRange)range;
            this.RaisePropertyChanged(nameof(SharedXVisibleRangeDate));
        }

        /// <summary>
        /// Goes through the property, so resetting to the full range also broadcasts and updates
        /// the axis titles.
        /// </summary>
        protected override void SetXRange()
        {
            SharedXVisibleRangeDate = (DateRange)GetRange();
        }

        /// <summary>
        /// Full range is the data span padded by LimitSpan on both sides; e.g. first 10:00, last
        /// 11:00 and LimitSpan 5 min give 09:55 to 11:05.
        /// </summary>
        protected override IRange GetRange()
        {
            return new DateRange(FirstTimeStamp - LimitSpan, LastTimeStamp + LimitSpan);
        }

        /// <summary>
        /// Events whose TimeStampCorrected is DateTime.MinValue have no usable position on a time
        /// axis, so both filters drop them.
        /// </summary>
        protected override List<UiEventBase> GetRenderableEventItems()
        {
            return new List<UiEventBase>(EventLogItems.Where(x => x.EventClassId == EventClassIdToFilter &&
                                         x.TimeStampCorrected != DateTime.MinValue));
        }

        protected override List<UiEventBase> GetAnnotationEventItems()
        {
            // Every class id above Commands (33) is drawn as a vertical marker, not as
            // a trace.
            return new List<UiEventBase>(EventLogItems.Where(x => x.EventClassId > (int)EventClasses.Commands &&
                                         x.TimeStampCorrected != DateTime.MinValue));
        }

        /// <summary>
        /// Accepts a DateTime or an event (its TimeStampCorrected); any other argument is ignored.
        /// The view moves only when the value lies outside the current range, and it is then
        /// re-centred on the value with its width kept: range 10:00–10:10 and value 12:00 give
        /// 11:55–12:05.
        /// </summary>
        protected override void ScrollIntoView(object markerX)
        {
            DateTime dataValue;
            if (markerX is DateTime)
            {
                dataValue = (DateTime)markerX;
            }
            else if (markerX is UiEventBase)
            {
                dataValue = ((UiEventBase)markerX).TimeStampCorrected;
            }
            else
            {
                return;
            }
            // Any exception is swallowed and the range is left unchanged; e.g. new DateTime throws
            // ArgumentOutOfRangeException when half the width pushes the ticks below zero.
            try
            {
                DateRange currentXRange = SharedXVisibleRangeDate;
                if (dataValue < currentXRange.Min || dataValue > currentXRange.Max)
                {
                    TimeSpan delta = currentXRange.Max - currentXRange.Min;

                    DateTime min = new DateTime(dataValue.Ticks - delta.Ticks / 2);
                    DateTime max = new DateTime(dataValue.Ticks + delta.Ticks / 2);

                    SharedXVisibleRangeDate = new DateRange(min, max);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Counts across all EventLogItems, not only the filtered class, and the range bounds are
        /// inclusive at both ends.
        /// </summary>
        protected override int GetVisibleCountOfEvents(int codeId)
        {
            return EventLogItems.Count(x => x.EventCodeId == codeId &&
                                       x.TimeStampCorrected >= SharedXVisibleRangeDate.Min &&
                                       x.TimeStampCorrected <= SharedXVisibleRangeDate.Max);
        }

        /// <summary>
        /// Every selected event gets this same y value, whatever the event holds.
        /// </summary>
        protected override double GetSelectedValue(UiEventBase uiEventBase)
        {
            return 0.43;
        }

        /// <summary>
        /// Sorts the annotation events by time and draws each as a vertical line from 110 down to
        /// -200 at its timestamp, with NaN on both sides so it doesn't join its neighbours. Only
        /// the last of several events on the same tick is drawn, because a line is added only when
        /// the next timestamp differs. The final event is compared with LastTimeStamp + LimitSpan
        /// instead of a next event.
        /// </summary>
        protected override void UpdateAnnotations(IList<UiEventBase> annotationList)
        {
            string toolTipAnnotationText = "";
            int lastEventIdx = 0;
            List<UiEventBase> sortedItemList = annotationList.OrderBy(x => x.TimeStampCorrected).ToList();

            for (int i = 0; i < sortedItemList.Count; i++)
            {
                UiEventBase annotationItem = sortedItemList[i];
                toolTipAnnotationText += $"{annotationItem.EventCodeId} {annotationItem.EventCodeText}" +
                                         $"\n{annotationItem.EventData}\n";

                DateTime dateTimeAnnotation = annotationItem.TimeStampCorrected;
                DateTime dateTimeNextAnnotation;
                if (i < sortedItemList.Count - 1)
                {
                    dateTimeNextAnnotation = sortedItemList[i + 1].TimeStampCorrected;
                }
                else
                {
                    dateTimeNextAnnotation = LastTimeStamp + LimitSpan;
                }

                if (dateTimeAnnotation.Ticks != dateTimeNextAnnotation.Ticks)
                {
                    var metaData = new EventPointMetadata(annotationItem, ClassChartType);
                    var dataSeriesHaveToAdd = GetDataSeries(annotationItem.EventClassId, annotationItem.EventCodeId) as XyDataSeries<DateTime, double>;

                    dataSeriesHaveToAdd.Append(dateTimeAnnotation, double.NaN);
                    dataSeriesHaveToAdd.Append(dateTimeAnnotation, 110, metaData);
                    dataSeriesHaveToAdd.Append(dateTimeAnnotation, -200, metaData);
                    dataSeriesHaveToAdd.Append(dateTimeAnnotation, double.NaN, metaData);

                    // Every last event before the next marker gets its own line here.
                    while (IsLaterThanLastEvent(lastEventIdx, dateTimeNextAnnotation))
                    {
                        var isLastEventLine = GetDataSeries(65535, 0) as XyDataSeries<DateTime, double>;
                        isLastEventLine.Append(LastEvents[lastEventIdx].TimeStampCorrected, double.NaN);
                        isLastEventLine.Append(LastEvents[lastEventIdx].TimeStampCorrected, 110, metaData);
                        isLastEventLine.Append(LastEvents[lastEventIdx].TimeStampCorrected, -200, metaData);
                        isLastEventLine.Append(LastEvents[lastEventIdx].TimeStampCorrected, double.NaN, metaData);
                        lastEventIdx++;
                    }
                    toolTipAnnotationText = "";
                }
            }

            // Each annotation series is padded with NaN points at both padded range ends,
            // inserting at index 0 so x stays ascending, and that gives every series the full x
            // extent. It is then bound to the first Y axis and recorded with its class and code
            // ids. Series of other types are skipped.
            foreach (var entry in _dataSeriesAnnotationDict)
            {
                var classId = entry.Key;
                foreach (var codeEntry in entry.Value)
                {
                    var codeId = codeEntry.Key;
                    var value = codeEntry.Value;
                    if (value is XyDataSeries<DateTime, double> dataSeries)
                    {
                        dataSeries.Insert(0, FirstTimeStamp - LimitSpan, double.NaN);
                        dataSeries.Append(LastTimeStamp + LimitSpan, double.NaN);
#pragma warning disable WL0092 // Invoke from derived types not permitted on constructor
                        var lineRenderableSeries = GetRenderableSeriesAnnotations(classId, YAxes[0].Id, value);
#pragma warning restore WL0092 // Invoke from derived types not permitted on constructor
                        RenderableSeriesChart.Add(lineRenderableSeries);
                        _codeIdChartItemsList.Add(new CodeChartItems(classId,  codeId, lineRenderableSeries.YAxisId, lineRenderableSeries));
                    }
                }
            }
        }

        protected override IDataSeries CreateDataSeries()
        {
            return new XyDataSeries<DateTime, double>();
        }

        /// <summary>
        /// The cast throws InvalidCastException if the selected series isn't DateTime/double; the y
        /// value comes from GetSelectedValue.
        /// </summary>
        protected override void AppendValueToSelectedDataSeries(IRenderableSeriesViewModel selectedRenderableSeries, UiEventBase selectedItem, EventPointMetadata eventPointMetadata)
        {
            ((XyDataSeries<DateTime, double>)selectedRenderableSeries.DataSeries).Append(selectedItem.TimeStampCorrected, GetSelectedValue(selectedItem), eventPointMetadata);
        }

        /// <summary>
        /// Pans by 1/100 of the width, e.g. 100 min gives a 1 min step; widths under 100 ticks give
        /// a step of 0 by integer division and do not move. Once min reaches the padded start, the
        /// range is pinned there with its width kept; exceptions are swallowed as in
        /// ScrollIntoView.
        /// </summary>
        protected override void MoveLeft()
        {
            try
            {
                DateRange currentXRange = SharedXVisibleRangeDate;
                TimeSpan deltaTimeSpan = currentXRange.Max - currentXRange.Min;
                long stepSize = deltaTimeSpan.Ticks / 100;

                DateTime min = new DateTime(currentXRange.Min.Ticks - stepSize);
                DateTime max = new DateTime(currentXRange.Max.Ticks - stepSize);
                if (min <= FirstTimeStamp - LimitSpan)
                {
                    min = FirstTimeStamp - LimitSpan;
                    max = FirstTimeStamp - LimitSpan + deltaTimeSpan;
                }

                SharedXVisibleRangeDate = new DateRange(min, max);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Mirror of MoveLeft: when max reaches the padded end, the range is pinned so that it ends
        /// there with its width kept.
        /// </summary>
        protected override void MoveRight()
        {
            try
            {
                DateRange currentXRange = SharedXVisibleRangeDate;
                TimeSpan deltaTimeSpan = currentXRange.Max - currentXRange.Min;
                long stepSize = deltaTimeSpan.Ticks / 100;

                DateTime min = new DateTime(currentXRange.Min.Ticks + stepSize);
                DateTime max = new DateTime(currentXRange.Max.Ticks + stepSize);
                if (max >= LastTimeStamp + LimitSpan)
                {
                    min = LastTimeStamp + LimitSpan - deltaTimeSpan;
                    max = LastTimeStamp + LimitSpan;
                }

                SharedXVisibleRangeDate = new DateRange(min, max);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Builds the series for enum events, where every good event is drawn as a 0-to-1 step at
        /// its time, so each change shows an edge, and text annotations label the spans between
        /// events. A run of consecutive bad events opens a single block in the bad-status series at
        /// its first event. The incoming list is sorted into a local copy, so the caller's list is
        /// not reordered.
        /// </summary>
        protected override void GetXyDataSeriesEnum(string axisId, List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, out IDataSeries dataSeriesFuzy, out IDataSeries dataSeriesBadStatus)
        {
            codeIdList = codeIdList.OrderBy(x => x.TimeStampCorrected).ToList();

            dataSeriesReal = new XyDataSeries<DateTime, double>();
            dataSeriesFuzy = new XyDataSeries<DateTime, double>();
            dataSeriesBadStatus = new XyDataSeries<DateTime, double>();

            var currentStatus = (XyDataSeries<DateTime, double>)dataSeriesReal;
            // A NaN point at the padded start gives the series the full x extent without drawing
            // anything.
            currentStatus.Append(FirstTimeStamp - LimitSpan, double.NaN);
            var lastEventIdx = 0;
            DateTime lastEnumTime = DateTime.MinValue;
            UiEventBase lastEvent = null;
            var lastDblVal = double.NaN;

            // Text annotations go into a collection built from the current Annotations, and the
            // property is assigned once, after the loop.
            var annotations = new AnnotationCollection(Annotations);
            for (int i = 0; i < codeIdList.Count; i++)
            {
                UiEventBase item = codeIdList[i];
                var pointMetadata = new EventPointMetadata(item, ClassChartType);
                DateTime dateTime;
                // The event lies after LastEvents[lastEventIdx], so each passed entry is closed.
                // dateTime is fixed to the PowerOnList entry at the first passed index. Only the
                // first passed entry gets a fuzzy span and text, because lastDblVal is then NaN.
                if (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected))
                {
                    dateTime = PowerOnList[lastEventIdx].TimeStampCorrected;
                    do
                    {
                        if (lastDblVal.IsNaN() == false)
                        {
                            AddFuzyData(currentStatus, (XyDataSeries<DateTime, double>)dataSeriesFuzy, lastEventIdx, lastDblVal, pointMetadata);

                            if (lastEnumTime != DateTime.MinValue && dateTime != DateTime.MinValue)
                            {
                                _lastEnumString = null;
                                InsertTextToEnumSeries(annotations, axisId, item, lastEnumTime, dateTime, lastEvent, ref _lastEnumString);
                            }

                            lastDblVal = double.NaN;
                        }
                        lastEventIdx++;
                    } while (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected));
                    lastEnumTime = DateTime.MinValue;
                    _lastEnumString = null;
                    // The NaN at the event time starts a fresh segment after the break, and the
                    // cleared lastEnumTime stops text being drawn across the gap.
                    currentStatus.Append(item.TimeStampCorrected, double.NaN);
                }
                else
                {
                    dateTime = item.TimeStampCorrected;
                }

                if (item.EventStatus == EventStatus.Bad)
                {
                    if (currentStatus != dataSeriesBadStatus)
                    {
                        if (lastEnumTime != DateTime.MinValue && dateTime != DateTime.MinValue)
                        {
                            // When InsertTextToEnumSeries returns false, the previous good event's
                            // 0/1 step (the last two points) is removed; the Count guard avoids
                            // removing the starting NaN alone.
                            if (InsertTextToEnumSeries(annotations, axisId, item, lastEnumTime, dateTime, lastEvent, ref _lastEnumString) == false && currentStatus.Count > 1)
                            {
                                currentStatus.RemoveRange(currentStatus.Count - 2, 2);
                            }
                        }

                        // Closes the real segment at its last value, breaks it with NaN, then
                        // opens the bad block with its own 0-to-1 edge.
                        currentStatus.Append(item.TimeStampCorrected, lastDblVal, pointMetadata);
                        currentStatus.Append(item.TimeStampCorrected, double.NaN);
                        currentStatus = (XyDataSeries<DateTime, double>)dataSeriesBadStatus;
                        currentStatus.Append(item.TimeStampCorrected, 0);
                        currentStatus.Append(item.TimeStampCorrected, 1, pointMetadata);
                        lastDblVal = 1;
                        lastEnumTime = DateTime.MinValue;
                        _lastEnumString = null;
                    }
                }
                else
                {
                    if (currentStatus != dataSeriesReal)
                    {
                        // Coming back from bad status: the bad block drops to 0 and is broken with
                        // NaN before drawing continues in the real series.
                        currentStatus.Append(item.TimeStampCorrected, lastDblVal, pointMetadata);
                        currentStatus.Append(item.TimeStampCorrected, 0);
                        currentStatus.Append(item.TimeStampCorrected, double.NaN);
                        currentStatus = (XyDataSeries<DateTime, double>)dataSeriesReal;
                    }

                    if (lastEnumTime != DateTime.MinValue && dateTime != DateTime.MinValue)
                    {
                        if (InsertTextToEnumSeries(annotations, axisId, item, lastEnumTime, dateTime, lastEvent, ref _lastEnumString) == false && currentStatus.Count > 1)
                        {
                            currentStatus.RemoveRange(currentStatus.Count - 2, 2);
                        }
                    }

                    currentStatus.Append(item.TimeStampCorrected, 0);
                    currentStatus.Append(item.TimeStampCorrected, 1, pointMetadata);
                    lastDblVal = 1;
                    lastEnumTime = item.TimeStampCorrected;
                }

                lastEvent = item;
                // At the final event, the held value either runs into a fuzzy span from the
                // pending LastEvents entry, or is held at 1 until LastTimeStamp and ended; in both
                // cases the series ends with NaN at the padded end. The last text runs to the
                // pending PowerOnList time, or to LastTimeStamp if there is none.
                if (i == codeIdList.Count - 1)
                {
                    if (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected) == false && lastEventIdx < LastEvents.Count)
                    {
                        AddFuzyData(currentStatus, (XyDataSeries<DateTime, double>)dataSeriesFuzy, lastEventIdx, lastDblVal, pointMetadata);
                        _lastEnumString = null;
                    }
                    else
                    {
                        currentStatus.Append(LastTimeStamp, 1);
                        currentStatus.Append(LastTimeStamp, double.NaN);
                    }
                    currentStatus.Append(LastTimeStamp + LimitSpan, double.NaN);
                    dateTime = lastEventIdx < PowerOnList.Count ? PowerOnList[lastEventIdx].TimeStampCorrected : LastTimeStamp;
                    InsertTextToEnumSeries(annotations, axisId, item, item.TimeStampCorrected, dateTime, lastEvent, ref _lastEnumString);
                }
            }

            Annotations = annotations;
        }

        /// <summary>
        /// Builds step series for numeric events: each good event appends the previous value and
        /// then the new one at the same time, so the line holds flat and then jumps. Values within
        /// 0.0001 of zero become NaN gaps, positive values become 1 and negative values stay as
        /// they are: 0.00005 gives NaN, 3.7 gives 1 and -2 gives -2.
        /// </summary>
        protected override void GetXyDataSeriesValue(List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, out IDataSeries dataSeriesFuzy, out IDataSeries dataSeriesBadStatus)
        {
            codeIdList = codeIdList.OrderBy(x => x.TimeStampCorrected).ToList();

            dataSeriesReal = new XyDataSeries<DateTime, double>();
            dataSeriesFuzy = new XyDataSeries<DateTime, double>();
            dataSeriesBadStatus = new XyDataSeries<DateTime, double>();

            var currentStatus = dataSeriesReal as XyDataSeries<DateTime, double>;
            var lastValue = double.NaN;
            var lastEventIdx = 0;
            currentStatus.Append(FirstTimeStamp - LimitSpan, double.NaN);
            for (int i = 0; i < codeIdList.Count; i++)
            {
                UiEventBase item = codeIdList[i];
                var pointMetadata = new EventPointMetadata(item, ClassChartType);
                // Passing LastEvents entries draws the held value once as a fuzzy span; lastValue
                // then becomes NaN, so the next event's first point starts a fresh segment instead
                // of joining across the gap.
                if (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected))
                {
                    do
                    {
                        if (lastValue.IsNaN() == false)
                        {
                            AddFuzyData(currentStatus, (XyDataSeries<DateTime, double>)dataSeriesFuzy, lastEventIdx, lastValue, pointMetadata);
                            lastValue = double.NaN;
                        }
                        lastEventIdx++;
                    } while (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected));
                    currentStatus.Append(item.TimeStampCorrected, double.NaN);
                }

                double dblVal;
                // Bad events plot at 1. On a switch of status, the current series is closed at its
                // held value and NaN is appended to both the real and the bad series, so neither
                // line joins across the change.
                if (item.EventStatus == EventStatus.Bad)
                {
                    dblVal = 1;
                    if (currentStatus != dataSeriesBadStatus)
                    {
                        currentStatus.Append(item.TimeStampCorrected, lastValue, pointMetadata);
                        ((XyDataSeries<DateTime, double>)dataSeriesReal).Append(item.TimeStampCorrected, double.NaN);
                        ((XyDataSeries<DateTime, double>)dataSeriesBadStatus).Append(item.TimeStampCorrected, double.NaN);
                        currentStatus = dataSeriesBadStatus as XyDataSeries<DateTime, double>;
                    }
                    currentStatus.Append(item.TimeStampCorrected, dblVal, pointMetadata);
                }
                else
                {
                    if (currentStatus != dataSeriesReal)
                    {
                        currentStatus.Append(item.TimeStampCorrected, lastValue, pointMetadata);
                        ((XyDataSeries<DateTime, double>)dataSeriesReal).Append(item.TimeStampCorrected, double.NaN);
                        ((XyDataSeries<DateTime, double>)dataSeriesBadStatus).Append(item.TimeStampCorrected, double.NaN);
                        currentStatus = dataSeriesReal as XyDataSeries<DateTime, double>;
                    }
                    dblVal = item.EventDataValue;

                    if (Math.Abs(0 - dblVal) <= 0.0001)
                    {
                        dblVal = double.NaN;
                    }
                    else if (dblVal > 0)
                    {
                        dblVal = 1;
                    }

                    currentStatus.Append(item.TimeStampCorrected, lastValue, pointMetadata);
                    currentStatus.Append(item.TimeStampCorrected, dblVal, pointMetadata);
                }

                // Same closing as in the enum builder, but a NaN final value gets no fuzzy span,
                // and otherwise the value is held to LastTimeStamp.
                if (i == codeIdList.Count - 1)
                {
                    if (IsLaterThanLastEvent(lastEventIdx, item.TimeStampCorrected) == false && lastEventIdx < LastEvents.Count)
                    {
                        if (dblVal.IsNaN() == false)
                        {
                            AddFuzyData(currentStatus, (XyDataSeries<DateTime, double>)dataSeriesFuzy, lastEventIdx, dblVal, pointMetadata);
                        }
                    }
                    else
                    {
                        currentStatus.Append(LastTimeStamp, dblVal, pointMetadata);
                        currentStatus.Append(LastTimeStamp, double.NaN);
                    }
                    currentStatus.Append(LastTimeStamp + LimitSpan, double.NaN);
                }

                lastValue = dblVal;
            }
        }

        /// <summary>
        /// Ends the real series at LastEvents[lastEventIdx] and draws the same value flat in the
        /// fuzzy series up to the matching PowerOnList time, or to LastTimeStamp past its end, then
        /// drops to 0 and breaks. With value 1, last event 10:00 and power-on 10:20, the real line
        /// stops at 10:00 and the fuzzy one runs at 1 until 10:20. lastEventIdx must be a valid
        /// LastEvents index; callers check that first.
        /// </summary>
        private void AddFuzyData(XyDataSeries<DateTime, double> realDataSeries, XyDataSeries<DateTime, double> fuzyDataSeries, int lastEventIdx, double dblVal, EventPointMetadata toolTip)
        {
            realDataSeries.Append(LastEvents[lastEventIdx].TimeStampCorrected, dblVal, toolTip);
            realDataSeries.Append(LastEvents[lastEventIdx].TimeStampCorrected, double.NaN);

            fuzyDataSeries.Append(LastEvents[lastEventIdx].TimeStampCorrected, dblVal, toolTip);
            if (lastEventIdx < PowerOnList.Count)
            {
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].TimeStampCorrected, dblVal, toolTip);
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].TimeStampCorrected, 0);
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].TimeStampCorrected, double.NaN);
            }
            else
            {
                fuzyDataSeries.Append(LastTimeStamp, dblVal, toolTip);
                fuzyDataSeries.Append(LastTimeStamp, 0);
                fuzyDataSeries.Append(LastTimeStamp, double.NaN);
            }
        }

        /// <summary>
        /// True only for an index inside LastEvents, a non-null entry and a strictly later time; an
        /// event exactly at the entry's time is not later, so it stays before that break.
        /// </summary>
        private bool IsLaterThanLastEvent(int lastEventIdx, DateTime currentDateTime)
        {
            return lastEventIdx >= 0 && lastEventIdx < LastEvents.Count && LastEvents[lastEventIdx] != null && currentDateTime > LastEvents[lastEventIdx].TimeStampCorrected;
        }
    }
}
