/*
 * Flags thermo errors that lasted long while the motor hardly moved. Both revisions require the
 * event log, order the ring-buffer events by descending Index and return OK when no thermo error
 * 3/270 is active. They then pair thermo error starts seen during movement with the next thermo
 * error end. Pairs lasting at least the configured duration, whose surrounding window shows less
 * than the configured move time, go to a sub rule whose OK is inverted into ErrorPending. Revision
 * 2 differs only in the sub rule type and in passing messages on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary><![CDATA[
    /// SRR_19
    /// Überprüfungsweg: Eventlogdatei / Thermofault/Drehmomentabbruch
    /// Revision  Change
    /// 1         Initial
    /// 2         Revised
    /// ]]></summary>

    public class SRR_19_ConspicuityThermoPowerCircuit : SRR_Base
    {
        #region constants
        /// <summary>
        /// Key of the thermo error threshold, turned into seconds of a TimeSpan in both revisions.
        /// </summary>
        private const string ThermoErrorDurationTag = @"ThermoErrorDuration"; // [sec]
        /// <summary>
        /// Key of the movement threshold, turned into minutes of a TimeSpan in both revisions.
        /// </summary>
        private const string MoveDurationTag = @"MoveDuration"; // [min]
        #endregion

        #region properties
        public override string ID { get { return @"SRR_19"; } }

        /// <summary>
        /// AnalyzeImpl handles revisions 1 and 2; raising this value needs a new case there, or it
        /// throws.
        /// </summary>
        public override uint LatestRevision { get { return 2; } }

        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; } }

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Yellow; } }

        public override ProductType[] ValidProducts { get; } = new ProductType[] // valid for all actuators
        {
            ProductType.All
        };
        #endregion

        #region ctor
        #region ConspicuityThermoPowerCircuit
        public SRR_19_ConspicuityThermoPowerCircuit(StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
            
        }
        #endregion
        #endregion

        #region base class implementation
        /// <summary>
        /// Registers both thresholds; their values are cast to int before they become TimeSpans, so
        /// fractions are dropped.
        /// </summary>
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
                new ComparisonVariable(
                                        ThermoErrorDurationTag,
                                        @"Dauer Thermofehler",
                                        @"s",
                                        45,
                                        0,
                                        int.MaxValue,
                                        1
                                        ),
                new ComparisonVariable(
                                        MoveDurationTag,
                                        @"Dauer Fahrt",
                                        @"m",
                                        5,
                                        0,
                                        int.MaxValue,
                                        1
                                        )
            };
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                case 2:
                    return AnalyzeImplRev2();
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

            // The pairing loop below depends on this order: a remembered thermo start is closed by
            // the next matching end in this sequence, and the move flag reflects the last move
            // event passed.
            var eventList = EventsSub1OnlyRingbuffer.OrderByDescending(x => x.Index).ToList(); // Ordered from newest (index 0) to oldest

            // active thermo error
            var activeThermoErrors = eventList.GetActiveBoolEvents(3, 270);
            // Past long thermo errors are examined only while one is currently active.
            if (!activeThermoErrors.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            //compile relevant past events
            EventBase lastThermoEvent = null;
            var thermoErrorDuration = new TimeSpan(0, 0, (int)GetVariable(ThermoErrorDurationTag));
            var moveDuration = new TimeSpan(0, (int)GetVariable(MoveDurationTag), 0);
            var isMovingClose = false;
            var oneHour = new TimeSpan(1, 0, 0);
            var relevantEventList = new List<EventBase>(); // new set of thermoerrors not followed by movement for Close / Open

            foreach (var evt in eventList) // Method A: Ordered from newest (index 0) to oldest (the ugly part)
            {
                // Close and open events feed the same flag, so it is true whenever the last move
                // event passed had value 1, in either direction.
                if (IsMotorMoveCloseEvt(evt) || IsMotorMoveOpenEvt(evt))
                {
                    isMovingClose = ((IValueEvent)evt).Value == 1;
                    continue;
                }

                // A thermo start outside movement is ignored and leaves any remembered start in
                // place, while a second start during movement replaces the first.
                if (IsThermoErrorEvt(evt) && ((IValueEvent)evt).Value == 1 && isMovingClose)
                {
                    lastThermoEvent = evt;
                    continue;
                }

                // Every end that has a remembered start clears it below, whether or not the pair
                // qualified.
                if (IsThermoErrorEvt(evt) && ((IValueEvent)evt).Value == 0 && lastThermoEvent != null)
                {
                    // Example with the threshold 45: an end stamped 60 seconds after the start
                    // qualifies, and one stamped 30 seconds after does not.
                    if ((evt.TimeStamp - lastThermoEvent.TimeStamp) >= thermoErrorDuration) // Extended thermo error found
                    {
                        var minTimeStamp = lastThermoEvent.TimeStamp - oneHour;
                        // get all events that were registered during 1hr before the normal-ended thermoevent 
                        var relevantEvents = eventList.Where(x => x.TimeStamp > minTimeStamp && x.TimeStamp < evt.TimeStamp).ToList();
                        var actualDuration = GetMoveDuration(relevantEvents);

                        // Example with the threshold 5 minutes: three minutes of movement in the
                        // window adds the start, and five or more minutes do not.
                        if (actualDuration < moveDuration)
                            relevantEventList.Add(lastThermoEvent); // Possible violation found
                    }

                    lastThermoEvent = null;
                }
            }

            // An active thermo error with no qualifying pair still gives OK.
            if (!relevantEventList.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, @"No thermo events");
            }

            // The sub rule receives the full ordered list and the collected starts. Its OK result
            // means ErrorPending here, and any other result type, including its own failure
            // states, ends as OK.
            var subRule11 = GetSubRule<SUB_2_ThermoErrorInterruption>();
            subRule11.SetEvents(eventList, relevantEventList);
            var resultSubRule11 = subRule11.Analyze();
            return new AnalyzationResult(resultSubRule11.ResultType == AnalyzationResultType.OK ? AnalyzationResultType.ErrorPending : AnalyzationResultType.OK);
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            // Same ordering and scan as revision 1; only the messages and the sub rule differ.
            var eventList = EventsSub1OnlyRingbuffer.OrderByDescending(x => x.Index).ToList(); // Ordered from newest (index 0) to oldest

            // active thermo error
            var activeThermoErrors = eventList.GetActiveBoolEvents(3, 270);
            if (!activeThermoErrors.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, @"No active thermo error (Class ID 3 Code ID 270)");
            }

            //compile relevant past events
            EventBase lastThermoEvent = null;
            var thermoErrorDuration = new TimeSpan(0, 0, (int)GetVariable(ThermoErrorDurationTag));
            var moveDuration = new TimeSpan(0, (int)GetVariable(MoveDurationTag), 0);
            var isMovingClose = false;
            var oneHour = new TimeSpan(1, 0, 0);
            var relevantEventList = new List<EventBase>(); // new set of thermoerrors not followed by movement for Close / Open

            foreach (var evt in eventList) // Method A: Ordered from newest (index 0) to oldest (the ugly part)
            {
                if (IsMotorMoveCloseEvt(evt) || IsMotorMoveOpenEvt(evt))
                {
                    isMovingClose = ((IValueEvent)evt).Value == 1;
                    continue;
                }

                if (IsThermoErrorEvt(evt) && ((IValueEvent)evt).Value == 1 && isMovingClose)
                {
                    lastThermoEvent = evt;
                    continue;
                }

                if (IsThermoErrorEvt(evt) && ((IValueEvent)evt).Value == 0 && lastThermoEvent != null)
                {
                    if ((evt.TimeStamp - lastThermoEvent.TimeStamp) >= thermoErrorDuration) // Extended thermo error found
                    {
                        var minTimeStamp = lastThermoEvent.TimeStamp - oneHour;
                        // get all events that were registered during 1hr before the normal-ended thermoevent 
                        var relevantEvents = eventList.Where(x => x.TimeStamp > minTimeStamp && x.TimeStamp < evt.TimeStamp).ToList();
                        var actualDuration = GetMoveDuration(relevantEvents);

                        if (actualDuration < moveDuration)
                            relevantEventList.Add(lastThermoEvent); // Possible violation found
                    }

                    lastThermoEvent = null;
                }
            }

            if (!relevantEventList.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, @"No thermo events");
            }

            // Unlike revision 1, this uses SUB_11_ThermoErrorInterruptionEventLog and carries its
            // AdditionalInformation into the result.
            var subRule11 = GetSubRule<SUB_11_ThermoErrorInterruptionEventLog>();
            subRule11.SetEvents(eventList, relevantEventList);
            var resultSubRule11 = subRule11.Analyze();
            return new AnalyzationResult(resultSubRule11.ResultType == AnalyzationResultType.OK ? AnalyzationResultType.ErrorPending : AnalyzationResultType.OK, resultSubRule11.AdditionalInformation);
        }

        /// <summary>
        /// Sums movement time by pairing each move event of value 1 with the next move event of
        /// another value, in list order. A second start before a stop replaces the first, and a
        /// start with no later stop adds nothing. Example: a start stamped 10:00 followed by a stop
        /// stamped 10:02, plus another pair from 10:05 to 10:06, gives three minutes.
        /// </summary>
        private TimeSpan GetMoveDuration(List<EventBase> relevantEvents)
        {
            var actualDuration = new TimeSpan();
            DateTime? dateMove = null;
            foreach (var evt in relevantEvents)
            {
                if (IsMotorMoveCloseEvt(evt) || IsMotorMoveOpenEvt(evt))
                {
                    if (((IValueEvent)evt).Value == 1)
                    {
                        dateMove = evt.TimeStamp;
                        continue;
                    }
                    if (dateMove != null)
                    {
                        actualDuration += evt.TimeStamp - dateMove.Value;
                        dateMove = null;
                    }
                }
            }
            return actualDuration;
        }
        #endregion
    }
}
