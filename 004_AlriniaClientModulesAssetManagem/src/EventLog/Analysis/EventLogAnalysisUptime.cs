/*
 * Measures downtime inside AnalyzableRange from failure group events and reports uptime as a
 * percentage of the range. A downtime opens on a Good-status value 1 and closes on a later value
 * 0, on an Interruption, or at the end of the analysis. A failure still active before the range
 * start is remembered, then counted from the range start once an in-range event or interruption
 * arrives. AnalyzationStart resets all state and must run before the first event.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
  /// <summary>
  /// Sums downtime from failure group events (AlriniaError code 79, NamurFailure code 86) inside
  /// AnalyzableRange.
  /// </summary>
  public class EventLogAnalysisUptime : EventLogAnalysisParts
  {
    #region Fields

    /// <summary>
    /// Sum of all closed downtime periods.
    /// </summary>
    private TimeSpan _downtimeTS;
    /// <summary>
    /// DateTime.MinValue means no downtime is open.
    /// </summary>
    private DateTime _downtimeTempStart = DateTime.MinValue;
    /// <summary>
    /// 1 when the last failure event seen before the range start set the failure, otherwise 0.
    /// </summary>
    private int _lastErrorValue;

    #endregion

    #region << Properties >>

    /// <summary>
    /// Example: a 10-hour range with 2 hours of downtime gives 80.
    /// </summary>
    internal double UptimePercentage => (AnalyzableRange.TimeSpan - _downtimeTS).Ticks / (double)AnalyzableRange.TimeSpan.Ticks * 100.0;

    #endregion

    #region << Private methods >>

    internal override void AnalyzationStart()
    {
      _downtimeTS = TimeSpan.Zero;
      _downtimeTempStart = DateTime.MinValue;
      _lastErrorValue = 0;
    }

    internal override void AnalyzationEnd(List<EventBase> eventsLaterThanAnalyzableRange)
    {
      // Closes any downtime still open at the end of the range.
      Interruption(AnalyzableRange.EndDate);
    }

    /// <summary>
    /// Ends any open or carried-over downtime at the given time; a time before the range start only
    /// drops the carried-over failure.
    /// </summary>
    internal override void Interruption(DateTime time)
    {
      if (time < AnalyzableRange.StartDate)
      {
        _lastErrorValue = 0;
        return;
      }

      if (_lastErrorValue == 1 || _downtimeTempStart != DateTime.MinValue)
      {
        if (_lastErrorValue == 1)
        {
          _downtimeTempStart = AnalyzableRange.StartDate;
        }
        _downtimeTS = _downtimeTS.Add(time - _downtimeTempStart);
        _downtimeTempStart = DateTime.MinValue;
        _lastErrorValue = 0;
      }
    }

    internal override void Analyze(EventBase logEvent)
    {
      // A failure carried over from before the range opens downtime at the range start as soon as
      // the events reach the range.
      if (_lastErrorValue == 1 && logEvent.TimeStamp >= AnalyzableRange.StartDate)
      {
        _downtimeTempStart = AnalyzableRange.StartDate;
        _lastErrorValue = 0;
      }

      if (logEvent.Class == EventClasses.AlriniaError && logEvent.CodeId == 79 || logEvent.Class == EventClasses.NamurFailure && logEvent.CodeId == 86)
      {
        var groupEvent = logEvent as GroupEvent;
        if (groupEvent == null)
        {
          return;
        }

        // Events with a status other than Good are ignored.
        if (groupEvent.Status != EventStatus.Good)
        {
          return;
        }

        if (groupEvent.Value == 1)
        {
          if (groupEvent.TimeStamp < AnalyzableRange.StartDate)
          {
            _lastErrorValue = groupEvent.Value;
            return;
          }

          // A repeated value 1 keeps the first start time.
          if (_downtimeTempStart == DateTime.MinValue)
          {
            _downtimeTempStart = groupEvent.TimeStamp;
          }
        }

        else
        {
          if (groupEvent.Value == 0)
          {
            if (groupEvent.TimeStamp < AnalyzableRange.StartDate)
            {
              _lastErrorValue = groupEvent.Value;
              return;
            }

            // A value 0 with no open downtime changes nothing.
            if (_downtimeTempStart != DateTime.MinValue)
            {
              _downtimeTS = _downtimeTS.Add(groupEvent.TimeStamp - _downtimeTempStart);
              _downtimeTempStart = DateTime.MinValue;
            }
          }
        }
      }
    }
    #endregion
  }
}
