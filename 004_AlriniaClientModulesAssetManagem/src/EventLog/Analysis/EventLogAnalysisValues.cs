/*
 * Gathers the KPI results of an event log analysis into one object that the analysis parts fill in
 * and the display reads. The constructor creates every KPI with origin EventLog and marks the
 * physical ones invalid explicitly. The get-only KPIs are filled by changing the objects in place,
 * while the settable ones can be swapped out whole. The two operating mode KPIs are derived lazily
 * from the maximum and median motor starts per hour and cached in private fields once they are
 * valid.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis
{
  //     EventLogAnalysisValues klasse soll all anzeigbaren Kennzahlen des eventlogs enthalten: 
  //     auslesungen werden in den analysis teilen vorgenommen.
  //     diese müssen sich jeweils einen die auszegeben Daten teilen.

  public class EventLogAnalysisValues
  {
    /// <summary>
    /// Caches for the derived operating modes; while a cache is invalid it is recomputed on every
    /// read of its property.
    /// </summary>
    private KPIValue<OperatingMode> _maxOpMode;
    private KPIValue<OperatingMode> _medianOpMode;

    /// <summary>
    /// Every KPI starts without a value (not valid) and with origin EventLog; the analysis parts
    /// fill them in.
    /// </summary>
    public EventLogAnalysisValues(bool isValid)
    {
      IsValid = isValid;
      // Only the KPIPhysicalValue instances are set invalid here; the KPIValue and
      // KPIDateCoupleValue instances keep whatever validity their own constructors give them.
      AnalyzablePercentage = new KPIPhysicalValue<double>(KPIOrigin.EventLog) { IsValid = false };
      UptimePercentage = new KPIPhysicalValue<double>(KPIOrigin.EventLog) { IsValid = false };
      MotorStarts = new KPIValue<uint>(KPIOrigin.EventLog);
      MaxMotorStartsPerHour = new KPIDateCoupleValue<int>(KPIOrigin.EventLog);
      MaxMotorRunningTimePerHour = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog);
      MedianMotorStartsPerHour = new KPIDateCoupleValue<int>(KPIOrigin.EventLog);
      MedianMotorRunningTimePerHour = new KPIDateCoupleValue<TimeSpan>(KPIOrigin.EventLog);
      MotorRunTime = new KPIValue<TimeSpan>(KPIOrigin.EventLog);
      MotorRunTimePercentage = new KPIPhysicalValue<double>(KPIOrigin.EventLog) { IsValid = false };
      MotorRunOpenTime = new KPIPhysicalValue<TimeSpan>(KPIOrigin.EventLog) { IsValid = false };
      MotorRunCloseTime = new KPIPhysicalValue<TimeSpan>(KPIOrigin.EventLog) { IsValid = false };
      MotorBreakTime = new KPIPhysicalValue<TimeSpan>(KPIOrigin.EventLog) { IsValid = false };
      MotorBreakTimePercentage = new KPIPhysicalValue<double>(KPIOrigin.EventLog) { IsValid = false };
      RotationDirectionIncorrectCount = new KPIPhysicalValue<int>(KPIOrigin.EventLog) { IsValid = false };
      ShortestRunningTime = new KPIValue<DateCouple>(KPIOrigin.EventLog);
      MostFrequentError = new KPIDateCoupleValue<Models.EventLogError>(KPIOrigin.EventLog);
      LastOccurredError = new KPIValue<Models.EventLogError>(KPIOrigin.EventLog);
      LongestPendingError = new KPIDateCoupleValue<TranslatableString>(KPIOrigin.EventLog);
      ClassIdErrosDict = new KPIValue<IDictionary<EventClasses, List<Models.EventLogError>>>(KPIOrigin.EventLog);
      _maxOpMode = new KPIValue<OperatingMode>(KPIOrigin.EventLog);
      _medianOpMode = new KPIValue<OperatingMode>(KPIOrigin.EventLog);
    }

    #region properties

    /// <summary>
    /// Overall flag passed in by the caller; it is not derived from the validity of the individual
    /// KPIs.
    /// </summary>
    public bool IsValid { get; set; }

    public string InfoText { get; set; }
    /// <summary>
    /// AnalyseStart and AnalyseEnd are not set in the constructor and stay at DateTime.MinValue
    /// until the analysis sets them.
    /// </summary>
    public DateTime AnalyseStart { get; set; }
    public DateTime AnalyseEnd { get; set; }

    /// <summary>
    /// Get-only, so the object reference never changes and the analysis fills in its value and
    /// validity in place.
    /// </summary>
    public KPIPhysicalValue<double> AnalyzablePercentage { get; }

    public KPIPhysicalValue<double> UptimePercentage { get; }

    public KPIValue<uint> MotorStarts { get; }

    /// <summary>
    /// Internal setter lets analysis code in this assembly replace the value; once _maxOpMode has
    /// become valid, a replacement no longer changes MaxDetectedOperatingMode.
    /// </summary>
    public KPIDateCoupleValue<int> MaxMotorStartsPerHour { get; internal set; }

    public KPIDateCoupleValue<TimeSpan> MaxMotorRunningTimePerHour { get; internal set; }

    /// <summary>
    /// On each read while the cache is invalid, it maps MaxMotorStartsPerHour through
    /// KPIValues.GetOperatingMode and stores the result, so reading it before the starts are filled
    /// caches nothing that lasts.
    /// </summary>
    public KPIValue<OperatingMode> MaxDetectedOperatingMode => !_maxOpMode.IsValid ?
        _maxOpMode = KPIValues.GetOperatingMode(MaxMotorStartsPerHour, KPIOrigin.EventLog) :
        _maxOpMode;

    public KPIDateCoupleValue<int> MedianMotorStartsPerHour { get; internal set; }
    public KPIDateCoupleValue<TimeSpan> MedianMotorRunningTimePerHour { get; internal set; }

    /// <summary>
    /// Same lazy scheme as the maximum, computed from MedianMotorStartsPerHour and cached in
    /// _medianOpMode.
    /// </summary>
    public KPIValue<OperatingMode> MedianDetectedOperatingMode => !_medianOpMode.IsValid ?
        _medianOpMode = KPIValues.GetOperatingMode(MedianMotorStartsPerHour, KPIOrigin.EventLog) :
        _medianOpMode;

    public KPIValue<TimeSpan> MotorRunTime { get; }
    public KPIPhysicalValue<double> MotorRunTimePercentage { get; }

    public KPIPhysicalValue<TimeSpan> MotorRunOpenTime { get; }
    public KPIPhysicalValue<TimeSpan> MotorRunCloseTime { get; }

    public KPIPhysicalValue<TimeSpan> MotorBreakTime { get; }
    public KPIPhysicalValue<double> MotorBreakTimePercentage { get; }

    public KPIPhysicalValue<int> RotationDirectionIncorrectCount { get; }

    /// <summary>
    /// Unlike the get-only KPIs above, this and the error KPIs below can be replaced outright by
    /// any caller.
    /// </summary>
    public KPIValue<DateCouple> ShortestRunningTime { get; set; }

    public KPIDateCoupleValue<Models.EventLogError> MostFrequentError { get; set; }

    public KPIValue<Models.EventLogError> LastOccurredError { get; set; }

    public KPIDateCoupleValue<TranslatableString> LongestPendingError { get; set; }

    /// <summary>
    /// Groups the errors found by their event class, keyed by EventClasses.
    /// </summary>
    public KPIValue<IDictionary<EventClasses, List<Models.EventLogError>>> ClassIdErrosDict { get; set; }
    #endregion
  }
}
