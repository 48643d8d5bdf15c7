/*
 * Turns a stream of event log entries into error KPIs for an analyzable date range. A run calls
 * AnalyzationStart to reset state, then Analyze for each event and Interruption for each logging
 * gap. AnalyzationEnd then closes still-open bundles and computes every public KPI from the shared
 * ErrorBundles list. Plain events become one-off bundles, while group events with Good status open
 * and close timed process-data bundles per class and code id. An interruption closes open bundles
 * at its own time unless a repeated set signal arrives within ten seconds of it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Text;
using MoreLinq;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
  public class EventLogAnalysisEventCounter : EventLogAnalysisParts
  {
    /// <summary>
    /// Largest gap, in seconds, between the recorded interruption and a later group event for that
    /// event to count as continuing through the interruption.
    /// </summary>
    private const int INTERRUPTION_TOLERANCE_IN_SECONDS = 10;
    private const int ROTATION_DIR_INCORRECT_CODE_ID = 1563;

    private const int ALRINIA_ERROR_CLASS_ID = 3;
    private const int INTERNAL_ERROR_CLASS_ID = 14;

    private const int ALRINIA_ERROR_CODE_ID = 79;
    private const int INTERNAL_ERROR_CODE_ID = 90;

    public int RotationDirectionIncorrectCount { get; private set; }

    public KPIDateCoupleValue<EventLogError> MostFrequentError
    {
      // A null backing field, as after AnalyzationStart, yields a new empty KPI on each read, so
      // this getter never returns null.
      get { return _mostFrequentError ?? new KPIDateCoupleValue<EventLogError>(KPIOrigin.EventLog); }
      private set { _mostFrequentError = value; }
    }

    public EventLogError LastOccurredError { get; private set; }

    public KPIDateCoupleValue<TranslatableString> LongestPendingError
    {
      get { return _longestPendingError ?? new KPIDateCoupleValue<TranslatableString>(KPIOrigin.EventLog); }
      private set { _longestPendingError = value; }
    }

    public KPIValue<IDictionary<EventClasses, List<EventLogError>>> ClassIdErrosDict
    {
      get { return _classIdErrosDict ?? new KPIValue<IDictionary<EventClasses, List<EventLogError>>>(KPIOrigin.EventLog); }
      private set { _classIdErrosDict = value; }
    }

    /// <summary>
    /// Holds every bundle collected since the last reset, in arrival order; the LastOrDefault
    /// lookup in Analyze relies on that order to find the newest bundle of a class and code.
    /// </summary>
    private readonly List<ErrorBundle> ErrorBundles = new List<ErrorBundle>();

    private KPIDateCoupleValue<TranslatableString> _longestPendingError;
    /// <summary>
    /// DateTime.MinValue means no interruption is pending; otherwise this is the earliest
    /// interruption not yet resolved by a later event.
    /// </summary>
    private DateTime _lastTimeInterruption = DateTime.MinValue;
    /// <summary>
    /// Class ids reported in ClassIdErrosDict; when empty, that KPI is an empty dictionary.
    /// </summary>
    private readonly IList<EventClasses> _classIdsToCount;
    private KPIValue<IDictionary<EventClasses, List<EventLogError>>> _classIdErrosDict;
    private KPIDateCoupleValue<EventLogError> _mostFrequentError;

    public EventLogAnalysisEventCounter(IList<EventClasses> classIdsToCount = null) => _classIdsToCount = classIdsToCount ?? new List<EventClasses>();

    /// <summary>
    /// Resets every KPI, the bundle list and the interruption so one instance can be reused for
    /// several runs.
    /// </summary>
    internal override void AnalyzationStart()
    {
      RotationDirectionIncorrectCount = 0;
      MostFrequentError = null;
      LastOccurredError = null;
      LongestPendingError = null;
      ClassIdErrosDict = null;
      ErrorBundles.Clear();
      _lastTimeInterruption = DateTime.MinValue;
    }

    internal override void AnalyzationEnd(List<EventBase> eventsLaterThanAnalyzableRange)
    {
      // Bundles still open at the end get an end time: the pending interruption if they started
      // before it and were not tolerated, otherwise the range end. For example, a bundle opened at
      // 10:00 with an interruption at 10:05 and nothing after ends at 10:05.
      ErrorBundles
        .Where(x => x is ProccessDataErrorBundle c && c.EndTimeStamp == DateTime.MinValue)
        .Cast<ProccessDataErrorBundle>()
        .ForEach(x => x.EndTimeStamp = IsValidInterruption() && !x.IsInterruptionToleranced && x.StartTimeStamp < _lastTimeInterruption ?
        _lastTimeInterruption : AnalyzableRange.EndDate);

      MostFrequentError = GetMostFrequentError();
      LastOccurredError = GetLastOccurredError();
      // Unlike the other KPIs, a missing longest pending error is stored as an empty KPI rather
      // than null.
      LongestPendingError = GetLongestPendingError() ?? new KPIDateCoupleValue<TranslatableString>(KPIOrigin.EventLog);
      RotationDirectionIncorrectCount = GetRotationIncorrectCount();
      ClassIdErrosDict = GetClassIdErrorsDict();
    }

    /// <summary>
    /// Only the first interruption is kept until Analyze clears it, so later gaps don't move the
    /// time at which open bundles are closed.
    /// </summary>
    internal override void Interruption(DateTime time)
    {
      if (_lastTimeInterruption == DateTime.MinValue)
      {
        _lastTimeInterruption = time;
      }

      // An interruption before the range start discards every bundle collected so far, plain ones
      // included.
      if (time < AnalyzableRange.StartDate)
      {
        ErrorBundles.Clear();
      }
    }

    internal override void Analyze(EventBase logEvent)
    {
      // Any event that is not a group event is recorded as a one-off bundle with no end time and
      // its code text as description.
      if (!(logEvent is GroupEvent grpEvent))
      {
        ErrorBundles.Add(new ErrorBundle(logEvent.ClassId, logEvent.CodeId, logEvent.TimeStamp) { Description = logEvent.CodeIdText });
        return;
      }

      // Group events whose status is not Good are ignored entirely.
      if (grpEvent.Status != EventStatus.Good)
      {
        return;
      }

      // Newest process-data bundle with the same class and code; it may be null or already closed.
      var lastErrorBundle = ErrorBundles
            .LastOrDefault(x => x is ProccessDataErrorBundle && x.ClassId == grpEvent.ClassId && x.CodeId == grpEvent.CodeId)
            as ProccessDataErrorBundle;

      // Events before the range only set the starting state: the previous bundle for this class
      // and code is dropped and, if the value is 1, a new open bundle is clipped to start at the
      // range start. Tolerance handling is skipped for them.
      if (logEvent.TimeStamp < AnalyzableRange.StartDate)
      {
        if (lastErrorBundle != null)
        {
          ErrorBundles.Remove(lastErrorBundle);
        }

        if (grpEvent.Value == 1)
        { ErrorBundles.Add(new ProccessDataErrorBundle(grpEvent.ClassId, grpEvent.CodeId, AnalyzableRange.StartDate)); }
        return;
      }

      // Example with a pending interruption at 12:00:00: an event at 12:00:15 is 15 seconds later,
      // above the tolerance, so every open, non-tolerated bundle that started before 12:00:00 ends
      // at 12:00:00 and the interruption is cleared.
      if (IsOutOfInterruptionTolerance(grpEvent))
      {
        ErrorBundles
          .Where(x => x is ProccessDataErrorBundle c && c.EndTimeStamp == DateTime.MinValue && !c.IsInterruptionToleranced && x.StartTimeStamp < _lastTimeInterruption)
          .Cast<ProccessDataErrorBundle>()
          .ForEach(x => x.EndTimeStamp = _lastTimeInterruption);
        _lastTimeInterruption = DateTime.MinValue;
      }

      // Value 0 closes a pending bundle at the event time; value 0 with nothing pending falls
      // through and changes nothing.
      if (grpEvent.Value == 0 && IsLastErrorPending(lastErrorBundle))
      {
        lastErrorBundle.EndTimeStamp = grpEvent.TimeStamp;
        return;
      }
      else
      if (grpEvent.Value == 1)
      {
        // Value 1 opens a new bundle unless one for this class and code is still open, in which
        // case control reaches the tolerance check below.
        if (lastErrorBundle == null || lastErrorBundle.EndTimeStamp != DateTime.MinValue)
        {
          ErrorBundles.Add(new ProccessDataErrorBundle(grpEvent.ClassId, grpEvent.CodeId, grpEvent.TimeStamp));
          return;
        }
      }

      // A repeated value 1 within ten seconds of the interruption, for example at 12:00:08 after a
      // gap at 12:00:00, marks the pending bundle as tolerated, so interruption handling leaves it
      // open.
      if (grpEvent.Value == 1 && IsWithinInterruptionTolerance(grpEvent) && IsLastErrorPending(lastErrorBundle))
      {
        lastErrorBundle.IsInterruptionToleranced = true;
      }
    }

    private KPIValue<IDictionary<EventClasses, List<EventLogError>>> GetClassIdErrorsDict()
    {
      var aggregatedErrorDict = new Dictionary<EventClasses, List<EventLogError>>();
      if (!_classIdsToCount.Any())
      { return new KPIValue<IDictionary<EventClasses, List<EventLogError>>>(aggregatedErrorDict, KPIOrigin.EventLog); }

      // Groups both plain and process-data bundles of the selected classes by class and code;
      // FilterError is not applied here.
      var errorGroupByClassIdCodeIdQry = ErrorBundles
        .Where(x => _classIdsToCount.Cast<int>().Contains(x.ClassId))
        .GroupBy(x => new { classId = x.ClassId, codeId = x.CodeId });

      var errorGroupByClassIdCodeId = errorGroupByClassIdCodeIdQry.ToList();

      if (!errorGroupByClassIdCodeId.Any())
      { return new KPIValue<IDictionary<EventClasses, List<EventLogError>>>(aggregatedErrorDict, KPIOrigin.EventLog); }

      foreach (var groupingByClassIdCodeId in errorGroupByClassIdCodeId)
      {
        EventClasses evntCls;
        try
        {
          evntCls = (EventClasses)groupingByClassIdCodeId.Key.classId;
        }
        catch
        {
          evntCls = EventClasses.Undefined;
        }

        if (!aggregatedErrorDict.TryGetValue(evntCls, out var aggregatedList))
        {
          aggregatedList = new List<EventLogError>();
          aggregatedErrorDict.Add(evntCls, aggregatedList);
        }
        // Each class and code pair adds one entry: the start of its newest bundle, the group size
        // as count, and a text built from "PZD_" plus the code id for process data or from the
        // stored description for plain events.
        var lastProcessData = groupingByClassIdCodeId.OrderByDescending(x => x.StartTimeStamp).First();
        aggregatedList.Add(new EventLogError(lastProcessData.StartTimeStamp, (uint)groupingByClassIdCodeId.Count(), lastProcessData is ProccessDataErrorBundle ?
          new TranslatableString(string.Format("PZD_{0}", groupingByClassIdCodeId.Key.codeId), TextType.UserDefinedText) :
          new TranslatableString(lastProcessData.Description, TextType.UserDefinedText)));
      }

      return new KPIValue<IDictionary<EventClasses, List<EventLogError>>>(aggregatedErrorDict, KPIOrigin.EventLog);
    }


    /// <summary>
    /// Returns null when no filtered process-data bundle exists. Taking each group's maximum and
    /// then the overall maximum picks the bundle with the longest end minus start.
    /// </summary>
    private KPIDateCoupleValue<TranslatableString> GetLongestPendingError()
    {
      var errorGroupedByClassIdCodeIdQry =
        ErrorBundles
        .Where(x => x is ProccessDataErrorBundle && FilterError(x.ClassId, x.CodeId))
        .Cast<ProccessDataErrorBundle>()
        .GroupBy(x => new { classId = x.ClassId, codeId = x.CodeId });

      var errorGroupedByClassIdCodeId = errorGroupedByClassIdCodeIdQry.ToList();

      if (!errorGroupedByClassIdCodeId.Any())
      {
        return null;
      }

      var longestPendingErrors = new List<ProccessDataErrorBundle>();
      errorGroupedByClassIdCodeId.ForEach((x) =>
      {
        longestPendingErrors.Add(x.OrderByDescending(y => y.TimeSpan).First());
      });

      var longestPendingError = longestPendingErrors.OrderByDescending(x => x.TimeSpan).First();

      return new KPIDateCoupleValue<TranslatableString>(
        new TranslatableString(string.Format("PZD_{0}", longestPendingError.CodeId), TextType.UserDefinedText),
        longestPendingError.DateCouple, KPIOrigin.EventLog);
    }

    /// <summary>
    /// Considers plain and process-data bundles that pass FilterError; the newest by start time
    /// wins, and its count is how many filtered bundles share its class and code.
    /// </summary>
    private EventLogError GetLastOccurredError()
    {
      if (!ErrorBundles.Any())
      {
        return null;
      }

      var filteredErrors = ErrorBundles.Where(x => FilterError(x.ClassId, x.CodeId)).OrderByDescending(x => x.StartTimeStamp).ToList();

      if (!filteredErrors.Any())
      {
        return null;
      }

      var lastError = filteredErrors.First();
      var errorTranslatableString = new TranslatableString(string.Format("PZD_{0}", lastError.CodeId), TextType.UserDefinedText);

      return new EventLogError(lastError.StartTimeStamp,
        (uint)filteredErrors.Count(x => x.ClassId == lastError.ClassId && x.CodeId == lastError.CodeId),
        errorTranslatableString);
    }

    /// <summary>
    /// Only filtered process-data bundles count. Groups tied at the highest count are each reduced
    /// to their newest bundle, and the newest of those names the result.
    /// </summary>
    private KPIDateCoupleValue<EventLogError> GetMostFrequentError()
    {
      if (!ErrorBundles.Any())
      {
        return null;
      }

      var errorGroupedByClassIdCodeIdQry =
              ErrorBundles.Where(x => x is ProccessDataErrorBundle && FilterError(x.ClassId, x.CodeId))
              .Cast<ProccessDataErrorBundle>()
              .GroupBy(x => new { classId = x.ClassId, codeId = x.CodeId });

      var errorGroupedByClassIdCodeId = errorGroupedByClassIdCodeIdQry.ToList();

      if (!errorGroupedByClassIdCodeId.Any())
      {
        return null;
      }

      var mostFreqCount = errorGroupedByClassIdCodeId.OrderByDescending(x => x.Count()).First().Count();

      var mostFreqErrorBundles = new List<ProccessDataErrorBundle>();
      errorGroupedByClassIdCodeId.Where(x => x.Count() == mostFreqCount)
        .ForEach(x =>
        {
          mostFreqErrorBundles.Add(x.OrderByDescending(y => y.StartTimeStamp).First());
        });

      var latestMostFreqErrorBundle = mostFreqErrorBundles.OrderByDescending(x => x.StartTimeStamp).First();

      // Sorted newest first, so Last is the earliest occurrence and First the newest; the date
      // couple spans from the earliest start to the newest bundle's end. Example: starts at 08:00,
      // 09:00 and 10:00, with the last ending at 10:30, give 08:00 to 10:30.
      var errorOcurances =
        ErrorBundles
        .Where(x => x is ProccessDataErrorBundle && x.ClassId == latestMostFreqErrorBundle.ClassId && x.CodeId == latestMostFreqErrorBundle.CodeId)
        .Cast<ProccessDataErrorBundle>()
        .OrderByDescending(x => x.StartTimeStamp)
        .ToList();

      var late = errorOcurances.Last();
      var first = errorOcurances.First();

      return new KPIDateCoupleValue<EventLogError>(new EventLogError(latestMostFreqErrorBundle.StartTimeStamp, (uint)mostFreqCount,
        new TranslatableString(string.Format("PZD_{0}", latestMostFreqErrorBundle.CodeId), TextType.UserDefinedText)),
        DateCouple.Create(late.StartTimeStamp, first.EndTimeStamp), KPIOrigin.EventLog);
    }

    /// <summary>
    /// Counts bundles of every class and of both kinds whose code id equals
    /// ROTATION_DIR_INCORRECT_CODE_ID.
    /// </summary>
    private int GetRotationIncorrectCount()
    {
      if (ErrorBundles.Any())
      {
        return ErrorBundles.Count(x => x.CodeId == ROTATION_DIR_INCORRECT_CODE_ID);
      }

      return 0;
    }

    private bool IsValidInterruption()
    {
      return _lastTimeInterruption != DateTime.MinValue;
    }

    private bool IsOutOfInterruptionTolerance(EventBase evnt)
    {
      return IsValidInterruption() && evnt.TimeStamp - _lastTimeInterruption > new TimeSpan(0, 0, INTERRUPTION_TOLERANCE_IN_SECONDS);
    }

    private bool IsWithinInterruptionTolerance(EventBase evnt)
    {
      return IsValidInterruption() && evnt.TimeStamp - _lastTimeInterruption <= new TimeSpan(0, 0, INTERRUPTION_TOLERANCE_IN_SECONDS);
    }

    /// <summary>
    /// An end time of DateTime.MinValue marks a process-data bundle as still open.
    /// </summary>
    private bool IsLastErrorPending(ProccessDataErrorBundle currentErrorBundle)
    {
      return currentErrorBundle != null && currentErrorBundle.EndTimeStamp == DateTime.MinValue;
    }

    
    /// <summary>
    /// Passes class ALRINIA_ERROR_CLASS_ID with any code except ALRINIA_ERROR_CODE_ID, and class
    /// INTERNAL_ERROR_CLASS_ID only with INTERNAL_ERROR_CODE_ID. All other pairs are left out of
    /// the last, most frequent and longest pending KPIs.
    /// </summary>
    private bool FilterError(int classId, int codeId)
    {
      if ((classId == ALRINIA_ERROR_CLASS_ID && codeId != ALRINIA_ERROR_CODE_ID) || ((classId == INTERNAL_ERROR_CLASS_ID) && (codeId == INTERNAL_ERROR_CODE_ID)))
      {
        return true;
      }

      return false;
    }

    /// <summary>
    /// One occurrence of a plain event; it has a start time but no end time.
    /// </summary>
    private class ErrorBundle
    {
      public DateTime StartTimeStamp { get; }
      public int ClassId { get; }
      public int CodeId { get; }
      public string Description { get; set; }

      public ErrorBundle(int classId, int codeId, DateTime startTimeStamp)
      {
        ClassId = classId;
        CodeId = codeId;
        StartTimeStamp = startTimeStamp;
      }
    }

    /// <summary>
    /// Timed bundle from a group signal; TimeSpan and DateCouple only make sense once EndTimeStamp
    /// has been set by Analyze or AnalyzationEnd.
    /// </summary>
    private class ProccessDataErrorBundle : ErrorBundle
    {
      public TimeSpan TimeSpan => EndTimeStamp - StartTimeStamp;

      public DateTime EndTimeStamp { get; set; }

      public DateCouple DateCouple => DateCouple.Create(StartTimeStamp, EndTimeStamp);

      /// <summary>
      /// Set when a value 1 arrived within tolerance after an interruption; such bundles are not
      /// closed at the interruption time.
      /// </summary>
      public bool IsInterruptionToleranced { get; set; }

      public ProccessDataErrorBundle(int classId, int codeId, DateTime startTimeStamp) : base(classId, codeId, startTimeStamp)
      { }
    }
  }
}
