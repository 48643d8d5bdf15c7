/*
 * Flags a pending error when an event picked by GetActiveBoolEvents falls inside a motor run
 * bundle that began within five seconds of a run in the other direction, and the thermo errors of
 * the hour before match the subclass's choice. AnalyzeImpl sends revision 1 to AnalyzeImplRev1.
 * That method needs the device event log, reads events from EventsSub1 and run bundles from the
 * KPI motor analysis, and returns ErrorPending on the first match, otherwise OK.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using EventLog;

    public abstract class SRR_Base_ConspicuousTurnDirectionPowerCircuit : SRR_Base
    {
        /// <summary>
        /// When true, a match needs at least one thermo error with value 1 in the hour before the
        /// event; when false, it needs none.
        /// </summary>
        private readonly bool _atLeastOneThermoError;

        public SRR_Base_ConspicuousTurnDirectionPowerCircuit(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, bool atLeastOneThermoError) 
            : base(statusReportRuleConfigs, subRules)
        {
            _atLeastOneThermoError = atLeastOneThermoError;
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return this.AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            List<Renlanix.EventLog.Events.EventBase> eventList = this.EventsSub1;
            List<Renlanix.EventLog.Events.EventBase> inconspicuousEvents = eventList.GetActiveBoolEvents(3, 1563).ToList(); // 0x0D-REMOTE-CW-CCW

            // An empty filter result ends the rule with OK without looking at any run bundle.
            if (!inconspicuousEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            TimeSpan oneSec = new TimeSpan(0, 0, 1);
            TimeSpan fiveSec = new TimeSpan(0, 0, 5);
            TimeSpan oneHour = new TimeSpan(1, 0, 0);

            foreach (Renlanix.EventLog.Events.EventBase eventBase in inconspicuousEvents)
            {
                // Find all running bundle that overlap the current event and has a runningtime that is atleast more than one second
                List<Renlanix.EventLog.Analysis.Models.RunBundle> runBundles = KpiDataSet.EventLogAnalysis.MotorAnalysis.RunBundleList.Where(x =>
                    x.StartTimeStamp <= eventBase.TimeStamp && x.EndTimeStamp >= eventBase.TimeStamp && x.RunnigTime > oneSec).ToList();

                // Both ends of the bundle are inclusive and its running time must be strictly
                // above one second: an event at 10:00:00 matches a bundle from 09:59:58 to
                // 10:00:03 that ran five seconds, but not one that ran exactly one second.
                if (!runBundles.Any())
                {
                    continue;
                }

                foreach (Renlanix.EventLog.Analysis.Models.RunBundle runBundle in runBundles)
                {
                    // Byte 27 - Summary characteristics - 2.Turn around
                    // Find all running bundles with different directions within 5 seconds before
                    if (!KpiDataSet.EventLogAnalysis.MotorAnalysis.RunBundleList.Any(x =>
                        x.EndTimeStamp < runBundle.StartTimeStamp && x.EndTimeStamp >= runBundle.StartTimeStamp - fiveSec && x.MoveDirection != runBundle.MoveDirection))
                    {
                        // The earlier bundle must end strictly before this start and at most five
                        // seconds before it: for a start at 10:00:00, an opposite run ending at
                        // 09:59:55 counts, but one ending at 09:59:54 does not.
                        continue;
                    }

                    // Find all thermo errors within 1 hour
                    int count = eventList.Count(x => x.TimeStamp < eventBase.TimeStamp && x.TimeStamp >= eventBase.TimeStamp - oneHour 
                                                     && RuleBase.IsThermoErrorEvt(x) && ((Renlanix.EventLog.Events.IValueEvent)x).Value == 1);

                    // thermo will appear within 1 hour before event 
                    if (_atLeastOneThermoError && count <= 0 || !_atLeastOneThermoError && count != 0)
                    {
                        // && binds tighter than ||, so this skips when the flag is set and no
                        // thermo error was found, or when the flag is clear and any was found. The
                        // cast to IValueEvent runs only after IsThermoErrorEvt passes, and the
                        // hour window excludes the event's own timestamp.
                        continue;
                    }

                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
