/*
 * Backs an event log table. It holds a filtered copy of the shared event collection and marks rows
 * through their IsSelected flag when their corrected timestamp or overall index falls inside a
 * range the chart sends over the messenger. When the collection changes, the filtered list goes
 * back to all items, the full span is marked, and the range subscription is registered again. Grid
 * filter changes reapply the last bounds and are broadcast with the same token. Marking is
 * debounced by a dispatcher timer before OnMarkedRowsChanged fires. Annotation, export, print and
 * scroll messages become view events.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Threading;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Printing;
using DevExpress.Data;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MoreLinq;
using SciChart.Core.Extensions;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Table
{
    /// <summary>
    /// Registers messenger handlers in the constructor and a CollectionChanged handler on the
    /// shared collection; Dispose removes these, including the range handler that only
    /// CollectionChanged registers.
    /// </summary>
    public class TableViewModel : ViewModelBase, IDisposable
    {
        #region Event

        public event EventHandler<OnAnnotationFilteringChangedEventArgs> OnAnnotationFilteringChanged;
        public event EventHandler<OnMarkedRowsChangedEventArgs> OnMarkedRowsChanged;
        public event EventHandler<OnExportTableClickedEventArgs> OnExportTableClicked;
        public event EventHandler OnPrintTable;
        public event EventHandler<OnScrollIntoViewEventArgs> OnScrollIntoView;
        public event EventHandler OnRemoveFilter;
        public event EventHandler OnClearSorting;

        #endregion

        #region Attributes

        /// <summary>
        /// Every Register, Unregister and Send here uses this token, so only messages sent with the
        /// same token reach this instance, and only listeners registered with it hear its own
        /// messages.
        /// </summary>
        private readonly object _messageToken;

        /// <summary>
        /// Bounds of the last MarkRows call, either DateTime or numeric depending on the axis; they
        /// let MarkRows skip a repeated range and let FilteringChanged reapply the range to new
        /// rows.
        /// </summary>
        private IComparable _lastMin;
        private IComparable _lastMax;
        /// <summary>
        /// The rows the grid currently shows; MarkRows only reads and marks rows from this list.
        /// </summary>
        private List<UiEventBase> _filteredList;
        private DispatcherTimer _markRowsTimer;
        /// <summary>
        /// Rows inside the last range, newest or highest index first; written by MarkRows and read
        /// by the timer tick under _markedListSync.
        /// </summary>
        private List<UiEventBase> _markedList;
        private RelayCommand<List<UiEventBase>> _rowVisibilityChangedCommand;
        private RelayCommand<List<UiEventBase>> _filteringChangedCommand;
        private RelayCommand<List<UiEventBase>> _rowSelectionChangedCommand;
        private RelayCommand _setTimeStampCorrectionCmd;

        private ClassChartXAxisTypes _xAxisType;
        private ColumnSortOrder _sortOrderTimeStamp;
        private ColumnSortOrder _sortOrderIndex;
        private int _nofVisibleEvents;
        private TimeSpan _timeSpanCorrection;
        
        #endregion

        #region Properties

        public ObservableCollectionEx<UiEventBase> EventLogItems { get; private set; }
        
        public PrintReportDataContext PrintReportDataContext { get; private set; }

        /// <summary>
        /// Set raises the change notification, and then the sorting reset runs synchronously on the
        /// UI dispatcher, so Application.Current must exist. For example, DateTime gives TimeStamp
        /// Ascending and Index None, Index gives the reverse, and any other axis type clears both.
        /// </summary>
        public ClassChartXAxisTypes XAxisType
        {
            get => _xAxisType;
            set
            {
                Set(ref _xAxisType, value);

                Application.Current.Dispatcher.Invoke(() =>
                {
                    OnClearSorting?.Invoke(this, EventArgs.Empty);

                    SortOrderTimeStamp = _xAxisType == ClassChartXAxisTypes.DateTime
                        ? ColumnSortOrder.Ascending
                        : ColumnSortOrder.None;

                    SortOrderIndex = _xAxisType == ClassChartXAxisTypes.Index
                        ? ColumnSortOrder.Ascending
                        : ColumnSortOrder.None;
                });
            }
        }

        public ColumnSortOrder SortOrderTimeStamp
        {
            get => _sortOrderTimeStamp;
            set => Set(ref _sortOrderTimeStamp, value);
        }

        public ColumnSortOrder SortOrderIndex
        {
            get => _sortOrderIndex;
            set => Set(ref _sortOrderIndex, value);
        }

        /// <summary>
        /// The equality check skips the notification when the count is unchanged;
        /// TimeSpanCorrection below works the same way.
        /// </summary>
        public int NofVisibleEvents
        {
            get => _nofVisibleEvents;
            set
            {
                if (value == _nofVisibleEvents)
                    return;
                _nofVisibleEvents = value;
                RaisePropertyChanged(nameof(NofVisibleEvents));
            }
        }

        public TimeSpan TimeSpanCorrection
        {
            get { return _timeSpanCorrection; }
            set
            {
                if (value == _timeSpanCorrection)
                    return;
                _timeSpanCorrection = value;
                RaisePropertyChanged(nameof(TimeSpanCorrection));
            }
        }

        /// <summary>
        /// The commands are created lazily on first access from the view and then reused.
        /// </summary>
        public RelayCommand<List<UiEventBase>> RowVisibilityChangedCommand => _rowVisibilityChangedCommand ??
            (_rowVisibilityChangedCommand = new RelayCommand<List<UiEventBase>>(RowVisibilityChanged));

        public RelayCommand<List<UiEventBase>> FilteringChangedCommand => _filteringChangedCommand ??
            (_filteringChangedCommand = new RelayCommand<List<UiEventBase>>(FilteringChanged));

        public RelayCommand<List<UiEventBase>> RowSelectionChangedCommand => _rowSelectionChangedCommand ??
            (_rowSelectionChangedCommand = new RelayCommand<List<UiEventBase>>(RowSelectionChanged));

        public RelayCommand SetTimeStampCorrectionCmd => _setTimeStampCorrectionCmd ??
            (_setTimeStampCorrectionCmd = _setTimeStampCorrectionCmd = new RelayCommand(SetTimeStampCorrection));

        #endregion

        #region Constructor

        /// <summary>
        /// Shared by MarkRows, which replaces _markedList, and the timer tick, which hands it to
        /// OnMarkedRowsChanged.
        /// </summary>
        private readonly object _markedListSync = new object();

        /// <summary>
        /// XAxisType is set before the collection is attached, so its sorting setup runs first. The
        /// shared visible range message is not registered here: range updates are ignored until the
        /// collection raises CollectionChanged with at least one item.
        /// </summary>
        public TableViewModel(ObservableCollectionEx<UiEventBase> eventLogItems, ClassChartXAxisTypes xAxisType,
            object messageToken)
        {
            _messageToken = messageToken;

            XAxisType = xAxisType;
            EventLogItems = eventLogItems;
            EventLogItems.CollectionChanged += EventLogItems_CollectionChanged;

            Messenger.Default.Register<EventLogViewerMessageAnnotationCheckBoxClicked>(this, _messageToken,
                EventLogViewerMessageAnnotationCheckBoxClicked);
            Messenger.Default.Register<EventLogViewerMessageExportTable>(this, _messageToken,
                EventLogViewerMessageExportTable);
            Messenger.Default.Register<EventLogViewerMessagePrintTable>(this, _messageToken,
                EventLogViewerMessagePrintTable);
            Messenger.Default.Register<EventLogViewerMessageScrollIntoView>(this, _messageToken,
                EventLogViewerMessageScrollIntoView);
        }

        #endregion

        #region Destructor

        /// <summary>
        /// Detaches the same handlers and tokens that were registered. EventLogItems is set to
        /// null, so nothing may use this instance after Dispose.
        /// </summary>
        public void Dispose()
        {
            EventLogItems.CollectionChanged -= EventLogItems_CollectionChanged;
            EventLogItems = null;
            _filteredList?.Clear();

            Messenger.Default.Unregister<EventLogViewerMessageAnnotationCheckBoxClicked>(this, _messageToken,
                EventLogViewerMessageAnnotationCheckBoxClicked);
            Messenger.Default.Unregister<EventLogViewerMessageExportTable>(this, _messageToken,
                EventLogViewerMessageExportTable);
            Messenger.Default.Unregister<EventLogViewerMessagePrintTable>(this, _messageToken,
                EventLogViewerMessagePrintTable);
            Messenger.Default.Unregister<EventLogViewerMessageScrollIntoView>(this, _messageToken,
                EventLogViewerMessageScrollIntoView);
            Messenger.Default.Unregister<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken,
                EventLogViewerMessageSharedXVisibleRange);
        }

        #endregion

        #region Messages

        /// <summary>
        /// Does nothing for the current axis type. Otherwise it resets the sorting through the
        /// setter, treats the whole collection as the filtered list, re-marks it with the stored
        /// bounds and broadcasts it.
        /// </summary>
        public void ChangeXAxisType(ClassChartXAxisTypes xAxisType)
        {
            if (xAxisType == XAxisType)
                return;
            XAxisType = xAxisType;
            FilteringChanged(EventLogItems.ToList());
        }

        private void EventLogViewerMessageAnnotationCheckBoxClicked(
            EventLogViewerMessageAnnotationCheckBoxClicked msg)
        {
            OnAnnotationFilteringChanged?.Invoke(this, new OnAnnotationFilteringChangedEventArgs(msg.LegendStates));
        }

        /// <summary>
        /// The chart's visible range becomes the marking bounds; its Min and Max type picks the
        /// time or index comparison in MarkRows.
        /// </summary>
        private void EventLogViewerMessageSharedXVisibleRange(EventLogViewerMessageSharedXVisibleRange obj)
        {
            MarkRows(obj.Range.Min, obj.Range.Max);
        }

        private void EventLogViewerMessageExportTable(EventLogViewerMessageExportTable msg)
        {
            OnExportTableClicked?.Invoke(this, new OnExportTableClickedEventArgs(msg.FileName, msg.ExportCompleteTable));
        }

        /// <summary>
        /// Builds a three-line header from the localized title, the message header, and device
        /// type, works number and commissioning number joined by " | ". PrintReportDataContext is
        /// assigned before OnPrintTable fires, so handlers can read it; it raises no property
        /// change.
        /// </summary>
        private void EventLogViewerMessagePrintTable(EventLogViewerMessagePrintTable msg)
        {
            var s = new StringBuilder();
            s.Append(SoftwareTexts.T_SnapshotFfnen_EventReport_1187 + "\n");
            s.Append(msg.Header + "\n");
            s.Append(msg.DeviceType + " | " + msg.WorksNumber + " | " + msg.CommissioningNumber);

            PrintReportDataContext =
                new PrintReportDataContext()
                {
                    SerialNumber = msg.WorksNumber,
                    CommissioningNumber = msg.CommissioningNumber,
                    DeviceType = msg.DeviceType,
                    Header = s.ToString()
                };

            OnPrintTable?.Invoke(this, EventArgs.Empty);
        }

        private void EventLogViewerMessageScrollIntoView(EventLogViewerMessageScrollIntoView msg)
        {
            // Matches on the exact corrected timestamp; with duplicates only the first item in
            // collection order scrolls into view, and with no match no event is raised.
            var uiEventBase = EventLogItems.FirstOrDefault(x => x.TimeStampCorrected == msg.TimeStampCorrected);

            if (uiEventBase == null)
                return;
            
            OnScrollIntoView?.Invoke(this, new OnScrollIntoViewEventArgs(uiEventBase));
            
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Any change discards the current filter state. An empty collection only clears the old
        /// list and returns, so nothing is marked and no range registration happens.
        /// </summary>
        private void EventLogItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            _filteredList?.Clear();
            if (EventLogItems.Count == 0)
                return;
            _filteredList = EventLogItems.ToList();
            if (_filteredList.Count > 0)
            {
                if (XAxisType == ClassChartXAxisTypes.DateTime)
                {
                    // The first and last items in collection order are the bounds, so the whole
                    // span is marked, for example from 08:00 to 17:30.
                    MarkRows(_filteredList.First().TimeStampCorrected, _filteredList.Last().TimeStampCorrected);
                }
                else
                {
                    MarkRows(_filteredList.First().OverallIndex, _filteredList.Last().OverallIndex);
                }
            }

            // The view is told to drop its grid filter, because the filtered list now holds every
            // item.
            OnRemoveFilter?.Invoke(this, EventArgs.Empty);
            // Unregister before Register keeps a single handler however many times the collection
            // changes.
            Messenger.Default.Unregister<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken,
                EventLogViewerMessageSharedXVisibleRange);
            Messenger.Default.Register<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken,
                EventLogViewerMessageSharedXVisibleRange);
        }

        /// <summary>
        /// The IsEnabled check ignores a late tick after Stop. Stopping first makes each burst of
        /// MarkRows calls raise one event.
        /// </summary>
        private void _markRowsTimer_Tick(object sender, EventArgs e)
        {
            if (!_markRowsTimer.IsEnabled)
                return;
            _markRowsTimer.Stop();
            lock (_markedListSync)
            {
                OnMarkedRowsChanged?.Invoke(this, new OnMarkedRowsChangedEventArgs(_markedList));
            }
        }

        /// <summary>
        /// Sets each row's Period to its gap from the previous row in the list order given. For
        /// example, 10:00:00, 10:00:05 and 10:00:07 give 0, 5 s and 2 s. DateTime.MinValue marks
        /// "no previous row", so a row whose own time is MinValue makes the next row get zero as
        /// well.
        /// </summary>
        private void RowVisibilityChanged(List<UiEventBase> obj)
        {
            var previousTimeStamp = DateTime.MinValue;

            foreach (var item in obj)
            {
                if (previousTimeStamp == DateTime.MinValue)
                {
                    previousTimeStamp = item.TimeStampCorrected;
                    item.Period = TimeSpan.Zero;
                    continue;
                }

                var itemsTimeSpan = item.TimeStampCorrected - previousTimeStamp;

                item.Period = itemsTimeSpan;

                previousTimeStamp = item.TimeStampCorrected;
            }
        }

        private void FilteringChanged(List<UiEventBase> filteredList)
        {
            _filteredList = filteredList;
            // Reapplies the last chart range to the new filtered rows. _lastMin is cleared first so
            // the equality check in MarkRows does not skip the same bounds.
            var lastMin = _lastMin;
            _lastMin = null;
            MarkRows(lastMin, _lastMax);
            // Sent after marking, so receivers get the new filtered rows once their IsSelected
            // flags already reflect the current range.
            Messenger.Default.Send(new EventLogViewerMessageDataFiltered(filteredList), _messageToken);
        }

        private void RowSelectionChanged(List<UiEventBase> selectedList)
        {
            Messenger.Default.Send(new EventLogViewerMessageRowSelectionChanged(selectedList), _messageToken);
        }

        /// <summary>
        /// Writes the same correction into every item, not only the filtered ones, then broadcasts
        /// the value so other views can follow.
        /// </summary>
        private void SetTimeStampCorrection()
        {
            EventLogItems.ForEach(x => x.TimeSpanToCorrect = TimeSpanCorrection);
            Messenger.Default.Send(new EventLogViewerMessageTimeStampCorrected(TimeSpanCorrection), _messageToken);
        }
        #endregion

        #region Methods

        /// <summary>
        /// Returns at once when both bounds equal the last ones. Otherwise the bounds are stored
        /// even when the filtered list is empty. The type of min picks the comparison, and both
        /// limits are inclusive.
        /// </summary>
        private void MarkRows(IComparable min, IComparable max)
        {
            if (_lastMin != null && _lastMin.Equals(min) && _lastMax != null && _lastMax.Equals(max)) return;

            _lastMax = max;
            _lastMin = min;

            if (_filteredList.Count > 0)
            {
                lock (_markedListSync)
                {
                    if (min is DateTime)
                    {
                        // Rows with a MinValue time are never marked in time mode, and the result
                        // is ordered newest first.
                        _markedList = _filteredList
                            .Where(eventLog => eventLog.TimeStampCorrected != DateTime.MinValue &&
                                               eventLog.TimeStampCorrected >= (DateTime)_lastMin &&
                                               eventLog.TimeStampCorrected <= (DateTime)_lastMax)
                            .OrderByDescending(x => x.TimeStampCorrected)
                            .ToList();
                    }
                    else
                    {
                        _markedList = _filteredList
                            .Where(eventLog => eventLog.OverallIndex >= (int)_lastMin.ToDouble() &&
                                               eventLog.OverallIndex <= (int)_lastMax.ToDouble())
                            .OrderByDescending(x => x.OverallIndex)
                            .ToList();
                    }
                }

                // These conditions are the exact complement of the marked ones, so every filtered
                // row has its IsSelected flag set one way or the other.
                List<UiEventBase> unmarkedList;
                if (min is DateTime)
                {
                    unmarkedList = _filteredList.Where(eventLog =>
                            eventLog.TimeStampCorrected == DateTime.MinValue ||
                            eventLog.TimeStampCorrected < (DateTime)_lastMin ||
                            eventLog.TimeStampCorrected > (DateTime)_lastMax)
                        .ToList();
                }
                else
                {
                    unmarkedList = _filteredList.Where(eventLog =>
                            eventLog.OverallIndex < (int)_lastMin.ToDouble() ||
                            eventLog.OverallIndex > (int)_lastMax.ToDouble())
                        .ToList();
                }

                _markedList.ForEachDo(x =>
                {
                    x.IsSelected = true;
                });

                unmarkedList.ForEachDo(x =>
                {
                    x.IsSelected = false;
                });

                if (_markRowsTimer == null)
                {
                    // Created once, on the first range with rows, and kept for the object's life;
                    // it ticks on the UI dispatcher at Input priority.
                    _markRowsTimer = new DispatcherTimer(DispatcherPriority.Input);
                    _markRowsTimer.Tick += _markRowsTimer_Tick;
                    _markRowsTimer.Interval = new TimeSpan(0, 0, 0, 0, 100);
                }

                // Stop before Start restarts the 100 ms interval. Calls closer together than that
                // raise OnMarkedRowsChanged once, 100 ms after the last call.
                _markRowsTimer.Stop();
                _markRowsTimer.Start();
            }
        }

        #endregion
    }

    /// <summary>
    /// Carries the legend states from the annotation message to the view unchanged.
    /// </summary>
    public class OnAnnotationFilteringChangedEventArgs : EventArgs
    {
        public Dictionary<EventIdentifier, bool> LegendStates { get; }

        public OnAnnotationFilteringChangedEventArgs(Dictionary<EventIdentifier, bool> legendStates)
        {
            LegendStates = legendStates;
        }
    }

    public class OnMarkedRowsChangedEventArgs : EventArgs
    {
        /// <summary>
        /// This is the _markedList instance itself; MarkRows assigns a new list rather than
        /// changing it, so a handler keeps the rows that were current when the event fired.
        /// </summary>
        public List<UiEventBase> MarkedRows { get; }

        public OnMarkedRowsChangedEventArgs(List<UiEventBase> markedRows)
        {
            MarkedRows = markedRows;
        }
    }

    public class OnExportTableClickedEventArgs : EventArgs
    {
        public string FileName { get; }
        /// <summary>
        /// Passed on from the export message; the view decides what exporting the whole table
        /// means.
        /// </summary>
        public bool ExportCompleteTable { get; }

        public OnExportTableClickedEventArgs(string fileName, bool exportCompleteTable)
        {
            FileName = fileName;
            ExportCompleteTable = exportCompleteTable;
        }
    }

    public class OnScrollIntoViewEventArgs : EventArgs
    {
        /// <summary>
        /// The first event whose corrected timestamp matched the scroll message.
        /// </summary>
        public UiEventBase UiEventBase { get; }

        public OnScrollIntoViewEventArgs(UiEventBase uiEventBase)
        {
            UiEventBase = uiEventBase;
        }
    }
}
