/*
 * Flags a torque error that stopped a run and was not followed by any sign of recovery.
 * AnalyzeImplRev1 checks the close direction first, then the open direction, and returns the first
 * ErrorPending it gets; otherwise it returns OK with both results in the free text. For each
 * direction, CheckTorqueSwitchOffScenario scans the shared event list EventsSub1 and chooses the
 * last torque error that has a stop run-command event within three positions of it. It then clears
 * the direction if later events show an active end position, an end position being set, or a
 * torque value change. Failing those, a run since the error that lasts nearly the configured
 * maximum running time also clears it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Analysis.Models;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Enums;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events.System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Conspicuity SubRule Torque Error Interruption
    /// </summary>
    public class SRR_39_TorqueErrorInterruption : SRR_Base
    {
        #region Public Properties

        /// <inheritdoc />
        public override string ID => "SRR_39";

        /// <inheritdoc />
        public override uint LatestRevision => 1;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param> 
        public SRR_39_TorqueErrorInterruption(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Operations

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var resultClose = CheckTorqueSwitchOffScenario(MoveDirection.Close);
            if (resultClose.ResultType == AnalyzationResultType.ErrorPending)
            {
                return resultClose;
            }

            var resultOpen = CheckTorqueSwitchOffScenario(MoveDirection.Open);
            if (resultOpen.ResultType == AnalyzationResultType.ErrorPending)
            {
                return resultOpen;
            }

            // Reached only when neither direction is pending, so both OK results are kept for the
            // report text.
            var freeText = $"Close: {resultClose} ; Open {resultOpen}";
            return new AnalyzationResult(AnalyzationResultType.OK, freeText);
        }

        private AnalyzationResult CheckTorqueSwitchOffScenario(MoveDirection moveDirection)
        {
            // Each direction has its own codes: Close uses torque error 269, run command 119, end
            // position 259 and torque change 2041, while Open uses 268, 117, 258 and 2036.
            var torqueErrorId = moveDirection == MoveDirection.Close ? 269 : 268;
            var runCommandId = moveDirection == MoveDirection.Close ? 119 : 117;
            var endPositionActiveId = moveDirection == MoveDirection.Close ? 259 : 258;
            var torqueValueChangedId = moveDirection == MoveDirection.Close ? 2041 : 2036;

            // The list is materialised so it can be indexed from the end in the loop below.
            var torqueErrorEvents = EventsSub1.GetActiveBoolEvents(3, torqueErrorId)
                                              .ToList();

            if (!torqueErrorEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"No torque errors");
            }

            EventBase relevantError = null;

            // Returns null for an index outside EventsSub1, so the neighbour scan can probe past
            // either end of the log. Otherwise it returns true only for a class 33 run command of
            // this direction whose value is 0; the cast throws if such an event is not an
            // IValueEvent.
            Func<int, bool?> isPreviousOrNextEventStopRunCommand = idx =>
            {
                if (idx < 0 || idx >= EventsSub1.Count)
                {
                    return null;
                }
                var ev = EventsSub1[idx];
                return ev.ClassId == 33 && ev.CodeId == runCommandId && ((IValueEvent)ev).Value == 0;
            };

            // Walking backwards picks the last qualifying error in the list's order.
            for (var y = torqueErrorEvents.Count - 1; y >= 0; y--)
            {
                var ev = torqueErrorEvents[y];
                var idx = EventsSub1.IndexOf(ev);
                // Neighbours are probed in pairs at distance 1, 2 and 3; for an error at index 10
                // the order is 11 and 9, then 12 and 8, then 13 and 7.
                for (int i = 1, len = 3; i <= len; i++)
                {
                    var idx_next = idx + i;
                    var idx_prev = idx - i;
                    // Comparing with == true treats the null from an out-of-range index as no
                    // match.
                    if (isPreviousOrNextEventStopRunCommand(idx_next) == true
                        || isPreviousOrNextEventStopRunCommand(idx_prev) == true)
                    {
                        relevantError = ev;
                        break;
                    }
                }
                // The inner break leaves only the neighbour loop, so this check ends the outer
                // loop once an error is chosen.
                if (relevantError != null)
                {
                    break;
                }
            }

            if (relevantError is null)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "No relevant torque errors");
            }

            // Only strictly later timestamps count, so events logged at the same instant as the
            // error cannot clear it.
            var relevantEventsAfterFirstRelevantError = EventsSub1.Where(x => x.TimeStamp > relevantError.TimeStamp)
                                                                 .ToList();


            var endpositionActiveEvents = relevantEventsAfterFirstRelevantError.GetActiveBoolEvents(1, endPositionActiveId);
            if (endpositionActiveEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"End position event Class 1 Code {endPositionActiveId}");
            }

            // Class 36 code 10 events are cast to SetEndPositionEvent and kept only when they
            // match this direction.
            var endPositionSettingsEvents = relevantEventsAfterFirstRelevantError.GetEvents(36, 10)
                                                                                 .Where(x => ((SetEndPositionEvent)x).MoveDirection == moveDirection)
                                                                                 .ToList();

            if (endPositionSettingsEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"End postion set Class 33 Code 10 {moveDirection}");
            }

            var torqueValueChangedEvents = relevantEventsAfterFirstRelevantError.GetEvents(34, torqueValueChangedId);
            if (torqueValueChangedEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"Torque value changed {torqueValueChangedId}");
            }

            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // A missing parameter stays null through the division and becomes 0 below; each
            // present value is divided by 10 before being used as seconds.
            var closeTorqueMax = configFile.GetNumericValue(4896, DataObjectType.PRM) / 10u;
            var openTorqueMax = configFile.GetNumericValue(4897, DataObjectType.PRM) / 10u;
            // The larger limit wins: raw values 600 and 450 give 60 and 45, so the maximum is 60
            // seconds.
            var maxRunningTimeSec = new TimeSpan(0, 0, (int)Math.Max(closeTorqueMax ?? 0, openTorqueMax ?? 0));
            // If both limits are missing or zero, the full-stroke check is skipped and the
            // direction stays pending.
            if (maxRunningTimeSec > TimeSpan.Zero)
            {
                // A run counts as a full stroke when it lasts at least four seconds less than the
                // maximum, for example 56 seconds for a 60-second maximum.
                var maxRunningTimeMinusfourSeconds = maxRunningTimeSec - new TimeSpan(0, 0, 4);
                // Run bundles come from the KPI motor analysis rather than EventsSub1, and a run
                // starting exactly at the error's timestamp is included.
                var runBundlesSinceError = KpiDataSet.EventLogAnalysis.MotorAnalysis.RunBundleList
                                                                        .Where(x => x.StartTimeStamp >= relevantError.TimeStamp);
                if (runBundlesSinceError.Any(RunBundle => RunBundle.RunnigTime >= maxRunningTimeMinusfourSeconds))
                {
                    return new AnalyzationResult(AnalyzationResultType.OK, "Full strokes detected");
                }
            }
            // Reached when a relevant torque error has none of the recovery signs checked above.
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }
        #endregion
    }
}
