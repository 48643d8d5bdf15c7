/*
 * Computes motor run statistics for the chart's visible time window of an event log and exposes
 * them as display strings for binding. The window arrives through shared visible-range messages
 * filtered by a token. Each message restarts a 300 ms one-shot timer, so a burst of range changes
 * yields one analysis. The timer hands UpdateValues to the UI dispatcher. That method clamps the
 * window to the ring buffer, skips a repeat of the last range, runs the analyzer and fills the
 * strings. The commands send a notable result's range out under the same token, and this instance
 * receives it and re-analyzes.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.ViewTemplates.FX.View.UserControls.BusyLayer;
using Alrinia.FX.App.CDT2.Ui.EventLogViewer.Main;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using SciChart.Data.Model;
using System;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using Timer = System.Timers.Timer;

namespace Alrinia.FX.App.CDT2.Ui.EventLogViewer.Analysis;

/// <summary>
/// Implements IBusy so a busy layer can show while an analysis is pending; IsBusy is set when a
/// range message arrives and cleared in the finally of UpdateValues, also when no new analysis was
/// needed.
/// </summary>
public class MotorAnalysisViewModel : ViewModelBase, IDisposable, IBusy
{
    #region Properties

    public bool IsBusy
    {
        get => _isBusy;
        set => Set(() => IsBusy, ref _isBusy, value);
    }

    public string BusyMessage
    {
        get => _busyMessage;
        set => Set(() => BusyMessage, ref _busyMessage, value);
    }

    public string UptimeStr
    {
        get => _uptimeStr;
        set => Set(() => UptimeStr, ref _uptimeStr, value);
    }

    public string StartsStr
    {
        get => _startsStr;
        set => Set(() => StartsStr, ref _startsStr, value);
    }

    /// <summary>
    /// Numeric start count cast from MotorStarts.Value, kept beside the formatted StartsStr; it is
    /// null when the analysis gave no start count.
    /// </summary>
    public int? Starts
    {
        get => _starts;
        set => Set(() => Starts, ref _starts, value);
    }

    public string MaxStartsPerHourStr
    {
        get => _maxStartsPerHourStr;
        set => Set(() => MaxStartsPerHourStr, ref _maxStartsPerHourStr, value);
    }

    public string RunningTimeStr
    {
        get => _runningTimeStr;
        set => Set(() => RunningTimeStr, ref _runningTimeStr, value);
    }

    public string RunningTimePercentageStr
    {
        get => _runningTimePercentageStr;
        set => Set(() => RunningTimePercentageStr, ref _runningTimePercentageStr, value);
    }

    public string RunOpenTimeStr
    {
        get => _runOpenTimeStr;
        set => Set(() => RunOpenTimeStr, ref _runOpenTimeStr, value);
    }

    public string RunCloseTimeStr
    {
        get => _runCloseTimeStr;
        set => Set(() => RunCloseTimeStr, ref _runCloseTimeStr, value);
    }

    public string MaxRunTimePerHourPercentageStr
    {
        get => _maxRunTimePerHourPercentageStr;
        set => Set(() => MaxRunTimePerHourPercentageStr, ref _maxRunTimePerHourPercentageStr, value);
    }

    public string BreakTimeStr
    {
        get => _breakTimeStr;
        set => Set(() => BreakTimeStr, ref _breakTimeStr, value);
    }

    public string BreakTimePercentageStr
    {
        get => _breakTimePercentageStr;
        set => Set(() => BreakTimePercentageStr, ref _breakTimePercentageStr, value);
    }

    public DateTime StartTimeVisible
    {
        get => _startTimeVisible;
        set => Set(() => StartTimeVisible, ref _startTimeVisible, value);
    }

    public DateTime EndTimeVisible
    {
        get => _endTimeVisible;
        set => Set(() => EndTimeVisible, ref _endTimeVisible, value);
    }

    public string AnalyzedRange
    {
        get => _analyzedRange;
        set => Set(() => AnalyzedRange, ref _analyzedRange, value);
    }

    /// <summary>
    /// Mirrors IsValid of the latest result; when false, the display strings keep the values from
    /// the previous valid analysis because UpdateValues returns before assigning them.
    /// </summary>
    public bool AnalyzationValid
    {
        get => _analyzationValid;
        set => Set(() => AnalyzationValid, ref _analyzationValid, value);
    }

    public string ShortesRunTimeStr
    {
        get => _shortesRunTimeStr;
        set => Set(() => ShortesRunTimeStr, ref _shortesRunTimeStr, value);
    }

    /// <summary>
    /// Each CanExecute reads the latest analysis result, so these stay disabled until an analysis
    /// supplies the matching date range.
    /// </summary>
    public RelayCommand MaxStartsPerHourClickedCmd { get; set; }
    public RelayCommand MaxRunTimePerHourClickedCmd { get; set; }
    public RelayCommand ShortesRunTimeClickedCmd { get; set; }

    #endregion

    #region Fields

    private EventLog _eventLog;

    /// <summary>
    /// Used both to send and to receive shared-range messages, so only parts of the viewer using
    /// the same token exchange ranges with this instance.
    /// </summary>
    private readonly object _messageToken;
    private       EventLogAnalysisValues  _eventLogAnalysisValues;
    private readonly EventLogAnalysis           _eventLogAnalyzer;
    /// <summary>
    /// Window of the last finished analysis, compared in UpdateValues to skip re-running on an
    /// unchanged clamped window; it is assigned only after the analyzer returns.
    /// </summary>
    private          DateCouple                 _lastAnalyzedRange;

    /// <summary>
    /// One-shot debounce timer that delays the analysis until range messages stop arriving.
    /// </summary>
    private readonly Timer _updateTimer;

    private bool _isBusy;

    private string _busyMessage;

    private string _uptimeStr;
    private string _startsStr;
    private int? _starts;
    private string _maxStartsPerHourStr;
    private string _runningTimeStr;
    private string _runningTimePercentageStr;
    private string _runOpenTimeStr;
    private string _runCloseTimeStr;
    private string _maxRunTimePerHourPercentageStr;
    private string _breakTimeStr;
    private string _breakTimePercentageStr;

    private DateTime _startTimeVisible;

    private DateTime _endTimeVisible;

    private string _analyzedRange;

    private bool _analyzationValid;
    private string _shortesRunTimeStr;

    #endregion

    #region Constructors

    public MotorAnalysisViewModel(EventLog eventLog, DateTime startTimeVisible, DateTime endTimeVisible, object messageToken)
    {
        _eventLog = eventLog;
        _messageToken = messageToken;
        StartTimeVisible = startTimeVisible;
        EndTimeVisible = endTimeVisible;

        // Built once for this log and reused for every analyzed range.
        _eventLogAnalyzer = new EventLogAnalysis(_eventLog, EventLogAnalysisValueFlags.MotorRun | EventLogAnalysisValueFlags.MotorRun);

        // Sends the busiest-starts hour as the new shared visible range; because this instance is
        // registered for the same message type and token, its handler receives it too and
        // re-analyzes that hour.
        MaxStartsPerHourClickedCmd = new(() =>
            {
                Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new DateRange(_eventLogAnalysisValues.MaxMotorStartsPerHour.DateCouple.StartDate,
                                                                                                  _eventLogAnalysisValues.MaxMotorStartsPerHour.DateCouple.EndDate)),
                                       _messageToken);
            },
            MaxMotorStartsPerHourRangeCanExecute);

        MaxRunTimePerHourClickedCmd = new(
            () =>
            {
                Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new DateRange(_eventLogAnalysisValues.MaxMotorRunningTimePerHour.DateCouple.StartDate,
                                                                                                  _eventLogAnalysisValues.MaxMotorRunningTimePerHour.DateCouple.EndDate)),
                                       _messageToken);
            },
            MaxMotorRunTimePerHourPercentageRangeCanExecute);

        ShortesRunTimeClickedCmd = new(
            () =>
            {
                // ShortestRunningTime.Value holds the start, end and duration of the shortest run;
                // ShortestRunTimeCanExecute requires it to be non-null.
                Messenger.Default.Send(new EventLogViewerMessageSharedXVisibleRange(new DateRange(_eventLogAnalysisValues.ShortestRunningTime.Value.StartDate,
                                                                                                  _eventLogAnalysisValues.ShortestRunningTime.Value.EndDate)),
                                       _messageToken);
            },
            ShortestRunTimeCanExecute);

        // AutoReset false makes the timer fire once per Start, which lets the range handler
        // restart the countdown on every new range.
        _updateTimer = new Timer(300)
                       {
                           AutoReset = false
                       };
        _updateTimer.Elapsed += UpdateTimerElapsed;

        // Starts the first analysis for the initial window without awaiting it; results arrive
        // through the bound properties.
        _ = UpdateValues();

        Messenger.Default.Register<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, EventLogViewerMessageSharedXVisibleRange);
    }

    #endregion

    #region Methods

    /// <summary>
    /// Detaches the timer handler before disposing the timer, and unregisters with the same type,
    /// token and action used to register, so no further ticks or range messages reach this
    /// instance.
    /// </summary>
    public void Dispose()
    {
        _eventLog = null;

        _updateTimer.Elapsed -= UpdateTimerElapsed;
        _updateTimer.Dispose();

        Messenger.Default.Unregister<EventLogViewerMessageSharedXVisibleRange>(this, _messageToken, EventLogViewerMessageSharedXVisibleRange);
    }

    private void UpdateTimerElapsed(object sender, ElapsedEventArgs e)
    {
        // The handler is detached while the dispatcher call runs, so an elapse in that window does
        // not start a second run of this method.
        _updateTimer.Elapsed -= UpdateTimerElapsed;

        // UpdateValues sets bound properties, so it runs on the UI thread; the returned Task is
        // discarded, so the timer thread waits only until UpdateValues reaches its first await.
        _ = Application.Current.Dispatcher.Invoke(UpdateValues);

        _updateTimer.Elapsed += UpdateTimerElapsed;
    }

    private void EventLogViewerMessageSharedXVisibleRange(EventLogViewerMessageSharedXVisibleRange obj)
    {
        // Ranges that are not a DateRange are ignored.
        if (obj.Range is not DateRange range)
        {
            return;
        }

        StartTimeVisible = range.Min;
        EndTimeVisible = range.Max;

        // Raised at once so the busy layer shows during the 300 ms wait as well; UpdateValues
        // clears it.
        IsBusy = true;

        // Stop then Start restarts the countdown: messages at 0, 100 and 250 ms lead to a single
        // analysis near 550 ms.
        _updateTimer.Stop();
        _updateTimer.Start();
    }

    private bool MaxMotorRunTimePerHourPercentageRangeCanExecute()
    {
        // False until an analysis has produced a busiest-hour range for the run-time command.
        if (_eventLogAnalysisValues?.MaxMotorRunningTimePerHour?.DateCouple == null)
        {
            return false;
        }

        return _eventLogAnalysisValues.MaxMotorRunningTimePerHour.DateCouple != null;
    }

    private bool MaxMotorStartsPerHourRangeCanExecute()
    {
        if (_eventLogAnalysisValues?.MaxMotorStartsPerHour?.DateCouple == null)
        {
            return false;
        }

        return _eventLogAnalysisValues.MaxMotorStartsPerHour.DateCouple != null;
    }

    /// <summary>
    /// Requires both the wrapper and its Value to exist, since the command reads StartDate and
    /// EndDate from Value.
    /// </summary>
    private bool ShortestRunTimeCanExecute()
    {
        if (_eventLogAnalysisValues?.ShortestRunningTime == null)
        {
            return false;
        }

        return _eventLogAnalysisValues.ShortestRunningTime.Value != null;
    }

    private async Task UpdateValues()
    {
        try
        {
            // Clamps the visible window to the ring buffer's span: a buffer of 08:00–18:00 with a
            // visible window of 06:00–12:00 gives 08:00–12:00.
            var startTimeVisible = _eventLog.RingBufferStartEndCouple.StartDate;
            var endTimeVisible = _eventLog.RingBufferStartEndCouple.EndDate;

            if (StartTimeVisible > _eventLog.RingBufferStartEndCouple.StartDate)
            {
                startTimeVisible = StartTimeVisible;
            }

            if (EndTimeVisible < _eventLog.RingBufferStartEndCouple.EndDate)
            {
                endTimeVisible = EndTimeVisible;
            }

            var range = DateCouple.Create(startTimeVisible, endTimeVisible);

            // On a match this returns early; the finally still clears the IsBusy flag set by the
            // message handler.
            if (range == _lastAnalyzedRange)
            {
                return;
            }

            IsBusy = true;

            _eventLogAnalysisValues = await _eventLogAnalyzer.AnalyzeRangeAsync(range, true);
            // Recorded only after the analyzer completes, so if it throws, the next message
            // retries the same range.
            _lastAnalyzedRange = range;

            AnalyzationValid = _eventLogAnalysisValues.IsValid;

            if (!_eventLogAnalysisValues.IsValid)
            {
                return;
            }

            // Length of the span the analyzer reports it covered, taken from its own start and end
            // rather than the requested window, formatted with ToStringDHMS.
            AnalyzedRange = (_eventLogAnalysisValues.AnalyseEnd - _eventLogAnalysisValues.AnalyseStart).ToStringDHMS();

            // Each value falls back to "-" when the analysis did not produce it.
            UptimeStr = _eventLogAnalysisValues.UptimePercentage?.ToString(true) ?? "-";
            MaxStartsPerHourStr = _eventLogAnalysisValues.MaxMotorStartsPerHour?.Value.ToString() ?? "-";
            // The busiest hour's running time is read as a fraction of one hour: 45 minutes gives
            // TotalHours 0.75, which the "P" format shows as about 75 percent.
            MaxRunTimePerHourPercentageStr = _eventLogAnalysisValues.MaxMotorRunningTimePerHour?.Value.TotalHours.ToString("P") ?? "-";
            ShortesRunTimeStr = _eventLogAnalysisValues.ShortestRunningTime?.Value?.TimeSpan.ToStringDHMS() ?? "-";

            Starts = (int?)_eventLogAnalysisValues.MotorStarts?.Value;
            StartsStr = _eventLogAnalysisValues.MotorStarts?.ToString() ?? "-";

            RunOpenTimeStr = _eventLogAnalysisValues.MotorRunOpenTime?.Value.ToStringDHMS() ?? "-";
            RunCloseTimeStr = _eventLogAnalysisValues.MotorRunCloseTime?.Value.ToStringDHMS() ?? "-";
            RunningTimeStr = _eventLogAnalysisValues.MotorRunTime?.Value.ToStringDHMS() ?? "-";
            RunningTimePercentageStr = _eventLogAnalysisValues.MotorRunTimePercentage?.ToString(true) ?? "-";
            BreakTimeStr = _eventLogAnalysisValues.MotorBreakTime?.Value.ToStringDHMS() ?? "-";
            BreakTimePercentageStr = _eventLogAnalysisValues.MotorBreakTimePercentage?.ToString(true) ?? "-";
        }
        finally
        {
            // Runs after every exit path, including the early returns, and re-evaluates the
            // commands whose CanExecute depends on the new result.
            IsBusy = false;
            MaxRunTimePerHourClickedCmd?.RaiseCanExecuteChanged();
            MaxStartsPerHourClickedCmd?.RaiseCanExecuteChanged();
        }
    }

    #endregion
}
