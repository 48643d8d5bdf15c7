/*
 * Base for rules that flag events occurring during very short motor runs when setpoint samples lie
 * nearby. It takes the active boolean events (3, 1563) from the inherited EventsSub10 and keeps
 * those whose timestamp falls inside a run bundle lasting under one second. For each kept event it
 * looks at position-time chart 2 within one chart step either side of the event. The constructor
 * flag _validSetPoint decides whether a sample with a value or one without a value counts as a
 * match; the first match returns ErrorPending.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public abstract class SRR_Base_ConspicuousTurnDirectionControl : SRR_Base
    {
        #region Constructors

        /// <summary>
        /// Fixed per instance, validSetPoint decides which setpoint samples count in the window
        /// test.
        /// </summary>
        public SRR_Base_ConspicuousTurnDirectionControl(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, bool validSetPoint)
            : base(statusReportRuleConfigs, subRules)
        {
            _validSetPoint = validSetPoint;
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult res;
            switch (revision)
            {
                case 1:
                    res = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }

            return res;
        }

        #endregion

        #region Fields

        private readonly bool _validSetPoint;

        #endregion

        #region Properties

       


        #endregion

        private AnalyzationResult AnalyzeImplRev1()
        {
            // The event log file is only checked for presence; the events themselves come from
            // EventsSub10.
            var theEventLogFile = SnapshotFile.GetDeviceEventLogFile();
            if (theEventLogFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            var events = EventsSub10.GetActiveBoolEvents(3, 1563).ToList();
            // With no active events the rule returns OK without ever loading a chart.
            if (!events.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            var oneSec = new TimeSpan(0, 0, 1);

            // Chart data is loaded lazily on the first event that lies in a short run, then
            // reused. If no event qualifies, a missing chart never produces ChartFileNotAvailable.
            List<KeyValuePair<DateTime, ushort?>> setpointSeries = null;
            var delta = TimeSpan.Zero;
            foreach (var eventBase in events)
            {
                // Both run bounds are inclusive, and RunnigTime must be strictly below one second,
                // so a run of exactly 1 s does not qualify.
                if (KpiDataSet.EventLogAnalysis.MotorAnalysis.RunBundleList.Any(x =>
                    x.StartTimeStamp <= eventBase.TimeStamp && x.EndTimeStamp >= eventBase.TimeStamp &&
                    x.RunnigTime < oneSec))
                {
                    if (setpointSeries == null)
                    {
                        var setpointChart = SnapshotFile.GetChartFile(ChartFileType.PositionTime, 2);
                        if (setpointChart == null)
                        {
                            return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable);
                        }

                        setpointSeries = ((ChartFilePositionTime)setpointChart.ChartFile).GetValidDateSeries();
                        // The x-axis stepping is cast to whole seconds, which truncates: 2.7
                        // becomes 2 s, and anything below 1 gives a zero-width window that matches
                        // only samples at the exact event time.
                        delta = new TimeSpan(0, 0, (int)setpointChart.ChartFileHeader.SteppingXAxis);
                    }

                    var eventTimeStampPlusDelta = eventBase.TimeStamp + delta;
                    var eventTimeStampMinusDelta = eventBase.TimeStamp - delta;

                    // The window is inclusive: with a delta of 2 s and an event at 10:00:05,
                    // samples from 10:00:03 to 10:00:07 are considered. When _validSetPoint is
                    // true, a sample with a value matches; otherwise only a sample whose value is
                    // null matches.
                    if (setpointSeries.Any(x =>
                        (_validSetPoint ? x.Value.HasValue : !x.Value.HasValue) && x.Key >= eventTimeStampMinusDelta &&
                        x.Key <= eventTimeStampPlusDelta))
                    {
                        return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                    }
                }
            }

            // Reached when no event in a short run has a matching sample in its window.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
