/*
 * Decides whether a thermo error falls within six seconds of a pair of MWG interruptions, a pair
 * of torque errors or a warn signal loss, using only the event log. SetEvents supplies the ordered
 * log and the thermo events. UpdateFile clears both, so SetEvents has to follow it before
 * AnalyzeImplRev1 reads them. That method narrows the log to windows around the thermo events and
 * replays them in order. It tracks each flag and when it was last seen, and returns ErrorPending
 * at the first coincidence or OK otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// SUB_11 status report sub rule
    /// When using event log instead of configuration
    /// </summary>
    public class SUB_11_ThermoErrorInterruptionEventLog : SUB_Base
    {
        /// <summary>
        /// The windows are filtered out of this list, so its order sets the replay order in
        /// AnalyzeImplRev1.
        /// </summary>
        private IList<EventBase> _relevantEventsOrdered;
        private IEnumerable<EventBase> _thermoEvents;

        public override string ID => "SUB_11";

        public override uint LatestRevision => 1;

        public SUB_11_ThermoErrorInterruptionEventLog(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {

        }

        /// <summary>
        /// Resets LastAnalyzationResult together with the new inputs.
        /// </summary>
        public void SetEvents(IList<EventBase> relevantEventsOrdered, IEnumerable<EventBase> thermoEvents)
        {
            _relevantEventsOrdered = relevantEventsOrdered;
            _thermoEvents = thermoEvents;

            LastAnalyzationResult = null;
        }

        /// <summary>
        /// Drops the previous file's events before the base class takes the new file, so SetEvents
        /// must be called again for it.
        /// </summary>
        public override void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            _relevantEventsOrdered = null;
            _thermoEvents = null;

            base.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult result;

            switch (revision)
            {
                case 1:
                    result = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }

            return result;
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // This one span is both the half-width of each window and the limit for every
            // coincidence check below.
            var timeSpan = new TimeSpan(0, 0, 6);

            IList<EventBase> relevantEvents = null;
            // Each pass adds the window around one thermo event to relevantEvents, keeping event
            // order. For example, with thermo events at 10:00:00 and 10:05:00, events between
            // 09:59:54 and 10:00:06 and between 10:04:54 and 10:05:06 remain.
            foreach (var thermoEvent in _thermoEvents)
            {
                var minTimeStamp = thermoEvent.TimeStamp - timeSpan;
                var maxTimeStamp = thermoEvent.TimeStamp + timeSpan;

                var previousEvents = relevantEvents;
                // The Contains test keeps events chosen by earlier windows, so overlapping windows
                // add each event once, and rebuilding from _relevantEventsOrdered keeps the log
                // order.
                relevantEvents = _relevantEventsOrdered.Where(x => (previousEvents != null && previousEvents.Contains(x)) || (x.TimeStamp > minTimeStamp && x.TimeStamp < maxTimeStamp)).ToList();
            }

            // With no thermo events the list stays null, and with empty windows it is empty; both
            // give OK without a message.
            if (relevantEvents == null || !relevantEvents.Any())
                return new AnalyzationResult(AnalyzationResultType.OK);

            bool movementMwgIe = false;
            bool movementMwgEndLagenIe = false;
            bool movementTorqueCloseF = false;
            bool movementTorqueOpenF = false;
            bool warnSignalLossF = false;
            bool thermoErrorActive = false;
            DateTime? movementMwgIeEndLagenIeTimestamp = null;
            DateTime? movementTorqueCloseOpenTimestamp = null;
            DateTime? warnSignalLossTimestamp = null;
            DateTime? thermoErrorTimestamp = null;

            foreach (var evt in relevantEvents)
            {
                // Events without a value change no flag and stamp no time.
                if (!(evt is IValueEvent valueEvt))
                    continue;

                // Each flag follows the latest value of its event kind: 1 sets it, any other value
                // clears it, and it holds until that kind appears again.
                if (RuleBase.IsThermoErrorEvt(evt))
                {
                    thermoErrorActive = valueEvt.Value == 1;
                }
                else if (evt.ClassId == 14 && evt.CodeId == 595) // BREAK_MWG_IE
                {
                    movementMwgIe = valueEvt.Value == 1;
                }
                else if (evt.ClassId == 14 && evt.CodeId == 708) // BREAK_MWG_ENDLAGEN_IE
                {
                    movementMwgEndLagenIe = valueEvt.Value == 1;
                }
                else if (evt.ClassId == 3 && evt.CodeId == 268) // TORQUE_ERROR_CLOSE_F
                {
                    movementTorqueCloseF = valueEvt.Value == 1;
                }
                else if (evt.ClassId == 3 && evt.CodeId == 269) // TORQUE_ERROR_OPEN_F
                {
                    movementTorqueOpenF = valueEvt.Value == 1;
                }
                else if (evt.ClassId == 15 && evt.CodeId == 623) // WARN_SIGNAL_F
                {
                    warnSignalLossF = valueEvt.Value == 1;
                }

                // While thermoErrorTimestamp is null the difference is null and the comparison is
                // false, so no timed check fires before its other side is seen. Example: thermo
                // error at 10:00:00 and both MWG flags set at 10:00:04 gives 4 s, so ErrorPending.
                if (movementMwgIe && movementMwgEndLagenIe && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"{ID}: IE MWG and IE MWG Endlagen and Thermo error within 6 seconds");
                }

                // While both flags stay set, each later value event moves this stamp forward, so
                // it holds the last event seen with both set.
                if (movementMwgIe && movementMwgEndLagenIe)
                {
                    movementMwgIeEndLagenIeTimestamp = evt.TimeStamp;
                }

                if (movementTorqueOpenF && movementTorqueCloseF && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"{ID}: Torque error close and open and Thermo error within 6 seconds");
                }

                if (movementTorqueCloseF && movementTorqueOpenF)
                {
                    movementTorqueCloseOpenTimestamp = evt.TimeStamp;
                }

                if (warnSignalLossF && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"{ID}: Warn signal loss and Thermo error within 6 seconds");
                }

                if (warnSignalLossF)
                {
                    warnSignalLossTimestamp = evt.TimeStamp;
                }

                // Covers the reverse order, where the other events came first. Example: warn
                // signal loss stamped at 10:00:00 and a thermo error event at 10:00:03 gives 3 s,
                // so ErrorPending.
                if (thermoErrorActive &&
                    (
                        (evt.TimeStamp - movementMwgIeEndLagenIeTimestamp < timeSpan) ||
                        (evt.TimeStamp - movementTorqueCloseOpenTimestamp < timeSpan) ||
                        (evt.TimeStamp - warnSignalLossTimestamp < timeSpan)
                    ))
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"{ID}: Thermo error and MWG or torque error or warn signal loss within 6 seconds");
                }

                // The stamp is set after the checks, so a thermo event is compared only with times
                // recorded before it.
                if (thermoErrorActive)
                {
                    thermoErrorTimestamp = evt.TimeStamp;
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK, $"{ID}: No error pending");
        }
    }
}
