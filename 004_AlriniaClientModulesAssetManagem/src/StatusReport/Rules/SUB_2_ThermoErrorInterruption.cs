/*
 * Decides whether a thermo error is pending for the actuator from the device configuration file
 * and, in revision 1, also from the event log. Both revisions read four numeric configuration
 * values. They report ErrorPending when the first is 1 and any of the other three is 1. Revision 1
 * then replays six-second windows of the log around the thermo events, looking for coincidences
 * with MWG interruptions, torque errors or warn signal loss. Its results carry no message.
 * SetEvents supplies the event inputs and UpdateFile clears them, so revision 1 needs SetEvents
 * after each UpdateFile.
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
    /// SUB_2 status report sub rule
    /// </summary>
    public class SUB_2_ThermoErrorInterruption : SUB_Base
    {
        /// <summary>
        /// The windows are filtered out of this list, so its order sets the replay order in
        /// AnalyzeImplRev1; revision 2 does not read it.
        /// </summary>
        private IList<EventBase> _relevantEventsOrdered;
        private IEnumerable<EventBase> _thermoEvents;

        public override string ID => "SUB_2";

        public override uint LatestRevision => 2;

        public SUB_2_ThermoErrorInterruption(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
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
        /// Drops the previous file's events before the base class takes the new file.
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
                case 2:
                    result = AnalyzeImplRev2();
                    break;
                default:
                    // Only revisions 1 and 2 are handled, up to LatestRevision.
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }

            return result;
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // check current config
            var config = SnapshotFile.GetDeviceConfigFile();
            // Without a configuration file the check is skipped and the event log alone decides.
            if (config != null)
            {
                var errorDev = config.GetNumericValue(0x10E);
                var errorIETo = config.GetNumericValue(0x253);
                var errorIETc = config.GetNumericValue(0x2c3);
                var errorIE3 = config.GetNumericValue(0x2c4);

                // Example: first value 1 and the third 1 gives ErrorPending, whatever the log
                // holds; first value 0 passes on to the events.
                if (errorDev == 1 && (errorIETo == 1 || errorIE3 == 1 || errorIETc == 1))
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, "Thermo error in configuration file active!");
            }

            // This one span is both the half-width of each window and the limit for every
            // coincidence check below.
            var timeSpan = new TimeSpan(0, 0, 6);

            IList<EventBase> relevantEvents = null;
            // Each pass adds the window around one thermo event to relevantEvents, kept in log
            // order. The window bounds are exclusive, six seconds either side.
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
            // give OK.
            if (relevantEvents == null || !relevantEvents.Any())
                return new AnalyzationResult(AnalyzationResultType.OK);

            bool movementMwgIe = false;
            bool movementMwgEndLagenIe = false;
            bool movementTorqueCloseF = false;
            bool movementTorqueOpenF = false;
            bool warnSignalLoss = false;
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
                    warnSignalLoss = valueEvt.Value == 1;
                }

                // While thermoErrorTimestamp is null the difference is null and the comparison is
                // false, so no timed check fires before a thermo error is stamped. Example: thermo
                // error at 10:00:00 and both MWG flags set at 10:00:04 gives 4 s, so ErrorPending.
                if (movementMwgIe && movementMwgEndLagenIe && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }

                // While both flags stay set, each later value event moves this stamp forward.
                if (movementMwgIe && movementMwgEndLagenIe)
                {
                    movementMwgIeEndLagenIeTimestamp = evt.TimeStamp;
                }

                if (movementTorqueOpenF && movementTorqueCloseF && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }

                if (movementTorqueCloseF && movementTorqueOpenF)
                {
                    movementTorqueCloseOpenTimestamp = evt.TimeStamp;
                }

                // Example: thermo error stamped at 10:00:00 and warn signal loss at 10:00:05 gives
                // 5 s, under the limit, so ErrorPending.
                if (warnSignalLoss && evt.TimeStamp - thermoErrorTimestamp < timeSpan)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }

                if (warnSignalLoss)
                {
                    warnSignalLossTimestamp = evt.TimeStamp;
                }

                // Covers the reverse order, where the other events came first. Example: torque
                // pair stamped at 10:00:00 and a thermo error at 10:00:07 gives 7 s, which does
                // not fire.
                if (thermoErrorActive &&
                    (
                        (evt.TimeStamp - movementMwgIeEndLagenIeTimestamp < timeSpan) ||
                        (evt.TimeStamp - movementTorqueCloseOpenTimestamp < timeSpan) ||
                        (evt.TimeStamp - warnSignalLossTimestamp < timeSpan)
                    ))
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }

                // The stamp is set after the checks, so a thermo event is compared only with times
                // recorded before it.
                if (thermoErrorActive)
                {
                    thermoErrorTimestamp = evt.TimeStamp;
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #region Rev 2

        /// <summary>
        /// Repeats revision 1's configuration check and never reads the event fields, so SetEvents
        /// is not needed for this revision.
        /// </summary>
        private AnalyzationResult AnalyzeImplRev2()
        {
            // check current config
            var config = SnapshotFile.GetDeviceConfigFile();
            if (config != null)
            {
                var errorDev = config.GetNumericValue(0x10E);
                var errorIETo = config.GetNumericValue(0x253);
                var errorIETc = config.GetNumericValue(0x2c3);
                var errorIE3 = config.GetNumericValue(0x2c4);

                if (errorDev == 1 && (errorIETo == 1 || errorIE3 == 1 || errorIETc == 1))
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, "Thermo error in configuration file active!");
            }

            // A missing configuration file also ends here with OK.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #endregion
    }
}
