/*
 * Draws one event code's numeric values as a time line chart. UpdateRenderableSeries picks the
 * code list whose events all carry NumericChartCodeId, FillDataSeries turns it into a
 * DateTime/double series, and the result is added as a line series with its own Y axis.
 * UpdateAxisTitles then sets the axis title and narrows YRange to the Y values inside the shared
 * visible X range. _plotType is written during FillDataSeries and read in UpdateAxisTitles, so the
 * setpoint title only appears after a fill has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using SciChart.Charting.Common.Extensions;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    internal class NumericClassChartDateTimeViewModel : ClassChartDateTimeViewModel
    {
        #region private fields
        private PlotTypes _plotType;
        #endregion private fields

        #region public Properties
        public int NumericChartCodeId { get; set; } = default;

        public string NumericChartCodeText
        {
            get
            {
                if (_sortedEventLogItem.PlotType == PlotTypes.SetPoint)
                {
                    return Client.Modules.Localization.Common.Logic.Service.SoftwareTexts.SoftwareTexts.T_EventLogViewerNeu_SetpointPosition_4269;
                }
                return _sortedEventLogItem.EventCodeText;
            }
        }
        #endregion public Properties

        public NumericClassChartDateTimeViewModel(Client.Modules.Utils.Common.Logic.Collection.ObservableCollectionEx<UiEventBase> eventLogItems, 
                                              UiEventBase sortedEventLogItem, object messageToken) : base(eventLogItems, sortedEventLogItem, messageToken, false)
        {
            _growByY = 0.1;
            LabelColor = Main.CommonMedia.ChartFontColor;
            ChartMargin = new System.Windows.Thickness(0, 4, 8, 4);
            // ClassChartType is also handed to each point's EventPointMetadata in FillDataSeries.
            ClassChartType = ClassChartTypes.Numeric;
            DrawLabels = true;
            DrawMajorGridLines = true;
            DrawMajorTicks = true;
        }

        #region protected override methods
        protected override void UpdateRenderableSeries(List<List<UiEventBase>> codeIdLists)
        {
            // Only the first list in which every event has NumericChartCodeId is charted; all
            // other lists are ignored.
            var firstCodeIdList = codeIdLists.FirstOrDefault(y => y.TrueForAll(x => x.EventCodeId == NumericChartCodeId));

            if (firstCodeIdList == null)
            {
                return;
            }

            // If the list has no SetPoint or Numeric event, no series is added, but the Y axis
            // below is still created.
            if (FillDataSeries(firstCodeIdList, out var dataSeries))
            {
                var renderableSeries = new LineRenderableSeriesViewModel()
                {
                    StyleKey = "renderableSeriesNumericStyle",
                    XAxisId = XAxisId,
                    YAxisId = DefaultYAxisId,
                    DataSeries = dataSeries,
                };

                // YRange starts as the full data minimum and maximum; UpdateAxisTitles later
                // narrows it to the visible window.
                YRange = new DoubleRange(dataSeries.YMin, dataSeries.YMax);

                RenderableSeriesChart.Add(renderableSeries);

                _codeIdChartItemsList.Add(new CodeChartItems(EventClassIdToFilter, 
                                                             NumericChartCodeId, 
                                                             DefaultYAxisId, new[] 
                                                             { renderableSeries }));
            }

            // The axis is built from the first event of the list at position 0, whether or not a
            // series was added.
            AddYAxis(firstCodeIdList.First(), DefaultYAxisId, 0);
        }

        protected override double GetSelectedValue(UiEventBase uiEventBase)
        {
            return uiEventBase.EventDataValue;
        }

        protected override void UpdateAxisTitles()
        {
            // For SetPoint data the title shows the setpoint text and the count of visible events
            // instead of the base title.
            if (_plotType == PlotTypes.SetPoint)
            {
                var visibleEvents = GetVisibleCountOfEvents(NumericChartCodeId);
                YAxes[0].AxisTitle = GetAxisTitle("", NumericChartCodeText, visibleEvents);
                ((NumericAxis)YAxes[0]).ToolTip = $"{NumericChartCodeText} | {VisibleEventsText}: {visibleEvents}";
            }
            else
            {
                base.UpdateAxisTitles();
            }



            if (RenderableSeriesChart.Count == 0)
            {
                return;
            }

            if (!(RenderableSeriesChart[0].DataSeries is XyDataSeries<DateTime, double> dataSeries))
            {
                return;
            }

            // Nearest search maps the shared visible X bounds to the closest data indices; the
            // true argument marks the X values as sorted.
            var iMin = dataSeries.XValues.FindIndex(true, SharedXVisibleRangeDate.Min, SearchMode.Nearest);
            var iMax = dataSeries.XValues.FindIndex(true, SharedXVisibleRangeDate.Max, SearchMode.Nearest);

            if (iMin < 0 || iMax < 0)
            {
                return;
            }

            // -1 marks that no value has been seen yet; if every visible Y is NaN, the range stays
            // -1 to -1.
            double minValue = -1;
            double maxValue = -1;

            for (int i = iMin; i <= iMax; i++)
            {
                // NaN points are the gap markers written by FillDataSeries, so they take no part
                // in the range.
                if (dataSeries.YValues[i].IsNaN())
                {
                    continue;
                }

                if (minValue < 0 || dataSeries.YValues[i] < minValue)
                {
                    minValue = dataSeries.YValues[i];
                }

                if (maxValue < 0 || dataSeries.YValues[i] > maxValue)
                {
                    maxValue = dataSeries.YValues[i];
                }
            }

            YRange = new DoubleRange(minValue, maxValue);
        }
        #endregion

        #region private methods
        /// <summary>
        /// fill numeric DataSeries from passed uiEvents 
        /// </summary>
        private bool FillDataSeries(List<UiEventBase> uiEvents, out XyDataSeries<DateTime, double> dataSeries)
        {
            dataSeries = new XyDataSeries<DateTime, double>();

            // With no SetPoint or Numeric event, the method returns false and leaves the new
            // series empty.
            if (uiEvents.FirstOrDefault(x => x.PlotType == PlotTypes.SetPoint || x.PlotType == PlotTypes.Numeric) == null)
            {
                return false;
            }

            var first = false;
            foreach (var uiEvent in uiEvents)
            {
                // A non-plottable event repeats the last Y at its own time and then appends NaN,
                // so the line runs flat up to the event and breaks there. For example, 5 at t1
                // followed by such an event at t2 gives (t2, 5) and then (t2, NaN).
                if ((uiEvent.PlotType == PlotTypes.SetPoint || uiEvent.PlotType == PlotTypes.Numeric) == false)
                {
                    if (dataSeries.Count > 0)
                    {
                        dataSeries.Append(uiEvent.TimeStampCorrected, dataSeries.YValues.Last());
                    }

                    dataSeries.Append(uiEvent.TimeStampCorrected, double.NaN);

                    continue;
                }

                // Only the first plottable event decides _plotType.
                if (first == false)
                {
                    first = true;
                    _plotType = uiEvent.PlotType;
                }

                var eventPointMetadata = new EventPointMetadata(uiEvent, ClassChartType);

                if (dataSeries.Count == 0)
                {
                    // A leading NaN point at FirstTimeStamp - LimitSpan widens the X extent before
                    // the data without drawing any line.
                    dataSeries.Append(FirstTimeStamp - LimitSpan, double.NaN);
                }

                dataSeries.Append(uiEvent.TimeStampCorrected, uiEvent.EventDataValue, eventPointMetadata);

                // For the last element of the list, the value is held flat up to LastTimeStamp and
                // then ended with NaN. A further NaN point at LastTimeStamp + LimitSpan pads the
                // end of the X range.
                if (uiEvent == uiEvents.Last())
                {
                    dataSeries.Append(LastTimeStamp, uiEvent.EventDataValue, eventPointMetadata);
                    dataSeries.Append(LastTimeStamp, double.NaN);
                    dataSeries.Append(LastTimeStamp + LimitSpan, double.NaN);
                }
            }

            return true;
        }
        #endregion private methods
    }
}
