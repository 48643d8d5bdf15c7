/*
 * Drives an event log chart whose x axis is each event's OverallIndex rather than a time, padded
 * by LimitSpan beyond the first and last index. The visible window lives in
 * SharedXVisibleRangeNumeric: its setter sends each new range through Messenger under the message
 * token, and ScrollIntoView, MoveLeft and MoveRight shift that window without changing its width.
 * GetXyDataSeriesEnum and GetXyDataSeriesValue turn sorted events into step lines spread over a
 * real, a fuzzy and a bad-status series. They use the paired LastEvents and PowerOnList entries to
 * cut each line at a last event and bridge the gap to the next power-on. UpdateAnnotations draws
 * vertical markers for annotation events and for last events.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using SciChart.Data.Model;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Common.Extensions;
using SciChart.Core.Extensions;
using GalaSoft.MvvmLight.Messaging;


namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public class ClassChartIndexViewModel : ClassChartViewModel
    {
        /// <summary>
        /// Passed by ref to InsertTextToEnumSeries while the enum series is built, and set back to
        /// null wherever a span ends, so text state from one span does not carry into the next.
        /// </summary>
        private UiEventBase _lastEnumString;
        
        public const string XAxisIdConst = "DefaultAxisId";
        
        /// <summary>
        /// The chart uses a single numeric x axis, so its id is this constant.
        /// </summary>
        public override string XAxisId { get; protected set; } = XAxisIdConst;    

        /// <summary>
        /// These casts truncate toward zero, so fractional axis values from the base class become
        /// whole event indices. Example: a FirstXAxisValue of 4.9 gives a FirstIndex of 4.
        /// </summary>
        protected int LastIndex => (int)LastXAxisValue;       
        protected int FirstIndex => (int)FirstXAxisValue;    
        protected int LimitSpan => (int)GrowByXAxis;

        private DoubleRange _sharedXVisibleRangeNumeric;
        public DoubleRange SharedXVisibleRangeNumeric
        {
            get => _sharedXVisibleRangeNumeric;
            set
            {
                // Skipping equal ranges stops an unchanged value from being sent out again through
                // Messenger.
                if (Equals(value, _sharedXVisibleRangeNumeric))
                {
                    return;
                }

                _sharedXVisibleRangeNumeric = value;

                RaisePropertyChanged(nameof(SharedXVisibleRangeNumeric));

                // Legend charts update their own range but never send it to other charts.
                if (!IsLegendChart)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(value), _messageToken);
                }
               
                UpdateAxisTitles();
            }
        }
       
        public ClassChartIndexViewModel(ObservableCollectionEx<UiEventBase> eventLogItems, UiEventBase sortedEventLogItem, object messageToken, bool isLegendChart) : base(eventLogItems, sortedEventLogItem, messageToken, isLegendChart)
        {
        }

        /// <summary>
        /// Unlike the SharedXVisibleRangeNumeric setter, this writes the field directly, so no
        /// message is sent and UpdateAxisTitles is not called. The cast throws if the range is not
        /// a DoubleRange.
        /// </summary>
        protected override void SetXRangeAndRaisePropertyChanged(IRange range)
        {           
            _sharedXVisibleRangeNumeric = (DoubleRange)range;
            RaisePropertyChanged(nameof(SharedXVisibleRangeNumeric));
        }

        protected override void SetXRange()
        {
            // Goes through the setter, so the padded full range is also sent through Messenger and
            // the axis titles are refreshed.
            SharedXVisibleRangeNumeric = (DoubleRange)GetRange();
        }

        protected override IRange GetRange()
        {
            // Covers every event plus LimitSpan of empty space on each side. Example: FirstIndex
            // 0, LastIndex 500 and LimitSpan 10 give the range -10 to 510.
            return new DoubleRange(FirstIndex - LimitSpan, LastIndex + LimitSpan);
        }

        protected override List<UiEventBase> GetRenderableEventItems()
        {
            return new List<UiEventBase>(EventLogItems.Where(x => x.EventClassId == EventClassIdToFilter));
        }

        protected override List<UiEventBase> GetAnnotationEventItems()
        {
            // Annotation events are chosen only by EventClassId being above 33. The event code
            // plays no part in the choice.
            return new List<UiEventBase>(EventLogItems.Where(x => x.EventClassId > 33));
        }

        /// <summary>
        /// Accepts either a raw index or an event, whose OverallIndex is then used. Any other type
        /// leaves the view unchanged.
        /// </summary>
        protected override void ScrollIntoView(object markerX)
        {
            int markerXInt;

            if (markerX is int)
            {
                markerXInt = (int)markerX;
            }
            else if (markerX is UiEventBase uiEventBase)
            {
                markerXInt = uiEventBase.OverallIndex;
            }
            else
            {
                return;
            }

            try
            {
                var xrange = this.SharedXVisibleRangeNumeric;

                // The window moves only when the marker lies outside it. It is then centred on the
                // marker and keeps its width. Example: a window of 100 to 200 and a marker at 350
                // give a new window of 300 to 400.
                if (markerXInt < xrange.Min || markerXInt > xrange.Max)
                {
                    var range = xrange.Max - xrange.Min;

                    var min = markerXInt - (range / 2.0);
                    var max = markerXInt + (range / 2.0);

                    // Going through the setter means the new window is also sent to the other
                    // charts.
                    this.SharedXVisibleRangeNumeric = new DoubleRange(min, max);
                }
            }
            catch (Exception)
            {      
                
            }           
        }

        protected override int GetVisibleCountOfEvents(int codeId)
        {
            // Counts across all event classes by code id, with both ends of the visible range
            // inclusive.
            return EventLogItems.Count(x => x.EventCodeId == codeId && 
                                                                        x.OverallIndex >= SharedXVisibleRangeNumeric.Min &&
                                                                        x.OverallIndex <= SharedXVisibleRangeNumeric.Max);
        }

        protected override double GetSelectedValue(UiEventBase uiEventBase)
        {
            // Every selected item is drawn at this one fixed height, whatever its data.
            return 0.43;
        }

        protected override void UpdateAnnotations(IList<UiEventBase> annotationList)
        {
            var note = "";
            var powerOnListIdx = 0;
            // Sorting by index is required because each marker's end is taken from the next
            // annotation in the list.
            var annotations = annotationList.OrderBy(x => x.OverallIndex).ToList();

            for (int i = 0; i < annotations.Count; i++)
            {
                var annotation = annotations[i];

                note += $"{annotation.EventCodeId} {annotation.EventCodeText}\n" + $"{annotation.EventData}\n";

                var start = annotation.OverallIndex;
                // The last annotation reaches to the right edge of the padded range.
                var end = i < annotations.Count - 1 ? annotations[i + 1].OverallIndex: LastIndex + LimitSpan;              
                var pointMetadata = new EventPointMetadata(annotation, ClassChartType, null, false);

                ((XyDataSeries<double, double>)(GetDataSeries(annotation.EventClassId, annotation.EventCodeId))).Append(start, double.NaN);
                ((XyDataSeries<double, double>)(GetDataSeries(annotation.EventClassId, annotation.EventCodeId)))
                    .Append(start, 110.0, pointMetadata);
                ((XyDataSeries<double, double>)(GetDataSeries(annotation.EventClassId, annotation.EventCodeId)))
                    .Append(start, -200.0, pointMetadata);
                ((XyDataSeries<double, double>)(GetDataSeries(annotation.EventClassId, annotation.EventCodeId))).Append(start, double.NaN, pointMetadata);

                // Every last event before the next annotation gets a power-on marker here.
                while (IsLaterThanLastEvent(powerOnListIdx, end))
                {
                    ((XyDataSeries<double, double>)(GetDataSeries(65535, 0)))
                        .Append(LastEvents[powerOnListIdx].OverallIndex, double.NaN);
                    ((XyDataSeries<double, double>)(GetDataSeries(65535, 0)))
                        .Append(LastEvents[powerOnListIdx].OverallIndex, 110.0, pointMetadata);
                    ((XyDataSeries<double, double>)(GetDataSeries(65535, 0)))
                        .Append(LastEvents[powerOnListIdx].OverallIndex, -200.0, pointMetadata);
                    ((XyDataSeries<double, double>)(GetDataSeries(65535, 0)))
                        .Append(LastEvents[powerOnListIdx].OverallIndex, double.NaN, pointMetadata);

                    powerOnListIdx++;
                }

                note = "";
            }

            foreach (var codeIdDict in _dataSeriesAnnotationDict)
            {
                var eventClassId = codeIdDict.Key;
                
                foreach (var dataSeriesDict in codeIdDict.Value)
                {
                    var eventCodeId = dataSeriesDict.Key;
                    var dataSeries = dataSeriesDict.Value;

                    if (dataSeries is XyDataSeries<double, double> series)
                    {                      
                        // NaN points at both padded bounds make each annotation series span the
                        // full x range without drawing anything at the edges.
                        series.Insert(0, FirstIndex - LimitSpan, double.NaN);
                        series.Append(LastIndex + LimitSpan, double.NaN);                        
                       
                        // Every annotation series is placed on the first Y axis and also recorded
                        // in _codeIdChartItemsList under its class and code ids.
                        var renderableSeries = GetRenderableSeriesAnnotations(eventClassId, YAxes[0].Id, dataSeriesDict.Value);
                        RenderableSeriesChart.Add(renderableSeries);
                        _codeIdChartItemsList.Add(new CodeChartItems(eventClassId, eventCodeId, renderableSeries.YAxisId, new IRenderableSeriesViewModel[] {renderableSeries}));
                    }
                }
            }
        }

        protected override IDataSeries CreateDataSeries()
        {
            // Indices are stored as doubles so that they fit a double range and the fractional
            // window edges produced by scrolling.
            return new XyDataSeries<double, double>();
        }       

        protected override void AppendValueToSelectedDataSeries(IRenderableSeriesViewModel selectedRenderableSeries, UiEventBase selectedItem, EventPointMetadata eventPointMetadata)
        {
            ((XyDataSeries<double, double>)selectedRenderableSeries.DataSeries).Append(selectedItem.OverallIndex, GetSelectedValue(selectedItem), eventPointMetadata);
        }

        protected override void MoveLeft()
        {          
            try
            {
                var xrange = SharedXVisibleRangeNumeric;
                var range = (xrange.Max - xrange.Min);
                // Each step moves the window by 1% of its width. Example: a window of 40 to 140
                // moves to 39 to 139.
                var scrollOffset = range / 100.0;
                var newMin = xrange.Min - scrollOffset;
                var newMax = xrange.Max - scrollOffset;

                // At the left padded bound the window is pinned there and keeps its width.
                // Example: a bound of -10, a width of 100 and a computed newMin of -10.5 give -10
                // to 90.
                if (newMin <= FirstIndex - LimitSpan)
                {
                    newMin = FirstIndex - LimitSpan;
                    newMax = FirstIndex - LimitSpan + range;
                }

                SharedXVisibleRangeNumeric = new DoubleRange(newMin, newMax);
            }
            catch (Exception)
            {
                
            }            
        }

        protected override void MoveRight()
        {          
            try
            {
                var xrange = SharedXVisibleRangeNumeric;
                var range = (xrange.Max - xrange.Min);
                var scrollOffset = range / 100.0;
                var newMin = xrange.Min + scrollOffset;
                var newMax = xrange.Max + scrollOffset;

                // Mirrors MoveLeft: at the right padded bound the window is pinned to end there
                // and keeps its width.
                if (newMax >= LastIndex + LimitSpan)
                {
                    newMin = LastIndex + LimitSpan - range;
                    newMax = LastIndex + LimitSpan;
                }

                SharedXVisibleRangeNumeric = new DoubleRange(newMin, newMax);
            }
            catch (Exception)
            {         
                
            }            
        }

        protected override void GetXyDataSeriesEnum(string axisId, List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, 
                                                                                                      out IDataSeries dataSeriesFuzy, 
                                                                                                      out IDataSeries dataSeriesBadStatus)
        {            
            codeIdList = codeIdList.OrderBy(x => x.OverallIndex).ToList();
            dataSeriesReal = new XyDataSeries<double, double>();
            dataSeriesFuzy = new XyDataSeries<double, double>();
            dataSeriesBadStatus = new XyDataSeries<double, double>();

            // dataSeries always points at whichever of the real or bad-status series is currently
            // being drawn. It switches each time EventStatus moves to or from 0.
            var dataSeries = (XyDataSeries<double, double>)dataSeriesReal;
            dataSeries.Append(FirstIndex - LimitSpan, double.NaN);

            var valueStart = -1;
            UiEventBase lastEvent = null;            
            double yVal = double.NaN;
            var powerOnListIdx = 0;
            // Text annotations are added to a copy, and the result is assigned to Annotations once
            // at the end.
            var localAnnotations = new AnnotationCollection(Annotations);
          
            for (int i = 0; i < codeIdList.Count; i++)
            {
                var uiItem = codeIdList[i];
                var pointMetadata = new EventPointMetadata(uiItem, ClassChartType, null, false);
                int valueEnd;

                // The current item lies past one or more last events. valueEnd becomes the next
                // power-on index, since LastEvents[k] is paired with PowerOnList[k].
                if (IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex))
                {
                    valueEnd = PowerOnList[powerOnListIdx].OverallIndex;

                    do
                    {
                        // Only a value that is still open is closed at the last event and bridged
                        // into the fuzzy series. Clearing yVal keeps later last events in the same
                        // gap from drawing again.
                        if (!DoubleExtensions.IsNaN(yVal))
                        {
                            AddFuzyData(dataSeries, (XyDataSeries<double, double>)dataSeriesFuzy, powerOnListIdx, yVal, pointMetadata);                                

                            if (valueStart > -1 && valueEnd > -1)
                            {
                                _lastEnumString = null;
                                InsertTextToEnumSeries(localAnnotations, axisId, uiItem, valueStart, valueEnd, lastEvent, ref _lastEnumString);
                            }

                            yVal = double.NaN;
                        }

                        powerOnListIdx++;
                    } while (IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex));

                    valueStart = -1;
                    _lastEnumString = null;
                    // A NaN point at the item breaks the line, so nothing joins the gap to the
                    // next value.
                    dataSeries.Append(uiItem.OverallIndex, double.NaN);
                }
                else
                {
                    valueEnd = uiItem.OverallIndex;
                }

                if (uiItem.EventStatus == (EventStatus)0)
                {
                    // Consecutive status-0 events append nothing, so the open bad-status block
                    // simply extends.
                    if (dataSeries != dataSeriesBadStatus)
                    {
                        if (valueStart > -1 && 
                            valueEnd > -1 && 
                            !InsertTextToEnumSeries(localAnnotations, axisId, uiItem, valueStart, valueEnd, lastEvent, ref _lastEnumString) && 
                            dataSeries.Count > 1)
                        {
                            // When InsertTextToEnumSeries returns false, the last two points
                            // appended are dropped.
                            dataSeries.RemoveRange(dataSeries.Count - 2, 2);
                        }

                        // Closes the real line at this index at the held height, then breaks it.
                        // The bad-status series then starts a block rising from 0 to 1.
                        dataSeries.Append(uiItem.OverallIndex, yVal, pointMetadata);
                        dataSeries.Append(uiItem.OverallIndex, double.NaN);

                        dataSeries = (XyDataSeries<double, double>)dataSeriesBadStatus;
                        dataSeries.Append(uiItem.OverallIndex, 0.0);
                        dataSeries.Append(uiItem.OverallIndex, 1.0, pointMetadata);

                        yVal = 1.0;

                        valueStart = -1;
                        _lastEnumString = null;
                    }
                }
                else
                {
                    // Coming back from bad status, the block is closed by dropping to 0 and
                    // breaking with NaN before drawing returns to the real series.
                    if (dataSeries != dataSeriesReal)
                    {
                        dataSeries.Append(uiItem.OverallIndex, yVal, pointMetadata);
                        dataSeries.Append(uiItem.OverallIndex, 0.0);
                        dataSeries.Append(uiItem.OverallIndex, double.NaN);

                        dataSeries = (XyDataSeries<double, double>)dataSeriesReal;
                    }

                    if (valueStart > -1 && valueEnd > -1 && !InsertTextToEnumSeries(localAnnotations, axisId, uiItem, valueStart, valueEnd, lastEvent, ref _lastEnumString) && dataSeries.Count > 1)
                    {
                        dataSeries.RemoveRange(dataSeries.Count - 2, 2);
                    }

                    // Each normal event draws a rise from 0 to 1 at its index. Enum values are
                    // therefore blocks of height 1, and the span that begins here is labelled once
                    // the next event or gap closes it.
                    dataSeries.Append(uiItem.OverallIndex, 0.0);
                    dataSeries.Append(uiItem.OverallIndex, 1.0, pointMetadata);

                    yVal = 1.0;
                    valueStart = uiItem.OverallIndex;
                }

                lastEvent = uiItem;

                // The last item is closed at the next last event when one remains ahead of it.
                // Otherwise it is held at height 1 up to LastIndex.
                if (i == codeIdList.Count - 1)
                {
                    if (!IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex) && powerOnListIdx < LastEvents.Count)
                    {
                        AddFuzyData(dataSeries, (XyDataSeries<double, double>)dataSeriesFuzy, powerOnListIdx, yVal, pointMetadata);
                        _lastEnumString = null;
                    }
                    else
                    {
                        dataSeries.Append(LastIndex, 1.0);
                        dataSeries.Append(LastIndex, double.NaN);
                    }
                    
                    dataSeries.Append(LastIndex + LimitSpan, double.NaN);

                    // The final label runs from this item to the next power-on, or to LastIndex
                    // when no power-on is left.
                    valueEnd = powerOnListIdx < PowerOnList.Count ? PowerOnList[powerOnListIdx].OverallIndex : LastIndex;
                    InsertTextToEnumSeries(localAnnotations, axisId, uiItem, uiItem.OverallIndex, valueEnd, lastEvent, ref _lastEnumString);                        
                }
            }

            this.Annotations = localAnnotations;
        }

        protected override void GetXyDataSeriesValue(List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, out IDataSeries dataSeriesFuzy, out IDataSeries dataSeriesBadStatus)
        {
            // Sorting by index is needed because every pair of points below assumes x never
            // decreases.
            codeIdList = codeIdList.OrderBy(x => x.OverallIndex).ToList();         
            dataSeriesReal = new XyDataSeries<double, double>();
            dataSeriesFuzy = new XyDataSeries<double, double>();
            dataSeriesBadStatus = new XyDataSeries<double, double>();

            var dataSeries = (XyDataSeries<double, double>)dataSeriesReal;
            double yVal = double.NaN;
            var powerOnListIdx = 0;
            dataSeries.Append(FirstIndex - LimitSpan, double.NaN);

            for (int i = 0; i < codeIdList.Count; i++)
            {
                var uiItem = codeIdList[i];
                var pointMetadata = new EventPointMetadata(uiItem, ClassChartType, null, false);

                // Same gap handling as the enum series, but no text is added.
                if (IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex))
                {
                    do
                    {
                        if (!DoubleExtensions.IsNaN(yVal))
                        {
                            AddFuzyData(dataSeries, (XyDataSeries<double, double>)dataSeriesFuzy, powerOnListIdx, yVal, pointMetadata);
                            yVal = double.NaN;
                        }

                        powerOnListIdx++;
                    } while (IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex));

                    dataSeries.Append(uiItem.OverallIndex, double.NaN);
                }

                double value;

                if (uiItem.EventStatus == (EventStatus)0)
                {
                    value = 1.0;

                    if (dataSeries != dataSeriesBadStatus)
                    {
                        // Switching to bad status finishes the current line at the held value. NaN
                        // points then go into both the real and bad-status series so neither joins
                        // across the switch.
                        dataSeries.Append(uiItem.OverallIndex, yVal, pointMetadata);
                        ((XyDataSeries<double, double>)dataSeriesReal).Append(uiItem.OverallIndex, double.NaN);    
                        ((XyDataSeries<double, double>)dataSeriesBadStatus).Append(uiItem.OverallIndex, double.NaN);  
                        dataSeries = (XyDataSeries<double, double>)dataSeriesBadStatus;
                    }
                    
                    dataSeries.Append(uiItem.OverallIndex, value, pointMetadata);
                }
                else
                {
                    if (dataSeries != dataSeriesReal)
                    {
                        dataSeries.Append(uiItem.OverallIndex, yVal, pointMetadata);

                        ((XyDataSeries<double, double>)dataSeriesReal).Append(uiItem.OverallIndex, double.NaN); 
                        ((XyDataSeries<double, double>)dataSeriesBadStatus).Append(uiItem.OverallIndex, double.NaN); 
                        dataSeries = (XyDataSeries<double, double>)dataSeriesReal;
                    }

                    value = uiItem.EventDataValue;

                    // Values within 0.0001 of zero are not drawn, positive values become 1.0 and
                    // negative values are kept as they are. Examples: 0.00005 gives NaN, 3.7 gives
                    // 1.0 and -2 stays -2.
                    if (Math.Abs(0.0 - value) <= 0.0001)
                    {
                        value = double.NaN;
                    }
                    else if (value > 0.0)
                    {
                        value = 1.0;
                    }
                   
                    // This pair draws a step: a flat line at the previous value up to this index,
                    // then a jump to the new value.
                    dataSeries.Append(uiItem.OverallIndex, yVal, pointMetadata);
                    dataSeries.Append(uiItem.OverallIndex, value, pointMetadata);
                }           

                if (i == codeIdList.Count - 1)
                {
                    // A final value of NaN gets no fuzzy bridge, because there is nothing to carry
                    // over.
                    if (!IsLaterThanLastEvent(powerOnListIdx, uiItem.OverallIndex) && powerOnListIdx < LastEvents.Count)
                    {                      
                        if (!DoubleExtensions.IsNaN(value))
                        {
                            AddFuzyData(dataSeries, (XyDataSeries<double, double>)dataSeriesFuzy, powerOnListIdx, value, pointMetadata);
                        }
                    }
                    else
                    {
                        dataSeries.Append(LastIndex, value, pointMetadata);
                        dataSeries.Append(LastIndex, double.NaN);
                    }

                    dataSeries.Append(LastIndex + LimitSpan, double.NaN);
                }

                // The value drawn here becomes the start height of the next step.
                yVal = value;             
            }           
        }

        /// <summary>
        /// Ends the solid line at the last event, then draws a fuzzy line at the same height up to
        /// the paired power-on, or to LastIndex when no power-on is paired. There it drops to 0 and
        /// breaks. Example: last event 120, power-on 150 and value 1 give real points
        /// (120,1),(120,NaN) and fuzzy points (120,1),(150,1),(150,0),(150,NaN).
        /// </summary>
        private void AddFuzyData(XyDataSeries<double, double> realDataSeries, 
                                                             XyDataSeries<double, double> fuzyDataSeries, 
                                                             int lastEventIdx,
                                                             double dblVal,
                                                             EventPointMetadata toolTip)
        {
            realDataSeries.Append(LastEvents[lastEventIdx].OverallIndex, dblVal, toolTip);
            realDataSeries.Append(LastEvents[lastEventIdx].OverallIndex, double.NaN);

            fuzyDataSeries.Append(LastEvents[lastEventIdx].OverallIndex, dblVal, toolTip);

            if (lastEventIdx < PowerOnList.Count)
            {
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].OverallIndex, dblVal, toolTip);
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].OverallIndex, 0.0);
                fuzyDataSeries.Append(PowerOnList[lastEventIdx].OverallIndex, double.NaN);
            }
            else
            {
                fuzyDataSeries.Append(LastIndex, dblVal, toolTip);
                fuzyDataSeries.Append(LastIndex, 0.0);
                fuzyDataSeries.Append(LastIndex, double.NaN);
            }
        }   
        
        /// <summary>
        /// True only when currentIndex is strictly after an existing, non-null LastEvents entry. An
        /// index past the end of the list returns false, which is what stops the do-while loops.
        /// </summary>
        private bool IsLaterThanLastEvent(int lastEventIdx, int currentIndex)
        {
            return lastEventIdx >= 0 && 
                    lastEventIdx < LastEvents.Count && 
                    LastEvents[lastEventIdx] != null && 
                    currentIndex > LastEvents[lastEventIdx].OverallIndex;
        }         
    }
}
