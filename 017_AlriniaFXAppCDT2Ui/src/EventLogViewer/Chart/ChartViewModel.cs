/*
 * Builds and coordinates the event-log charts: whenever the shared event collection changes, it
 * derives the x-axis range, creates one summary chart plus per-class charts, and fills a list of
 * class check boxes. The x axis is either DateTime (timestamps) or index (OverallIndex), and the
 * start/end values are kept as IComparable so either kind fits. Visible-range changes are sent
 * through the MVVM Light messenger under a shared token, and the same message from other charts
 * clamps this instance's range and refreshes the check box counts. Filter results and timestamp
 * corrections also arrive as messages and trigger a list update or a full rebuild. Dispose must be
 * called to release the collection handler and the messenger registrations.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.File;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Helper;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using Alrinia.FX.App.Common.Ui;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using MoreLinq;
using SciChart.Core.Extensions;
using SciChart.Data.Model;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Chart
{
    /// <summary>
    /// Owns every chart view model it creates and disposes them on each rebuild and in Dispose, so
    /// references to those charts must not be kept elsewhere across a rebuild.
    /// </summary>
    public class ChartViewModel : ViewModelBase, IDisposable
    {
        /// <summary>
        /// Scopes every message sent or registered here, so only charts sharing this token exchange
        /// ranges, filters and check box states.
        /// </summary>
        private readonly object _messageToken;
        /// <summary>
        /// Axis margin computed by InitDates: a TimeSpan on a DateTime axis, an int on an index
        /// axis, and the casts elsewhere rely on that match.
        /// </summary>
        private IComparable _limitSpan;
        /// <summary>
        /// Holds the entries of class 36 with code 7, filled by FillLists and passed by reference
        /// to every chart created in a rebuild.
        /// </summary>
        private List<UiEventBase> _powerOnList;
        /// <summary>
        /// Entries paired with _powerOnList by FillLists, plus the final entry of the log; the
        /// check box with class id 65535 counts these.
        /// </summary>
        private List<UiEventBase> _lastEvents;
        /// <summary>
        /// False while a rebuild is running, so UpdateSystemEventsCheckBoxList skips counting
        /// against a half-initialized range.
        /// </summary>
        private bool _datesInitialized;
        private ClassChartXAxisTypes _xAxisType;
        /// <summary>
        /// The correction last applied by a timestamp-correction message; the next message shifts
        /// the range only by the difference from this value.
        /// </summary>
        private TimeSpan _oldCorrectionTimeSpan;

        private RelayCommand _minDateCommand;
        private RelayCommand _maxDateCommand;
        private RelayCommand _saveScreenShotCommand;

        #region TranslationText

        private string ClassIdText => SoftwareTexts.T_LogViewer_ClassID_144;

        private string ClassText => SoftwareTexts.T_LogViewer_Classification_145;

        private string VisibleEventsText => SoftwareTexts.T_EventLogViewerNeu_NumberOfVisibleEvents_4268;

        #endregion

        #region Event

        /// <summary>
        /// Raised after FilteredList has been replaced and the check boxes recounted.
        /// </summary>
        public event EventHandler                         OnDataFiltered;
        /// <summary>
        /// Carries no data; listeners read ScreenShotFileName, which is set just before the event
        /// fires.
        /// </summary>
        public event EventHandler                         OnSaveScreenShot;
        #endregion
        #region Properties

        public ObservableCollectionEx<UiEventBase> EventLogItems { get; private set; }

        public ObservableCollectionEx<ViewModelViewPair<ClassChartViewModel, UserControl>> ViewModelViewPairs { get; }

        public ObservableCollectionEx<CheckBox> SystemEventsCheckBoxList { get; }

        /// <summary>
        /// Starts as a copy of EventLogItems and is replaced in place by each data-filtered
        /// message, so its identity never changes.
        /// </summary>
        public List<UiEventBase> FilteredList { get; }

        public string ScreenShotFileName { get; private set; }

        public bool IsDateTimeXAxis => _xAxisType == ClassChartXAxisTypes.DateTime;

        #region X Axis

        /// <summary>
        /// Each holds a DateTime on a DateTime axis or an int on an index axis; the limits bound
        /// the visible values, which are clamped to them.
        /// </summary>
        private IComparable
            _startDateLimit,
            _endDateLimit,
            _startDateVisible,
            _endDateVisible;

        public IComparable StartDateLimit
        {
            get => _startDateLimit;
            set
            {
                if (value == _startDateLimit) return;
                _startDateLimit = value;
                RaisePropertyChanged();
            }
        }

        public IComparable EndDateLimit
        {
            get => _endDateLimit;
            set
            {
                if (value == _endDateLimit) return;
                _endDateLimit = value;
                RaisePropertyChanged();
            }
        }

        /// <summary>
        /// Start of the visible range; null and equal values are ignored, a DateTime is clamped
        /// into the limits, and the range is broadcast only when both ends are set and of the same
        /// type.
        /// </summary>
        public IComparable StartDateVisible
        {
            get => _startDateVisible;
            set
            {
                if (value == null || value.Equals(_startDateVisible)) return;

                _startDateVisible = value;

                // CheckStartLimit may overwrite the backing field just stored; for example with
                // limits 09:59 to 10:51, setting 09:00 leaves 09:59.
                if (value is DateTime startDate)
                {
                    CheckStartLimit(startDate);
                }

                RaisePropertyChanged();

                // Nothing is broadcast until the other end exists, which happens while InitDates
                // sets the first end.
                if (EndDateVisible == null) return;



                // This instance is registered for the same message and token, so its own handler
                // also runs and recounts the check boxes.
                if (value is DateTime && EndDateVisible is DateTime)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new DateRange((DateTime)StartDateVisible, (DateTime)EndDateVisible)), _messageToken);
                    return;
                }

                if (value is int && EndDateVisible is int)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new IntegerRange((int)StartDateVisible, (int)EndDateVisible)), _messageToken);
                }
            }
        }

        /// <summary>
        /// End of the visible range; works like StartDateVisible, clamping with CheckEndLimit
        /// before raising the change and broadcasting the range.
        /// </summary>
        public IComparable EndDateVisible
        {
            get => _endDateVisible;
            set
            {
                if (value == null || value.Equals(_endDateVisible)) return;

                _endDateVisible = value;

                if (value is DateTime)
                {
                    CheckEndLimit((DateTime)value);
                }

                RaisePropertyChanged();

                if (StartDateVisible == null) return;

                if (value is DateTime && StartDateVisible is DateTime)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new DateRange((DateTime)StartDateVisible, (DateTime)EndDateVisible)), _messageToken);
                    return;
                }

                if (value is int && StartDateVisible is int)
                {
                    Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new IntegerRange((int)StartDateVisible, (int)EndDateVisible)), _messageToken);
                }
            }
        }

        private bool _startAndEndDateNotValid;
        /// <summary>
        /// Set by the shared-range handler when the visible start lies after the visible end.
        /// </summary>
        public bool StartAndEndDateNotValid
        {
            get => _startAndEndDateNotValid;
            set
            {
                if (value == _startAndEndDateNotValid) return;
                _startAndEndDateNotValid = value;
                RaisePropertyChanged();
            }
        }

        private bool _chartEnabled;
        /// <summary>
        /// False on a DateTime axis when no entry has a timestamp other than DateTime.MinValue;
        /// only InitDates sets it.
        /// </summary>
        public bool ChartEnabled
        {
            get => _chartEnabled;
            private set
            {
                if (value == _chartEnabled) return;
                _chartEnabled = value;
                RaisePropertyChanged();
            }
        }

        #endregion

        #endregion
        #region ctor/dtor


        /// <summary>
        /// The given collection is shared, not copied: later changes to it trigger a full rebuild
        /// through the CollectionChanged handler.
        /// </summary>
        public ChartViewModel(ObservableCollectionEx<UiEventBase>      eventLogItems,
                              ClassChartXAxisTypes xAxisType, object   messageToken)
        {
            _xAxisType     = xAxisType;
            _messageToken  = messageToken;
            EventLogItems  = eventLogItems;
            // No charts are built here; the first build happens on a collection change or a call
            // to Update.
            EventLogItems.CollectionChanged += EventLogItems_CollectionChanged;
            SystemEventsCheckBoxList        =  new ObservableCollectionEx<CheckBox>();
            FilteredList                    =  new List<UiEventBase>(EventLogItems);
            ViewModelViewPairs              = new ObservableCollectionEx<ViewModelViewPair<ClassChartViewModel, UserControl>>();

            // All three handlers use the same token as the sends, so this instance also receives
            // the range messages it sends itself.
            Messenger.Default.Register<EventLogViewerMessageDataFiltered>(this, _messageToken, EventLogViewerMessageDataFiltered);
            Messenger.Default.Register<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, EventLogViewerMessageSharedXVisibleRange);
            Messenger.Default.Register<EventLogViewerMessageTimeStampCorrected>(this, _messageToken, EventLogViewerMessageTimeStampCorrected);
        }

        /// <summary>
        /// Detaches from the collection first so no rebuild can start during teardown, then
        /// disposes the child charts and drops the messenger registrations.
        /// </summary>
        public void Dispose()
        {
            if (EventLogItems != null)
            {
                EventLogItems.CollectionChanged -= EventLogItems_CollectionChanged;
            }

            EventLogItems = null;

            UnloadAllReferences();

            Messenger.Default.Unregister<EventLogViewerMessageDataFiltered>(this, _messageToken, EventLogViewerMessageDataFiltered);
            Messenger.Default.Unregister<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, EventLogViewerMessageSharedXVisibleRange);
            Messenger.Default.Unregister<EventLogViewerMessageTimeStampCorrected>(this, _messageToken, EventLogViewerMessageTimeStampCorrected);
        }

        #endregion
        #region RelayCommand

        /// <summary>
        /// Moves the visible start to the start limit; enabled only on a DateTime axis and only
        /// when the two differ.
        /// </summary>
        public RelayCommand MinDateCommand => _minDateCommand ?? (_minDateCommand =
                                                                      new RelayCommand(() =>
                                                                      {
                                                                          StartDateVisible = StartDateLimit;
                                                                      },
                                                                                       () =>
                                                                                       {
                                                                                           if (StartDateLimit   is DateTime startLimitDt &&
                                                                                               StartDateVisible is DateTime startVisibleDt)
                                                                                           {
                                                                                               // Ticks divided by 10000 gives whole milliseconds,
                                                                                               // so 10:00:00.0004 and 10:00:00.0009 count as equal
                                                                                               // and the command stays disabled.
                                                                                               return startVisibleDt.Ticks / 10000 != startLimitDt.Ticks / 10000;
                                                                                           }

                                                                                           return false;
                                                                                       }));
        /// <summary>
        /// Moves the visible end to the end limit; enabled only on a DateTime axis and only when
        /// the two differ at millisecond resolution.
        /// </summary>
        public RelayCommand MaxDateCommand => _maxDateCommand ?? (_maxDateCommand =
                                                                      new RelayCommand(() =>
                                                                      {
                                                                          EndDateVisible = EndDateLimit;
                                                                      },
                                                                                       () =>
                                                                                       {
                                                                                           if (EndDateLimit   is DateTime endLimitDt &&
                                                                                               EndDateVisible is DateTime endVisibleDt)
                                                                                           {
                                                                                               return endVisibleDt.Ticks / 10000 != endLimitDt.Ticks / 10000;
                                                                                           }

                                                                                           return false;
                                                                                       }));

        public RelayCommand SaveScreenShotCommand => _saveScreenShotCommand ?? (_saveScreenShotCommand = new RelayCommand(SaveScreenShot));

        #endregion
        #region public Functions

        /// <summary>
        /// Forces a full rebuild by calling the collection handler directly; the handler ignores
        /// its arguments, so the Reset action only fills the signature.
        /// </summary>
        public void Update()
        {
            EventLogItems_CollectionChanged(this, new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }

        public void UpdateTexts()
        {
            UpdateSystemEventsCheckBoxList();

            ViewModelViewPairs.ForEach(x => x.ViewModel.UpdateTexts());
        }

        /// <summary>
        /// Only switches the axis flag and notifies the view; the charts built for the old axis
        /// type stay until the next Update or collection change.
        /// </summary>
        public void ChangeXAxisType(ClassChartXAxisTypes xAxisType)
        {
            if (xAxisType == _xAxisType)
            {
                return;
            }

            _xAxisType = xAxisType;

            RaisePropertyChanged("IsDateTimeXAxis");
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Rebuilds the charts with corrected timestamps and then moves the visible range by the
        /// change in correction, so the same events stay in view.
        /// </summary>
        protected virtual void EventLogViewerMessageTimeStampCorrected(EventLogViewerMessageTimeStampCorrected obj)
        {
            // Captured before Update, because the rebuild resets both visible values to the new
            // full range.
            var oldStartDateVisible = StartDateVisible;
            var oldEndDateVisible   = EndDateVisible;

            Update();

            var dispatcher = System.Windows.Application.Current.Dispatcher;
            // Invoke blocks until the shift has run at Render priority, so _oldCorrectionTimeSpan
            // is updated before this handler returns.
            dispatcher.Invoke(() =>
            {
                // Example: with a previous correction of 0 and a new one of +2 h, 10:00 to 11:00
                // becomes 12:00 to 13:00; a later +3 h correction shifts by only +1 h.
                if (oldStartDateVisible is DateTime oldStart)
                    StartDateVisible = oldStart + obj.TimeSpanToCorrect - _oldCorrectionTimeSpan;

                if (oldEndDateVisible is DateTime oldEnd)
                    EndDateVisible = oldEnd + obj.TimeSpanToCorrect - _oldCorrectionTimeSpan;

                _oldCorrectionTimeSpan = obj.TimeSpanToCorrect;
            }, DispatcherPriority.Render);
        }

        /// <summary>
        /// Replaces the filtered entries with the message's list and recounts the check boxes
        /// before telling listeners.
        /// </summary>
        private void EventLogViewerMessageDataFiltered(EventLogViewerMessageDataFiltered msg)
        {
            FilteredList.Clear();
            FilteredList.AddRange(msg.FilteredData);
            UpdateSystemEventsCheckBoxList();

            OnDataFiltered?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Applies a range broadcast by any chart sharing the token: a DateTime range is clamped
        /// into the limits without sending another message, then validity and counts are refreshed.
        /// </summary>
        private void EventLogViewerMessageSharedXVisibleRange(EventLogViewerMessageSharedXVisibleRange msg)
        {
            if (msg.Range is DateRange dateRange)
            {
                // The casts assume this instance is on a DateTime axis whenever a DateRange
                // arrives.
                if (dateRange.Min.Ticks != ((DateTime) _startDateVisible).Ticks)
                {
                    CheckStartLimit(dateRange.Min);
                    // CheckStartLimit writes the backing field directly, so the change is raised
                    // by name here instead of through the setter.
                    RaisePropertyChanged(nameof(StartDateVisible));
                }

                if (dateRange.Max.Ticks != ((DateTime) _endDateVisible).Ticks)
                {
                    CheckEndLimit(dateRange.Max);
                    RaisePropertyChanged(nameof(EndDateVisible));
                }
            }

            // Runs for index ranges too, where only the validity flag and the counts are updated.
            StartAndEndDateNotValid = StartDateVisible.CompareTo(_endDateVisible) > 0;

            UpdateSystemEventsCheckBoxList();
        }

        /// <summary>
        /// Clamps a new end into the limits and stores it in the backing field; returns true only
        /// when it hit or passed the end limit. With no limits set, nothing is stored.
        /// </summary>
        private bool CheckEndLimit(DateTime max)
        {
            var maximalMove = false;

            if (_endDateLimit != null && _startDateLimit != null)
            {
                if (max >= (DateTime)_endDateLimit)
                {
                    maximalMove = true;
                    _endDateVisible = new DateTime(((DateTime) _endDateLimit).Ticks);
                }
                else
                {
                    // An end at or before the start limit collapses onto the start limit instead
                    // of leaving the range.
                    if (max <= (DateTime)_startDateLimit)
                    {
                        _endDateVisible = new DateTime(((DateTime) _startDateLimit).Ticks);
                    }
                    else
                    {
                        _endDateVisible = max;
                    }
                }
            }

            return maximalMove;
        }

        /// <summary>
        /// Clamps a new start into the limits and stores it in the backing field; returns true only
        /// when it hit or passed the start limit. A start at or beyond the end limit is set to the
        /// end limit.
        /// </summary>
        private bool CheckStartLimit(DateTime min)
        {
            var maximalMove = false;

            if (_endDateLimit != null && _startDateLimit != null)
            {
                if (min >= (DateTime)_endDateLimit)
                {
                    _startDateVisible = new DateTime(((DateTime) _endDateLimit).Ticks);
                }
                else
                {
                    if (min <= (DateTime)_startDateLimit)
                    {
                        maximalMove = true;
                        _startDateVisible = new DateTime(((DateTime) _startDateLimit).Ticks);
                    }
                    else
                    {
                        _startDateVisible = min;
                    }
                }
            }

            return maximalMove;
        }

        /// <summary>
        /// Rebuilds everything from EventLogItems: clears old charts, computes limits, collects the
        /// paired lists and check boxes, then creates a summary chart and per-class charts in
        /// SortEventClasses order and pushes the axis range to each.
        /// </summary>
        private void EventLogItems_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs notifyCollectionChangedEventArgs)
        {
            // With an Empty axis type the old charts and lists are kept as they are.
            if (_xAxisType == ClassChartXAxisTypes.Empty)
            {
                return;
            }

            // Cleared before any range setter runs, so check box updates triggered by InitDates
            // are skipped until the new dates are complete.
            _datesInitialized = false;

            // Disposes the previous charts and clears the lists even when the collection is now
            // empty, so an empty log shows no charts.
            UnloadAllReferences();

            if (EventLogItems.Count == 0)
            {
                return;
            }

            // On a DateTime axis with no valid timestamps the chart stays disabled and nothing
            // else is built.
            if (!InitDates())
            {
                return;
            }

            FillLists();

            var eventLogViewModelItems = new List<ViewModelViewPair<ClassChartViewModel, UserControl>>();

            // The summary chart comes first in the list and uses the annotation chart type with
            // the paired lists; it gets no event class item.
            ClassChartViewModel summaryChart = null;
            if (_xAxisType == ClassChartXAxisTypes.DateTime)
            {
                summaryChart = new ClassChartDateTimeViewModel(EventLogItems, null, _messageToken, false)
                {
                    ClassChartType = ClassChartTypes.Annotation,
                    PowerOnList    = _powerOnList,
                    LastEvents     = _lastEvents,
                };
            }
            else
            {
                summaryChart = new ClassChartIndexViewModel(EventLogItems, null, _messageToken, false)
                {
                    ClassChartType = ClassChartTypes.Annotation,
                    PowerOnList    = _powerOnList,
                    LastEvents     = _lastEvents
                };
            }

            var summaryChartView = new ClassChartView
            {
                DataContext = summaryChart
            };

            eventLogViewModelItems.Add(new ViewModelViewPair<ClassChartViewModel, UserControl>(summaryChart, summaryChartView));

            // One representative entry per event class, in the group order of the SortedClassIds
            // lists.
            foreach (var sortedEventLogItem in SortEventClasses())
            {
                IEnumerable<UiEventBase> filteredByClassId = null;
                if (_xAxisType == ClassChartXAxisTypes.DateTime)
                {
                    // On a DateTime axis entries whose timestamp is DateTime.MinValue are left
                    // out, since they have no place on a time axis.
                    filteredByClassId = EventLogItems.Where(x => x.TimeStampCorrected != DateTime.MinValue && x.EventClassId == sortedEventLogItem.EventClassId).ToList();
                }
                else
                {
                    filteredByClassId = EventLogItems.Where(x => x.EventClassId == sortedEventLogItem.EventClassId).ToList();
                }

                if (filteredByClassId.Any())
                {
                    // The per-class entries are split into groups; each group's PlotType values
                    // decide which charts the class gets.
                    var codeIdLists = ClassChartHelper.GetCodeIdLists(filteredByClassId);

                    if (_xAxisType == ClassChartXAxisTypes.DateTime)
                    {
                        // DateTime axis only: each group holding a Numeric or SetPoint entry gets
                        // its own numeric chart, keyed by the code id of the group's first entry.
                        foreach (var oneBoolGroup in codeIdLists.Where(x => x.FirstOrDefault(y => y.PlotType == PlotTypes.Numeric || y.PlotType == PlotTypes.SetPoint) != null))
                        {
                            var viewModel = new NumericClassChartDateTimeViewModel(EventLogItems, sortedEventLogItem, _messageToken)
                            {
                                NumericChartCodeId = oneBoolGroup.FirstOrDefault().EventCodeId,
                                PowerOnList        = _powerOnList,
                                LastEvents         = _lastEvents
                            };

                            var view = new ClassChartView { DataContext = viewModel };

                            eventLogViewModelItems.Add(new ViewModelViewPair<ClassChartViewModel, UserControl>(viewModel, view));
                        }
                    }

                    // At most one further chart per class, made when any group holds a Bool, Enum
                    // or SetPoint entry; SetPoint groups therefore get both a numeric and a class
                    // chart.
                    if (codeIdLists.FirstOrDefault(x => x.FirstOrDefault(y => y.PlotType == PlotTypes.Bool ||
                                                             y.PlotType == PlotTypes.Enum ||
                                                             y.PlotType == PlotTypes.SetPoint) != null) != null)
                    {
                        ClassChartViewModel viewModel = null;
                        if (_xAxisType == ClassChartXAxisTypes.DateTime)
                        {
                            viewModel = new ClassChartDateTimeViewModel(EventLogItems, sortedEventLogItem, _messageToken, false)
                            {
                                PowerOnList = _powerOnList, LastEvents = _lastEvents
                            };
                        }
                        else if (_xAxisType == ClassChartXAxisTypes.Index)
                        {
                            viewModel = new ClassChartIndexViewModel(EventLogItems, sortedEventLogItem, _messageToken, false)
                            {
                                PowerOnList = _powerOnList, LastEvents = _lastEvents
                            };
                        }
                        var view = new ClassChartView { DataContext = viewModel };

                        eventLogViewModelItems.Add(new ViewModelViewPair<ClassChartViewModel, UserControl>(viewModel, view));
                    }
                }
            }

            // Added in one call after all charts are built, so the view sees the finished set.
            ViewModelViewPairs.AddRange(eventLogViewModelItems.ToArray());

            foreach (var viewModel in ViewModelViewPairs)
            {
                if (_xAxisType == ClassChartXAxisTypes.DateTime)
                {
                    // The limits include the margin on both sides, so adding and subtracting it
                    // gives back the first and last timestamps; with limits 09:59 to 10:51 and a
                    // 1-minute span each chart gets 10:00 to 10:50.
                    viewModel.ViewModel.Update((DateTime)StartDateLimit + (TimeSpan)_limitSpan, (DateTime)EndDateLimit - (TimeSpan)_limitSpan, _limitSpan);
                }
                else
                {
                    // Index charts get 0 up to the OverallIndex of the collection's last entry,
                    // with a fixed step of 5.
                    viewModel.ViewModel.Update(0, EventLogItems.Last().OverallIndex, 5);
                }
            }
        }

        /// <summary>
        /// Collects the state of every check box and sends it as one message; any box still
        /// indeterminate counts as unchecked.
        /// </summary>
        private void BoxClicked(object sender, RoutedEventArgs routedEventArgs)
        {
            var checkBox = (CheckBox)sender;
            // A click that would land on the indeterminate state is forced to unchecked, so user
            // clicks only toggle between checked and unchecked.
            if (!checkBox.IsChecked.HasValue)
            {
                checkBox.IsChecked = false;
            }

            var systemEventsStates = new Dictionary<EventIdentifier, bool>();
            // Keys are the EventIdentifier tags; two boxes with equal tags would make Add throw,
            // which the one-box-per-class rule in FillSystemEventsList prevents.
            SystemEventsCheckBoxList.ForEachDo(x => systemEventsStates.Add((EventIdentifier)x.Tag, (x.IsChecked.HasValue && x.IsChecked.Value)));

            Messenger.Default.Send(new EventLogViewerMessageAnnotationCheckBoxClicked(systemEventsStates), _messageToken);
        }

        /// <summary>
        /// Disposes the child chart view models before clearing the lists; the null checks cover
        /// calls made before the constructor has created the collections.
        /// </summary>
        private void UnloadAllReferences()
        {
            ViewModelViewPairs?.ForEachDo(x => x.ViewModel.Dispose());
            ViewModelViewPairs?.Clear();
            FilteredList?.Clear();
            SystemEventsCheckBoxList?.Clear();
            _powerOnList?.Clear();
            _lastEvents?.Clear();
        }


        /// <summary>
        /// Sets the limits and visible range from the data and returns whether charting is
        /// possible; on a DateTime axis the range is padded by one fiftieth of the span on each
        /// side.
        /// </summary>
        private bool InitDates()
        {
            if (_xAxisType == ClassChartXAxisTypes.DateTime)
            {
                var firstLastEventLogItems = EventLogItems.OrderBy(x => x.TimeStampCorrected);
                // After sorting, DateTime.MinValue entries come first, so the first valid
                // timestamp is found by skipping them; the last sorted entry is the latest.
                var firstEventLogItem      = firstLastEventLogItems.FirstOrDefault(x => x.TimeStampCorrected != DateTime.MinValue);
                if (firstEventLogItem == null)
                {
                    ChartEnabled = false;
                    return ChartEnabled;
                }

                ChartEnabled = true;
                // make a DateTime object without DateTime.Kind property
                var first = new DateTime(firstEventLogItem.TimeStampCorrected.Ticks);
                var last  = new DateTime(firstLastEventLogItems.Last().TimeStampCorrected.Ticks);

                // Example: first 10:00 and last 10:50 give a span of 50 minutes and a margin of 1
                // minute, so the range becomes 09:59 to 10:51.
                _limitSpan = new TimeSpan((last.Ticks - first.Ticks) / 50);

                // Subtracting the margin from a time near DateTime.MinValue throws; in that case
                // the range is left unpadded with a zero margin.
                try
                {
                    _ = first - (TimeSpan)_limitSpan;
                }
                catch (ArgumentOutOfRangeException)
                {
                    _limitSpan = TimeSpan.Zero;
                }

                // The limits are first opened to the widest values so the visible setters do not
                // clamp the new range against the previous log's limits.
                StartDateLimit   = DateTime.MinValue;
                EndDateLimit     = DateTime.MaxValue;
                StartDateVisible = new DateTime( (first - (TimeSpan)_limitSpan).Ticks);
                EndDateVisible   = new DateTime( (last + (TimeSpan)_limitSpan).Ticks);
                // The limits are then narrowed to the padded visible range, so both start out
                // equal.
                StartDateLimit   = new DateTime( ((DateTime)StartDateVisible).Ticks);
                EndDateLimit     = new DateTime( ((DateTime)EndDateVisible).Ticks);
            }
            else
            {
                var firstLastEventLogItems = EventLogItems.OrderBy(x => x.OverallIndex);
                StartDateVisible = firstLastEventLogItems.First().OverallIndex;
                EndDateVisible   = firstLastEventLogItems.Last().OverallIndex;
                // Integer division: indices 0 to 100 give a margin of 2 and limits -2 to 102,
                // while any spread under 50 gives a margin of 0; here the visible range is not
                // padded, only the limits.
                _limitSpan       = ((int)EndDateVisible - (int)StartDateVisible) / 50;
                StartDateLimit   = (int)StartDateVisible - (int)_limitSpan;
                EndDateLimit     = (int)EndDateVisible + (int)_limitSpan;
                ChartEnabled     = true;
            }

            _datesInitialized = true;
            return ChartEnabled;
        }

        /// <summary>
        /// Builds _powerOnList and _lastEvents from EventLogItems and then rebuilds the check
        /// boxes; on a DateTime axis entries without a timestamp are excluded.
        /// </summary>
        private void FillLists()
        {
            if (EventLogItems.IsNullOrEmptyList())
            {
                return;
            }

            if (_xAxisType == ClassChartXAxisTypes.DateTime)
            {
                // Class 36 with code 36's code 7 selects the entries placed in _powerOnList; both
                // ids are fixed here.
                _powerOnList = new List<UiEventBase>(EventLogItems.Where(x => x.TimeStampCorrected != DateTime.MinValue && x.EventClassId == 36 && x.EventCodeId == 7));
            }
            else
            {
                _powerOnList = new List<UiEventBase>(EventLogItems.Where(x => x.EventClassId == 36 && x.EventCodeId == 7));
            }

            _lastEvents = new List<UiEventBase>();
            foreach (var powerOnEvent in _powerOnList)
            {
                // For each _powerOnList entry, the last entry in collection order whose
                // UpTimeIndex is one lower is taken; if none exists, or it has no timestamp on a
                // DateTime axis, the entry itself is used.
                var endEvent = EventLogItems.LastOrDefault(x => x.UpTimeIndex == powerOnEvent.UpTimeIndex - 1);
                if (endEvent == null)
                {
                    endEvent = powerOnEvent;
                }
                else
                {
                    if (_xAxisType == ClassChartXAxisTypes.DateTime && endEvent.TimeStampCorrected == DateTime.MinValue)
                    {
                        endEvent = powerOnEvent;
                    }
                }

                _lastEvents.Add(endEvent);
            }

            // The collection's last entry is always appended, except on a DateTime axis when it
            // has no timestamp.
            if (_xAxisType != ClassChartXAxisTypes.DateTime || EventLogItems.Last().TimeStampCorrected != DateTime.MinValue)
            {
                _lastEvents.Add(EventLogItems.Last());
            }


            FillSystemEventsList();
        }

        /// <summary>
        /// Rebuilds the check box list: one box with class id 65535 when _lastEvents has entries,
        /// then one box per distinct class id of 34 or higher, in order of first appearance.
        /// </summary>
        private void FillSystemEventsList()
        {
            SystemEventsCheckBoxList.ForEachDo(x => x.Checked -= BoxClicked);
            SystemEventsCheckBoxList.Clear();

            if (!_lastEvents.IsEmpty())
            {
                // Created checked with an empty header text, so its label shows only the count,
                // for example "(3)".
                var checkBox = CreateCheckBoxForSystemEventsList(65535, string.Empty);
                checkBox.IsChecked = true;
                SystemEventsCheckBoxList.Add(checkBox);
            }

            // Duplicate class ids are skipped by looking the id up in the existing boxes' tags.
            foreach (var eventBase in EventLogItems.Where(x => x.EventClassId >= 34).ToList())
            {
                var systemEventForCheckbox = SystemEventsCheckBoxList.FirstOrDefault(x => ((EventIdentifier)x.Tag).ClassId == eventBase.EventClassId);

                if (systemEventForCheckbox == null)
                {
                    SystemEventsCheckBoxList.Add(CreateCheckBoxForSystemEventsList(eventBase.EventClassId, "EventClassId"));
                }
            }

            UpdateSystemEventsCheckBoxList();
        }

        /// <summary>
        /// Sets each class box's three-state mark from FilteredList and recounts the entries inside
        /// the visible range for every box; does nothing until InitDates has finished.
        /// </summary>
        private void UpdateSystemEventsCheckBoxList()
        {
            if (!_datesInitialized || _startDateVisible == null || _endDateVisible == null)
            {
                return;
            }

            foreach (var checkBox in SystemEventsCheckBoxList)
            {
                var tag          = (EventIdentifier)checkBox.Tag;
                var boxClassId   = tag.ClassId;
                var classText    = tag.ClassText;

                // The 65535 box counts _lastEvents in the visible range and never changes its
                // checked state here.
                if (boxClassId == 65535)
                {
                    int count;

                    if (_startDateVisible is DateTime startDt)
                    {
                        count = _lastEvents.Count(x => x.TimeStampCorrected >= startDt && x.TimeStampCorrected <= (DateTime)_endDateVisible);
                    }
                    else
                    {
                        count = _lastEvents.Count(x => x.OverallIndex >= (int)(_startDateVisible.ToDouble()) && x.OverallIndex <= (int)(_endDateVisible.ToDouble()));
                    }

                    checkBox.Content = GetSystemEventText(boxClassId, classText, count);
                    checkBox.ToolTip = $"{classText}, {VisibleEventsText}: {count}";
                }
                else
                {
                    // Unchecked when no filtered entry has this class, checked when all of the
                    // class's entries passed the filter, indeterminate otherwise; for example 4 of
                    // 10 filtered gives null.
                    if (FilteredList.FirstOrDefault(x => x.EventClassId == boxClassId) == null)
                    {
                        checkBox.IsChecked = false;
                    }
                    else
                    {
                        if (FilteredList.Count(x => x.EventClassId == boxClassId) ==
                            EventLogItems.Count(x => x.EventClassId == boxClassId))
                        {
                            checkBox.IsChecked = true;
                        }
                        else
                        {
                            checkBox.IsChecked = null;
                        }
                    }

                    int count;

                    // The count uses FilteredList, so entries hidden by the filter are not counted
                    // even if they lie in the visible range.
                    if (_startDateVisible is DateTime startDt)
                    {
                        count = FilteredList.Count(x =>
                                                       x.EventClassId == boxClassId && x.TimeStampCorrected >= startDt &&
                                                       x.TimeStampCorrected <= (DateTime)_endDateVisible);
                    }
                    else
                    {
                        count = FilteredList.Count(x =>
                                                       x.EventClassId == boxClassId &&
                                                       x.OverallIndex >= (int)(_startDateVisible.ToDouble()) &&
                                                       x.OverallIndex <= (int)(_endDateVisible.ToDouble()));
                    }

                    checkBox.Content = GetSystemEventText(boxClassId, classText, count);
                    checkBox.ToolTip = $"{ClassIdText}: {boxClassId} | {ClassText}: {classText} | {VisibleEventsText}: {count}";
                }
            }
        }

        /// <summary>
        /// IsThreeState lets UpdateSystemEventsCheckBoxList show a partly filtered class as
        /// indeterminate; the colour comes from casting the class id to PlotTypes.
        /// </summary>
        private CheckBox CreateCheckBoxForSystemEventsList(int classId, string nameOfClassIdColumnHeader)
        {
            var checkBox = new CheckBox
            {
                Foreground            = ((PlotTypes)classId).GetBrush(),
                FontSize              = 14,
                FontWeight            = FontWeights.Bold,
                Padding               = new Thickness(6, 0, 0, 0),
                IsThreeState          = true,
                Visibility            = Visibility.Visible,
                Tag = new EventIdentifier(classId, 0, nameOfClassIdColumnHeader)
            };

            // Each box is wired to BoxClicked through Click, so every user click sends the full
            // set of box states.
            checkBox.Click += BoxClicked;

            return checkBox;
        }

        /// <summary>
        /// Class 35 with text "X" and count 3 gives "35 X (3)"; the 65535 box drops the id, and
        /// Trim removes the leading space when its text is empty.
        /// </summary>
        private string GetSystemEventText(int classId, string classText, int count)
        {
            if (classId != 65535)
            {
                return $"{classId} {classText} ({count})".Trim();
            }

            return $"{classText} ({count})".Trim();
        }

        /// <summary>
        /// Asks for a target file; on cancel nothing changes, otherwise the name is stored and
        /// OnSaveScreenShot is raised.
        /// </summary>
        private void SaveScreenShot()
        {
            var fileName = string.Empty;
            var success = SaveFileDialogEx.ShowDialog(ref fileName, new FileDialogSettings(Environment.SpecialFolder.Personal, "EventLogSaveScreenshot", BitmapHelper.ValidImageExtensions));

            if (!success)
            {
                return;
            }

            ScreenShotFileName = fileName;

            OnSaveScreenShot?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns one representative entry per event class in the group order of the
        /// SortedClassIds lists and writes its EventGroup; class ids absent from the nine lists
        /// walked here get no entry and so no per-class chart.
        /// </summary>
        private ObservableCollection<UiEventBase> SortEventClasses()
        {
            if (EventLogItems.Count == 0)
            {
                return new ObservableCollection<UiEventBase>();
            }

            var sorted  = new ObservableCollection<UiEventBase>();
            var assoc   = new ObservableCollection<UiEventBase>();

            // The first entry seen for each class id becomes its representative; the list search
            // makes this quadratic in the number of distinct classes.
            foreach (var eventBase in EventLogItems)
            {
                var sortedItem = assoc.FirstOrDefault(x => x.EventClassId == eventBase.EventClassId);
                if (sortedItem == null)
                {
                    assoc.Add(eventBase);
                }
            }

            UiEventBase sortedEventLogItem;

            // Each representative is an item of EventLogItems, so setting EventGroup changes the
            // shared entry itself.
            foreach (var id in SortedClassIdsCmd)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Command;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsError)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Error;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsWarn)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Warning;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsNotReadyRemote)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.NotReadyRemote;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsSafty)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Safety;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsReports)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Reports;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsCustomer)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Customer;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsService)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Service;
                    sorted.Add(sortedEventLogItem);
                }
            }

            foreach (var id in SortedClassIdsReserved)
            {
                sortedEventLogItem = assoc.FirstOrDefault(x => x.EventClassId == id);
                if (sortedEventLogItem != null)
                {
                    sortedEventLogItem.EventGroup = EventGroups.Reserved;
                    sorted.Add(sortedEventLogItem);
                }
            }
            return sorted;
        }

        /// <summary>
        /// Ordnung:
        /// Command, Error, Warn, NotReadyRemote, Safety, Reports, Customer, Service Interventions, Reserved
        /// </summary>
        public static ReadOnlyCollection<int> SortedClassIdsCmd { get; } = new ReadOnlyCollection<int>(new List<int> { 33 });

        /// <summary>
        /// Class ids given the Warning group; within each list the order sets the order of the
        /// class charts.
        /// </summary>
        public static ReadOnlyCollection<int> SortedClassIdsWarn { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            2, // DIGINPUT
            7, // PROFILE
            6, // MODBUSRTU
            27, // LOCAL_CONTROL
            12, // CONTROLCARD
            15, // COMMUNICATION
            17, // INTERLOCK
            26, // GENERAL_WARNING
            29, // INTERLOCK_BUS
        });

        /// <summary>
        /// Class ids given the NotReadyRemote group, placed after the warning classes.
        /// </summary>
        public static ReadOnlyCollection<int> SortedClassIdsNotReadyRemote { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            4, // CONFIGURATION
            8, // DIRECTCONTROL
            13, // EMERGENCY_OPERATION
        });

        /// <summary>
        /// Class ids given the Error group, placed directly after the command class.
        /// </summary>
        public static ReadOnlyCollection<int> SortedClassIdsError { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            3, // STATE
            10, // ALARM
            11, // PRIORITY
            22, // LIMIT_ALARM
            14, // CONTROLSYSTEM
            25, // INTERLOCK_ALARM
            9, // TEMPERATURE_ALARM
            5, // SOFTWARE
            16, // DIAGNOSE
            18, // PARTIAL_DIAGNOSE
        });

        public static ReadOnlyCollection<int> SortedClassIdsReports { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            1, // POWERON
        });
      

        public static ReadOnlyCollection<int> SortedClassIdsCustomer { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            19, // CUST_INTERVENTION
            20, // CUST_INTERVENTION_IMM
            21, // CUST_INTERVENTION_FUNC
            23, // CUST_INTERVENTION_OPERATION
        });

        public static ReadOnlyCollection<int> SortedClassIdsSafty { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            24, // SAFETY_INTERVENTION_NEW
        });
        
        public static ReadOnlyCollection<int> SortedClassIdsService { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            30, // QS_INTERVENTION_OLD
            31, // SERVICE_INTERVENTION_NEW
            32, // QS_INTERVENTION_NEW
        });

        public static ReadOnlyCollection<int> SortedClassIdsReserved { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            28, // RESERVED
        });

        /// <summary>
        /// Class ids 34 to 38; FillSystemEventsList makes check boxes for ids of 34 and higher,
        /// while SortEventClasses does not walk this list.
        /// </summary>
        public static ReadOnlyCollection<int> SortedClassIdsRest { get; } = new ReadOnlyCollection<int>(new List<int>
        {
            34, // MANUEL
            35, // CLOCK
            36, // MAINEVENTLOG
            37, // SUB_EVENT_NACK
            38, // INVERTER
        });

        #endregion
    }
}
