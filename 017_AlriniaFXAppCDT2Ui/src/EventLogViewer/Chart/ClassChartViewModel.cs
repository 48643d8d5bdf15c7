/*
 * Drives one chart of event log items for a single event class, as an abstract base whose derived
 * classes choose the X axis type, build the data series and handle annotations. Update stores the
 * X bounds and asks the derived class for its range. It then groups the renderable items by code
 * into lists, gives each list its own Y axis and three mountain series, and passes annotation
 * items to UpdateAnnotations. Charts that are not legend charts listen on the Messenger, scoped by
 * the message token, for shared X range, filter, legend checkbox, row selection and marker
 * messages. _codeIdChartItemsList is the shared state that links each code id to its axis and
 * series for selection, filtering and markers.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Alrinia.Client.Modules.Utils.Common.Logic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Marker;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using SciChart.Charting.Model;
using SciChart.Charting.Model.ChartSeries;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Core.Extensions;
using SciChart.Data.Model;
using SciChart.Data.Numerics;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    public abstract class ClassChartViewModel : ViewModelBase, IDisposable
    {
        #region fields

        /// <summary>
        /// Supplies the class id this chart filters on; when it is null EventClassIdToFilter falls
        /// back to class 1.
        /// </summary>
        protected readonly UiEventBase _sortedEventLogItem;
        /// <summary>
        /// Passed to every Register, Unregister and Send, so only recipients registered with the
        /// same token exchange messages with this chart.
        /// </summary>
        protected readonly object _messageToken;

        /// <summary>
        /// Selection size from the previous UpdateSelectedSeries call, compared with the new size
        /// to decide whether to bring this chart into view.
        /// </summary>
        private int _lastSelectedItemsCount;
        /// <summary>
        /// One entry per plotted code id, holding its class id, Y axis id and series; filled by
        /// UpdateRenderableSeries and read by selection, filtering and AddMarker, which needs at
        /// least one entry.
        /// </summary>
        protected readonly List<CodeChartItems> _codeIdChartItemsList;
        /// <summary>
        /// Cache of data series keyed by class id, then by code id, filled lazily by GetDataSeries.
        /// </summary>
        protected readonly Dictionary<int, Dictionary<int, IDataSeries>> _dataSeriesAnnotationDict;
        /// <summary>
        /// Fraction of the Y span that the YRange setter adds on each side.
        /// </summary>
        protected double _growByY;
        /// <summary>
        /// Written by AddMarker while a marker Add message is delivered, then returned by
        /// SendMsgMarkerAdd.
        /// </summary>
        private AnnotationBase _lastAddedMarkerAnno;
        private bool _firstUpdateDone;

        protected const int _moveDivider = 100;

        private List<UiEventBase> _powerOnList;
        private List<UiEventBase> _lastEvents;
        private DoubleRange _yRange;
        private Color _labelColor;
        private Thickness _chartMargin;
        private bool _drawLabels;
        private bool _drawMajorGridLines;
        private bool _drawMajorTicks;
        private string _mouseEventGroup;
        private bool _isLegendChart;
        private AnnotationCollection _annotations;

        private RelayCommand _moveLeftCmd;
        private RelayCommand _moveRightCmd;

        #endregion fields

        #region events

        public event EventHandler OnDataUpdated;
        public event EventHandler OnDataFiltered;

        #endregion events

        #region public and private properties

        public abstract string XAxisId { get; protected set; }

        protected string CodeIdText => SoftwareTexts.T_LogViewer_CodeID_146;
        protected string CodeText => SoftwareTexts.T_LogViewer_Code_147;
        protected string VisibleEventsText => SoftwareTexts.T_EventLogViewerNeu_NumberOfVisibleEvents_4268;
        protected string LastEventText => SoftwareTexts.T_EventLogViewerNeu_LastEvent_4267;
        /// <summary>
        /// Unlike the texts above, this is a text id and not resolved text; it is handed to
        /// EventPointMetadata for selected points.
        /// </summary>
        protected string SelectedEventTextId => "T_EventLogViewerNeu_SelectedEvent_4360";

        public List<UiEventBase> PowerOnList
        {
            // Created lazily, so the getter never returns null, even after Dispose has set the
            // field to null; the next read gives a new empty list.
            get { return _powerOnList ?? (_powerOnList = new List<UiEventBase>()); }
            set { _powerOnList = value; }
        }

        public List<UiEventBase> LastEvents
        {
            get { return _lastEvents ?? (_lastEvents = new List<UiEventBase>()); }
            set { _lastEvents = value; }
        }

        protected object LastXAxisValue { get; private set; }
        protected object FirstXAxisValue { get; private set; }
        protected object GrowByXAxis { get; private set; }

        public string DefaultYAxisId => "0";
        public ObservableCollectionEx<UiEventBase> EventLogItems { get; private set; }
        public AnnotationCollection Annotations
        {
            get => _annotations;
            protected set
            {
                // Each update builds a new collection, which the chart then shows.
                _annotations = value;
                RaisePropertyChanged(() => Annotations);
            }
        }

        public ObservableCollection<IRenderableSeriesViewModel> RenderableSeriesChart { get; }
        public AxisCollection YAxes { get; set; }
        public List<UiEventBase> VisibleEvents { get; }
        /// <summary>
        /// With no sorted item the chart filters on class 1.
        /// </summary>
        public int EventClassIdToFilter => _sortedEventLogItem?.EventClassId ?? 1;
        public string EventClassTextId => EvtClassNameResolver.GetEvtClassTextId(EventClassIdToFilter);
        public string EventClassText => EvtClassNameResolver.GetEvtClassText(EventClassIdToFilter);
        public EventGroups EventGroup => _sortedEventLogItem.EventGroup;
        public ClassChartTypes ClassChartType { get; set; }
        public ObservableCollectionEx<TimeMarker> Markers { get; }

        public DoubleRange YRange
        {
            get => _yRange;
            // Widens the incoming range symmetrically by _growByY of its span; with 0..10 and
            // _growByY 0.1 the widening is 1 and the stored range becomes -1..11.
            set
            {
                // An equal range is ignored and raises no change notification.
                if (value.Equals(_yRange))
                {
                    return;
                }

                _yRange = value;
                var widening = (value.Max - value.Min) * _growByY;
                _yRange.Min = _yRange.Min - widening;
                _yRange.Max = _yRange.Max + widening;

                RaisePropertyChanged(() => YRange);
            }
        }

        public Color LabelColor
        {
            get => _labelColor;
            set
            {
                if (value == _labelColor)
                {
                    return;
                }

                _labelColor = value;
                RaisePropertyChanged(() => LabelColor);
            }
        }

        public Thickness ChartMargin
        {
            get => _chartMargin;
            set
            {
                if (value == _chartMargin)
                {
                    return;
                }

                _chartMargin = value;
                RaisePropertyChanged(() => ChartMargin);
            }
        }

        public bool DrawLabels
        {
            get => _drawLabels;
            set
            {
                if (value == _drawLabels)
                {
                    return;
                }

                _drawLabels = value;
                RaisePropertyChanged(() => DrawLabels);
            }
        }

        public bool DrawMajorGridLines
        {
            get => _drawMajorGridLines;
            set
            {
                if (value == _drawMajorGridLines)
                {
                    return;
                }

                _drawMajorGridLines = value;
                RaisePropertyChanged(() => DrawMajorGridLines);
            }
        }

        public bool DrawMajorTicks
        {
            get => _drawMajorTicks;
            set
            {
                if (value == _drawMajorTicks)
                {
                    return;
                }

                _drawMajorTicks = value;
                RaisePropertyChanged(() => DrawMajorTicks);
            }
        }

        /// <summary>
        /// The constructor sets this to the same literal for every chart that is not a legend
        /// chart; legend charts keep it null.
        /// </summary>
        public string MouseEventGroup
        {
            get => _mouseEventGroup;
            set
            {
                if (value == _mouseEventGroup)
                {
                    return;
                }

                _mouseEventGroup = value;
                RaisePropertyChanged(() => MouseEventGroup);
            }
        }

        public bool IsLegendChart
        {
            get => _isLegendChart;
            set
            {
                if (value == _isLegendChart)
                {
                    return;
                }

                _isLegendChart = value;
                RaisePropertyChanged(() => IsLegendChart);
            }
        }

        /// <summary>
        /// Set from outside and read only by UpdateSelectedSeries, which calls BringIntoView on it
        /// when the selection grows into this chart's class.
        /// </summary>
        internal ClassChartView ClassChartView { private get; set; }

        public RelayCommand MoveLeftCmd
        {
            // Both commands are created on first read and forward to the abstract MoveLeft and
            // MoveRight of the derived class.
            get { return _moveLeftCmd ?? ( _moveLeftCmd = new RelayCommand(MoveLeft)); }
        }

        public RelayCommand MoveRightCmd
        {
            get { return _moveRightCmd ?? (_moveRightCmd = new RelayCommand(MoveRight)); }
        }

        #endregion public and private properties

        #region constructor, dispose

        /// <summary>
        /// Values go through the property setters, so change notifications fire during
        /// construction. IsLegendChart must be set before the registration check, which reads
        /// _isLegendChart. YRange is assigned while _growByY is still 0, so it stays exactly 0..1.
        /// </summary>
        protected ClassChartViewModel(ObservableCollectionEx<UiEventBase> eventLogItems, UiEventBase sortedEventLogItem, object messageToken, bool isLegendChart)
        {
            _sortedEventLogItem = sortedEventLogItem;
            _messageToken = messageToken;
            EventLogItems = eventLogItems;
            IsLegendChart = isLegendChart;

            Annotations = new AnnotationCollection();
            YAxes = new AxisCollection();
            RenderableSeriesChart = new ObservableCollection<IRenderableSeriesViewModel>();
            VisibleEvents = new List<UiEventBase>();

            _dataSeriesAnnotationDict = new Dictionary<int, Dictionary<int, IDataSeries>>();
            _codeIdChartItemsList = new List<CodeChartItems>();

            Markers = new ObservableCollectionEx<TimeMarker> { };

            YRange = new DoubleRange(0.0, 1.0);
            LabelColor = Colors.Transparent;
            ChartMargin = new Thickness(0, 0, 8, 0);

            // register to the common events
            if (!_isLegendChart)
            {
                MouseEventGroup = "group";
                Messenger.Default.Register<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, OnEventLogViewerMessageSharedXVisibleRange);
                Messenger.Default.Register<EventLogViewerMessageDataFiltered>(this, _messageToken, OnEventLogViewerMessageDataFiltered);
                Messenger.Default.Register<EventLogViewerMessageAnnotationCheckBoxClicked>(this, _messageToken, OnEventLogViewerMessageAnnotationCheckBoxClicked);
                Messenger.Default.Register<EventLogViewerMessageRowSelectionChanged>(this, _messageToken, OnEventLogViewerMessageRowSelectionChanged);
                Messenger.Default.Register<EventLogViewerMessageMarkerChanged>(this, _messageToken, OnEventLogViewerMessageMarkerChanged);
            }
        }

        /// <summary>
        /// EventLogItems is set to null here, so Update must not be called afterwards because it
        /// reads EventLogItems.Count. PowerOnList and LastEvents return fresh empty lists on their
        /// next read. UnloadAllReferences is virtual, so derived cleanup also runs before the
        /// messenger registrations are removed.
        /// </summary>
        public void Dispose()
        {
            EventLogItems = null;
            PowerOnList = null;
            LastEvents = null;

            UnloadAllReferences();

            Messenger.Default.Unregister<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, OnEventLogViewerMessageSharedXVisibleRange);
            Messenger.Default.Unregister<EventLogViewerMessageDataFiltered>(this, _messageToken, OnEventLogViewerMessageDataFiltered);
            Messenger.Default.Unregister<EventLogViewerMessageAnnotationCheckBoxClicked>(this, _messageToken,OnEventLogViewerMessageAnnotationCheckBoxClicked);
            Messenger.Default.Unregister<EventLogViewerMessageRowSelectionChanged>(this, _messageToken, OnEventLogViewerMessageRowSelectionChanged);
            Messenger.Default.Unregister<EventLogViewerMessageMarkerChanged>(this, _messageToken, OnEventLogViewerMessageMarkerChanged);
        }

        #endregion constructor, dispose

        #region public and private methods

        /// <summary>
        /// The X arguments are stored before SetXRange runs, so the derived class can read them
        /// from FirstXAxisValue, LastXAxisValue and GrowByXAxis. An empty EventLogItems returns
        /// before anything is stored.
        /// </summary>
        public void Update(object firstXAxisValue, object lastXAxisValue, object growByXAxis)
        {
            _firstUpdateDone = true;

            if (EventLogItems.Count == 0)
            {
                return;
            }

            FirstXAxisValue = firstXAxisValue;
            LastXAxisValue = lastXAxisValue;
            GrowByXAxis = growByXAxis;

            SetXRange();

            var renderableItems = GetRenderableEventItems();
            // Non-annotation charts with nothing to render stop here and skip annotations and axis
            // titles; annotation charts go on even with no renderable items.
            if (ClassChartType != ClassChartTypes.Annotation && renderableItems.Count == 0)
            {
                return;
            }

            // create DataSeries Renderable
            if (renderableItems.Any())
            {
                // ClassChartHelper splits the items into one list per code id, which
                // UpdateRenderableSeries turns into axes and series.
                var codeIdLists = ClassChartHelper.GetCodeIdLists(renderableItems);
                UpdateRenderableSeries(codeIdLists);
            }

            var annotationItems = GetAnnotationEventItems();
            // create DataSeries Annotation
            if (annotationItems.Any())
            {
                // create Y axis for annotations, if not created
                if (ClassChartType == ClassChartTypes.Annotation)
                {
                    YAxes.Add(new NumericAxis { Id = DefaultYAxisId });
                }
                UpdateAnnotations(annotationItems);
            }

            // update axis titles (codeId + codeText + eventCount)
            UpdateAxisTitles();
        }

        /// <summary>
        /// Rebuilds the highlight series on every call: the old selected series are emptied and
        /// taken off the chart, then refilled from the new selection, and only the non-empty ones
        /// are added back. The series objects stay on their CodeChartItems entry and are reused.
        /// The finally block records the selection size even on early return, so the next call
        /// compares against it.
        /// </summary>
        public void UpdateSelectedSeries(List<UiEventBase> selectedItems)
        {
            try
            {
                // Remove all selected series from the chart
                foreach (var ccItems in _codeIdChartItemsList)
                {
                    if (ccItems.RenderableSeriesSelected != null)
                    {
                        ccItems.RenderableSeriesSelected.DataSeries.Clear(false);
                        RenderableSeriesChart.Remove(ccItems.RenderableSeriesSelected);
                    }
                }

                // Exit if no more selections
                if (selectedItems.Count == 0)
                {
                    return;
                }

                foreach (var item in selectedItems)
                {
                    // find codeId chart item
                    var codeIdChartItems = _codeIdChartItemsList.FirstOrDefault(x => x.ClassId == item.EventClassId && x.CodeId == item.EventCodeId);
                    // Selected rows whose class and code pair has no series in this chart are
                    // skipped, so rows from other charts' classes add nothing here.
                    if (codeIdChartItems == null)
                    {
                        continue;
                    }

                    // verify if possible to show close up per plot type
                    if ((codeIdChartItems.ClassId < 34) || (ClassChartType == ClassChartTypes.Annotation))
                    {
                        if (codeIdChartItems.RenderableSeriesSelected == null)
                        {
                            // Build a red renderable series
                            var selectedDataSeries = CreateDataSeries();
                            // Unsorted data is allowed because points are appended in selection
                            // order, not by X value.
                            selectedDataSeries.AcceptsUnsortedData = true;
                            var rs = new XyScatterRenderableSeriesViewModel() { PointMarker = new RhombusPointMarker() { Focusable = true }, XAxisId = XAxisId, YAxisId = codeIdChartItems.YAxisId, IsVisible = true, DataSeries = selectedDataSeries, StyleKey = "renderableSeriesSelectionStyle" };
                            codeIdChartItems.RenderableSeriesSelected = rs;
                        }
                        AppendValueToSelectedDataSeries(codeIdChartItems.RenderableSeriesSelected, item, new EventPointMetadata(item, ClassChartType, SelectedEventTextId, isSelected: true));
                    }
                }

                foreach (var ccItems in _codeIdChartItemsList)
                {
                    if (ccItems.RenderableSeriesSelected != null && ccItems.RenderableSeriesSelected.DataSeries.Count != 0)
                    {
                        RenderableSeriesChart.Add(ccItems.RenderableSeriesSelected);
                    }
                }

                if (selectedItems.Count > 0)
                {
                    // use last item as sorted item
                    var sortedItem = selectedItems[selectedItems.Count - 1];

                    // bring corresponding chart into view, in case if a row of a different event class selected
                    if ((selectedItems.Count > _lastSelectedItemsCount) && EventLogItems.Where(x => x.EventClassId == EventClassIdToFilter).Contains(sortedItem))
                    {
                        ClassChartView.BringIntoView();
                    }

                    // Highlight the point by scrolling the chart
                    ScrollIntoView(sortedItem);
                }
            }
            finally
            {
                _lastSelectedItemsCount = selectedItems.Count;
            }
        }

        /// <summary>
        /// Messenger delivers the Add message synchronously, so this chart's own AddMarker handler,
        /// when registered, sets _lastAddedMarkerAnno before Send returns. An exception from any
        /// handler, such as AddMarker with no code entries, makes this return null. A legend chart
        /// registers no handler, so it returns whatever was stored earlier.
        /// </summary>
        public TimeMarkerVerticalLineAnnotation SendMsgMarkerAdd(DateTime timeStamp)
        {
            try
            {
                // add marker
                Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(-1, timeStamp, EventLogViewerMessageMarkerChanged.MarkerStates.Add), _messageToken);
            }
            catch (Exception)
            {
                return null;
            }

            return (TimeMarkerVerticalLineAnnotation)_lastAddedMarkerAnno;
        }

        public void SendMsgMarkerDelete(int id)
        {
            // The delete goes through the messenger rather than being applied directly, so every
            // chart sharing the token, this one included, removes its annotation in
            // OnEventLogViewerMessageMarkerChanged.
            Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(id, DateTime.MinValue, EventLogViewerMessageMarkerChanged.MarkerStates.Delete), _messageToken);
        }

        public void SendMsgMarkerSelect(int id)
        {
            // Like delete, selection is broadcast, and the Select case of the marker handler
            // reorders and selects the annotation in each chart.
            Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(id, DateTime.MinValue, EventLogViewerMessageMarkerChanged.MarkerStates.Select), _messageToken);
        }

        public void SendMsgScrollIntoView(DateTime timeStamp)
        {
            // This class registers no handler for this message type; only recipients registered
            // for it with the same token receive it.
            Messenger.Default.Send(new EventLogViewerMessageScrollIntoView(timeStamp), _messageToken);
        }

        /// <summary>
        /// Reapplies texts without rebuilding any series: axis titles and tooltips, point tooltips
        /// through their metadata, then annotation labels, then the derived hook.
        /// </summary>
        public void UpdateTexts()
        {
            // update ToolTips of the DataSeries
            UpdateAxisTitles();

            foreach (var rs in RenderableSeriesChart)
            {
                if (!rs.DataSeries.HasMetadata)
                {
                    continue;
                }

                foreach (var metadata in rs.DataSeries.Metadata)
                {
                    (metadata as EventPointMetadata)?.UpdateToolTip();
                }
            }

            foreach (var anno in Annotations)
            {
                if (anno is HorizontalLineAnnotation hAnno)
                {
                    foreach (var annoLabel in hAnno.AnnotationLabels)
                    {
                        // Only labels created by InsertTextToEnumSeries carry a UiEventBase tag;
                        // their text is read from it again.
                        if (annoLabel.Tag is UiEventBase lastText)
                        {
                            annoLabel.Text = lastText.EventEnumText;
                        }
                    }
                }
            }

            UpdateTextsImpl();
        }

        #endregion public and private methods

        #region protected methods

        /// <summary>
        /// Insert text into horizontal line annotations
        /// duplicated texts will be skipped
        /// </summary>
        protected bool InsertTextToEnumSeries(AnnotationCollection list, string axisId, UiEventBase uiEventBase, IComparable x1, IComparable x2, UiEventBase text, ref UiEventBase lastText)
        {
            // A null text never merges; it creates an annotation with no label text and resets
            // lastText to null.
            if (text != null && lastText != null && text.EventEnumText == lastText.EventEnumText)
            {
                // connect with last one
                if (list.Count > 0)
                {
                    list.Last().X2 = x2;
                }
                return false;
            }
            lastText = text;

            // The line stroke is transparent, so only the label is visible; the EventIdentifier
            // tag ties the annotation to its event.
            var annotation = new HorizontalLineAnnotation
            {
                Stroke = Brushes.Transparent,
                X1 = x1,
                X2 = x2,
                Y1 = 1,
                XAxisId = XAxisId,
                YAxisId = axisId,
                HorizontalAlignment = HorizontalAlignment.Center,
                Tag = new EventIdentifier(uiEventBase)
            };
            var label = new AnnotationLabel
            {
                Text = lastText?.EventEnumText,
                Foreground = Brushes.White,
                FontSize = 12,
                FontWeight = FontWeights.Bold,
                LabelPlacement = LabelPlacement.Right,
                Tag = lastText
            };
            annotation.AnnotationLabels.Add(label);
            list.Add(annotation);
            return true;
        }

        /// <summary>
        /// For code id 12, text "Valve" and count 3 this gives "12 Valve (3)"; Trim removes only
        /// outer spaces, such as the leading one when codeId is empty.
        /// </summary>
        protected string GetAxisTitle(string codeId, string codeText, int count)
        {
            return $"{codeId} {codeText} ({count})".Trim();
        }

        /// <summary>
        /// The EventIdentifier tag is what UpdateAxisTitles later reads to rebuild the title and
        /// tooltip of this axis.
        /// </summary>
        protected void AddYAxis(UiEventBase uiEventBase, string yAxisId, int rowId)
        {
            var eventIdentifier = new EventIdentifier(uiEventBase);
            var numericAxis = new NumericAxis
            {
                Id = yAxisId,
                Tag = eventIdentifier
            };
            // set grid location
            Grid.SetRow(numericAxis, rowId);
            Grid.SetColumn(numericAxis, 0);
            YAxes.Add(numericAxis);
        }

        protected LineRenderableSeriesViewModel GetRenderableSeriesAnnotations(int classId, string axisId, IDataSeries ds)
        {
            // The line colour comes from the class id cast to PlotTypes, so each class gets its
            // own stroke; a digital line draws steps, and resampling is off so no point is
            // dropped.
            var color = ((PlotTypes)classId).GetTransparentBrush().ExtractColor();
            return new LineRenderableSeriesViewModel { Stroke = color, XAxisId = XAxisId, YAxisId = axisId, IsDigitalLine = true, StrokeThickness = 1, ResamplingMode = ResamplingMode.None, DataSeries = ds };
        }

        /// <summary>
        /// Get-or-create: the same class and code pair always returns the same series instance, and
        /// both dictionary levels are created on first use.
        /// </summary>
        protected IDataSeries GetDataSeries(int classId, int codeId)
        {
            Dictionary<int, IDataSeries> codeIdDataSeriesDict;
            if (!_dataSeriesAnnotationDict.TryGetValue(classId, out codeIdDataSeriesDict))
            {
                // add new eventClassId DataSeries
                codeIdDataSeriesDict = new Dictionary<int, IDataSeries>();
                _dataSeriesAnnotationDict.Add(classId, codeIdDataSeriesDict);
            }

            IDataSeries ds;
            if (!codeIdDataSeriesDict.TryGetValue(codeId, out ds))
            {
                // add new codeId DataSeries
                ds = CreateDataSeries();
                codeIdDataSeriesDict.Add(codeId, ds);
            }

            return ds;
        }

        protected virtual void UpdateAxisTitles()
        {
            foreach (var axis in YAxes)
            {
                // Only numeric axes tagged by AddYAxis are updated; the default annotation axis
                // has no tag and keeps its title.
                var tag = ((axis as NumericAxis)?.Tag as EventIdentifier);
                if (tag != null)
                {
                    var chartVisibleEventCount = GetVisibleCountOfEvents(tag.CodeId);
                    axis.AxisTitle = GetAxisTitle(tag.CodeId.ToString(), tag.CodeText, chartVisibleEventCount);
                    ((NumericAxis)axis).ToolTip = $"{CodeIdText}: {tag.CodeId} | {CodeText}: {tag.CodeText} | {VisibleEventsText}: {chartVisibleEventCount}";
                }
            }
        }

        /// <summary>
        /// Creates and adds all plot types or updates the datasources
        /// </summary>
        protected virtual void UpdateRenderableSeries(List<List<UiEventBase>> codeIdLists)
        {
            int smallHeight = 0;

            foreach (var codeIdList in codeIdLists)
            {
                var client = codeIdList[0];
                var yAxisId = client.EventCodeId.ToString();
                var digitalLineColor = Colors.MidnightBlue;

                // check if plot type Enum or SetPoint exists
                IDataSeries dataSeriesReal, dataSeriesFuzy, dataSeriesBadStatus;
                if (codeIdList.FirstOrDefault(x => x.PlotType == PlotTypes.Enum) != null || codeIdList.FirstOrDefault(x => x.PlotType == PlotTypes.SetPoint) != null)
                {
                    GetXyDataSeriesEnum(yAxisId, codeIdList, out dataSeriesReal, out dataSeriesFuzy, out dataSeriesBadStatus);
                }
                else if (codeIdList.FirstOrDefault(x => x.PlotType == PlotTypes.Bool) != null)
                {
                    GetXyDataSeriesValue(codeIdList, out dataSeriesReal, out dataSeriesFuzy, out dataSeriesBadStatus);
                    // Bool codes draw the real series with a transparent stroke, while Enum and
                    // SetPoint keep the midnight blue line.
                    digitalLineColor = Colors.Transparent;
                }
                else
                {
                    continue;
                }

                // get unused grid row id
                var rowId = smallHeight * 2 + 1;
                smallHeight++;

                // add y axis
                AddYAxis(client, yAxisId, rowId);

                // add renderable series
                var renderableSeriesRealNewInstance = new MountainRenderableSeriesViewModel { StyleKey = "renderableSeriesRealStyle", Stroke = digitalLineColor, XAxisId = XAxisId, YAxisId = yAxisId, DataSeries = dataSeriesReal };
                var renderableSeriesFuzyNewInstance = new MountainRenderableSeriesViewModel { StyleKey = "renderableSeriesFuzyStyle", XAxisId = XAxisId, YAxisId = yAxisId, DataSeries = dataSeriesFuzy };
                var renderableSeriesBadStatusNewInstance = new MountainRenderableSeriesViewModel { StyleKey = "renderableSeriesBadStatusStyle", XAxisId = XAxisId, YAxisId = yAxisId, DataSeries = dataSeriesBadStatus, PointMarker = new TrianglePointMarker { Width = 10, Height = 10, Fill = CommonMedia.DataSeriesBackgroundBrushBadStatus.ExtractColor(), Stroke = CommonMedia.DataSeriesStrokeColorBadStatus } };

                RenderableSeriesChart.Add(renderableSeriesRealNewInstance);
                RenderableSeriesChart.Add(renderableSeriesFuzyNewInstance);
                RenderableSeriesChart.Add(renderableSeriesBadStatusNewInstance);

                // Entries are recorded under this chart's filter class id, not the item's own
                // class id; selection, filtering and markers look series up through this list.
                _codeIdChartItemsList.Add(new CodeChartItems(EventClassIdToFilter, client.EventCodeId, yAxisId, renderableSeriesRealNewInstance, renderableSeriesFuzyNewInstance, renderableSeriesBadStatusNewInstance));
            }
        }

        /// <summary>
        /// Derived overrides that skip the base call leave these collections filled.
        /// </summary>
        protected virtual void UnloadAllReferences()
        {
            _lastAddedMarkerAnno = null;
            VisibleEvents.Clear();
            _dataSeriesAnnotationDict.Clear();
            _codeIdChartItemsList.Clear();
        }

        protected virtual void UpdateTextsImpl()
        {
        }

        #endregion protected methods

        #region methods to override

        /// <summary>
        /// SetXRangeAndRaisePropertyChanged receives ranges from the shared range message, while
        /// SetXRange runs inside Update after the X bounds are stored.
        /// </summary>
        protected abstract void SetXRangeAndRaisePropertyChanged(IRange range);
        protected abstract void SetXRange();
        protected abstract void ScrollIntoView(object markerX);
        protected abstract int GetVisibleCountOfEvents(int codeId);
        protected abstract double GetSelectedValue(UiEventBase uiEventBase);
        protected abstract void UpdateAnnotations(IList<UiEventBase> annotationList);

        /// <summary>
        /// Used both by GetDataSeries and for the highlight series built in UpdateSelectedSeries.
        /// </summary>
        protected abstract IDataSeries CreateDataSeries();
        protected abstract void GetXyDataSeriesEnum(string axisId, List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, out IDataSeries dataSeriesFuzy, out IDataSeries dataSeriesBadStatus);
        protected abstract void GetXyDataSeriesValue(List<UiEventBase> codeIdList, out IDataSeries dataSeriesReal, out IDataSeries dataSeriesFuzy, out IDataSeries dataSeriesBadStatus);
        protected abstract IRange GetRange();

        protected abstract List<UiEventBase> GetRenderableEventItems();
        protected abstract List<UiEventBase> GetAnnotationEventItems();

        /// <summary>
        /// Called once per selected item that passes the class and chart type check, appending to a
        /// highlight series that was emptied at the start of UpdateSelectedSeries.
        /// </summary>
        protected abstract void AppendValueToSelectedDataSeries(IRenderableSeriesViewModel selectedRenderableSeries, UiEventBase selectedItem, EventPointMetadata eventPointMetadata);

        protected abstract void MoveLeft();

        protected abstract void MoveRight();

        #endregion methods to override

        #region event handler

        /// <summary>
        /// Only the legend entry with class id 65535 is read; a default pair with a null key means
        /// the message has none, and nothing changes.
        /// </summary>
        private void OnEventLogViewerMessageAnnotationCheckBoxClicked(EventLogViewerMessageAnnotationCheckBoxClicked msg)
        {
            var vEvents = msg.LegendStates.FirstOrDefault(x => x.Key.ClassId == 65535);
            if (vEvents.Key == null)
            {
                return;
            }

            foreach (var ccItems in _codeIdChartItemsList)
            {
                foreach (var rs in ccItems.RenderableSeriesChart)
                {
                    // Only entries with class id 65535 follow the checkbox; FilterCharts leaves
                    // those same entries untouched, so the legend alone controls them.
                    if (ccItems.ClassId == 65535)
                    {
                        rs.IsVisible = vEvents.Value;
                    }
                }
            }
        }

        private void OnEventLogViewerMessageSharedXVisibleRange(EventLogViewerMessageSharedXVisibleRange msg)
        {
            SetXRangeAndRaisePropertyChanged(msg.Range);
            // Titles are refreshed after the range changes so the visible event counts from
            // GetVisibleCountOfEvents are recomputed.
            UpdateAxisTitles();
        }

        private void OnEventLogViewerMessageDataFiltered(EventLogViewerMessageDataFiltered msg)
        {
            // The list is replaced, not merged, and OnDataFiltered is raised before FilterCharts
            // changes series visibility.
            VisibleEvents.Clear();
            VisibleEvents.AddRange(msg.FilteredData);

            OnDataFiltered?.Invoke(this, EventArgs.Empty);
            FilterCharts();
        }

        private void OnEventLogViewerMessageRowSelectionChanged(EventLogViewerMessageRowSelectionChanged msg)
        {
            UpdateSelectedSeries(msg.SelectedItems);
        }

        private void OnEventLogViewerMessageMarkerChanged(EventLogViewerMessageMarkerChanged msg)
        {
            // Change and Unselect states are sent by this class but have no case here, so they do
            // nothing in this handler.
            switch (msg.MarkerState)
            {
                case EventLogViewerMessageMarkerChanged.MarkerStates.Add:
                    AddMarker(msg.LastUpdatedMarker);
                    break;

                case EventLogViewerMessageMarkerChanged.MarkerStates.Delete:
                    DeleteMarker(msg.LastUpdatedMarker);
                    break;

                case EventLogViewerMessageMarkerChanged.MarkerStates.Select:
                {
                    var anno = Annotations.FirstOrDefault(x => x is TimeMarkerVerticalLineAnnotation annotation && annotation.Marker == msg.LastUpdatedMarker);
                    if (anno == null)
                    {
                        return;
                    }

                    // The flag is static, so it affects every chart. While it is set,
                    // MarkerAnno_Selected and MarkerAnno_Unselected return at once, so this
                    // programmatic selection sends no new message that would re-enter this
                    // handler.
                    TimeMarkerVerticalLineAnnotation.IgnoreSelectedEvents = true;
                    // Removing and re-adding moves the annotation to the end of the collection
                    // before it is selected.
                    Annotations.Remove(anno);
                    Annotations.Add(anno);
                    anno.IsSelected = true;
                    TimeMarkerVerticalLineAnnotation.IgnoreSelectedEvents = false;
                    break;
                }
            }
        }

        #endregion event handler

        #region marker methods

        private void AddMarker(TimeMarker marker)
        {
            // The marker is bound to the Y axis of the first code entry, so this throws when no
            // series have been built yet.
            _lastAddedMarkerAnno = new TimeMarkerVerticalLineAnnotation(marker, _codeIdChartItemsList[0].YAxisId, ClassChartType == ClassChartTypes.Annotation);
            // Position changes are forwarded to the messenger as Change messages by
            // Marker_PositionChanged.
            marker.PositionChanged += Marker_PositionChanged;
            _lastAddedMarkerAnno.Selected += MarkerAnno_Selected;
            _lastAddedMarkerAnno.Unselected += MarkerAnno_Unselected;
            _lastAddedMarkerAnno.XAxisId = XAxisId;
            Annotations.Add(_lastAddedMarkerAnno);
        }

        private void DeleteMarker(TimeMarker marker)
        {
            if (marker == null)
            {
                return;
            }

            var anno = Annotations.FirstOrDefault(x => x is TimeMarkerVerticalLineAnnotation y && y.Marker == marker);
            if (anno == null)
            {
                return;
            }

            // Only the selection handlers are detached here before the annotation leaves the
            // collection.
            anno.Selected -= MarkerAnno_Selected;
            anno.Unselected -= MarkerAnno_Unselected;
            Annotations.Remove(anno);
        }

        private void Marker_PositionChanged(object sender, EventArgs e)
        {
            // Sends the marker's counter and current X so other recipients on the token can follow
            // the move.
            Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(((TimeMarker)sender).Counter, ((TimeMarker)sender).X, EventLogViewerMessageMarkerChanged.MarkerStates.Change), _messageToken);
        }

        private void MarkerAnno_Unselected(object sender, EventArgs e)
        {
            // Returns at once while the Select case of OnEventLogViewerMessageMarkerChanged
            // reorders annotations.
            if (TimeMarkerVerticalLineAnnotation.IgnoreSelectedEvents)
            {
                return;
            }

            Messenger.Default.Send(new EventLogViewerMessageMarkerChanged(((TimeMarkerVerticalLineAnnotation)sender).Marker.Counter, DateTime.MinValue, EventLogViewerMessageMarkerChanged.MarkerStates.Unselect), _messageToken);
        }

        /// <summary>
        /// A user selection is broadcast first, and this chart also receives it, then the chart
        /// scrolls to the marker's X position.
        /// </summary>
        private void MarkerAnno_Selected(object sender, EventArgs e)
        {
            if (TimeMarkerVerticalLineAnnotation.IgnoreSelectedEvents)
            {
                return;
            }

            SendMsgMarkerSelect(((TimeMarkerVerticalLineAnnotation)sender).Marker.Counter);
            var x = ((TimeMarkerVerticalLineAnnotation)sender).Marker.X;
            ScrollIntoView(x);
        }

        #endregion marker methods

        #region filter methods

        /// <summary>
        /// Class ids and code ids are checked separately, not as pairs. With visible events (class
        /// 2, code 3) and (class 4, code 7), an entry with class 2 and code 7 stays visible because
        /// each id matches its own list. An empty VisibleEvents shows every series.
        /// </summary>
        private void FilterCharts()
        {
            var classIdsList = new List<int>();
            var codeIdList = new List<int>();

            // find visible classIds
            foreach (var item in VisibleEvents)
            {
                if (!classIdsList.Contains(item.EventClassId))
                {
                    classIdsList.Add(item.EventClassId);
                }

                if (!codeIdList.Contains(item.EventCodeId))
                {
                    codeIdList.Add(item.EventCodeId);
                }
            }

            foreach (var ccItems in _codeIdChartItemsList)
            {
                foreach (var rs in ccItems.RenderableSeriesChart)
                {
                    var showClassId = (classIdsList.Count == 0) || classIdsList.Contains(ccItems.ClassId);
                    var showCodeId = (codeIdList.Count == 0) || codeIdList.Contains(ccItems.CodeId);

                    // Entries with class id 65535 keep the visibility set by the legend checkbox
                    // handler.
                    if (ccItems.ClassId != 65535)
                    {
                        rs.IsVisible = showClassId && showCodeId;
                    }
                }
            }
        }

        #endregion filter methods
    }
}
