/*
 * Flags a device snapshot when a configuration string starts with 'H' and has A to D as its ninth
 * character, and the event log shows a timed chain of events after an active move event. A string
 * that is missing, or too short for either character check, does not rule the device out.
 * AnalyzeImpl passes revision 1 to AnalyzeImplRev1, which reads the config file first and opens
 * the event log only after the string checks pass. CheckEventSequence then tests each move event
 * against the full event list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_101_NotificationContextDetected : SRR_Base
    {
        public override string ID => "SRR_101";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.None;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        public override ProductType[] ValidProducts { get; } = new ProductType[] { ProductType.Unknown };

        public SRR_101_NotificationContextDetected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }

        /// <summary>
        /// Only revision 1 exists. Any other revision throws ArgumentOutOfRangeException instead of
        /// falling back to another revision.
        /// </summary>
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
            var deviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var notificationContext = deviceConfig.GetStringValue(1764, DataObjectType.Values);
            // A null or empty string skips this check. A string of one to eight characters that
            // starts with 'H' also skips the next check, so both cases go on to the event log.
            // Example: "HXXXXXXXB" passes both checks, while "GXXXXXXXB" returns OK here.
            if (notificationContext != null && notificationContext.Length >= 1 && notificationContext.ToUpper()[0] != 'H')
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1764[0] != 'H'");
            }
            if (notificationContext != null && notificationContext.Length >= 9 && !(notificationContext.ToUpper()[8] == 'A' || notificationContext.ToUpper()[8] == 'B' || notificationContext.ToUpper()[8] == 'C' || notificationContext.ToUpper()[8] == 'D'))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1764[8] != 'A' or 'B' or 'C' or 'D'");
            }

            var eventLog = SnapshotFile.GetDeviceEventLogFile();
            if (eventLog == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            var allEvents = eventLog.EventLog.EventListOrdered.ToList();
            var moveEvents = allEvents.GetActiveBoolEvents(33, 117).ToList();
            // Events from both id pairs go into one list. Any single match fires the rule, so
            // their order in the list does not matter.
            moveEvents.AddRange(allEvents.GetActiveBoolEvents(33, 119));

            if (!moveEvents.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "No active move events found");
            }

            if (moveEvents.Any(x => CheckEventSequence(x, allEvents)))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        /// <summary>
        /// Returns true only for a three-step chain, where each step is the first matching event
        /// strictly later than the step before. The steps are: class 11, code 598, value 6 within 2
        /// s of the move event; then the same id with value 0 within 5 s; then class 3, code 1585,
        /// value 0 within 0.1 s. Example: a move at 10.0 s, value 6 at 11.5 s, value 0 at 15.0 s
        /// and the class 3 event at 15.05 s gives true. Only the first match at each step anchors
        /// the next step, and other candidates are not retried.
        /// </summary>
        private bool CheckEventSequence(EventBase moveEvent, List<EventBase> events)
        {
            var mcmVal6After2secEvent = events.Where(x => x.TimeStamp > moveEvent.TimeStamp).FirstOrDefault(y => y.ClassId == 11 && y.CodeId == 598 && ((IValueEvent)y).Value == 6 && (y.TimeStamp - moveEvent.TimeStamp).TotalSeconds <= 2);
            if (mcmVal6After2secEvent == null)
            {
                return false;
            }
            var mcmVal0After5sec = events.Where(x => x.TimeStamp > mcmVal6After2secEvent.TimeStamp).FirstOrDefault(y => y.ClassId == 11 && y.CodeId == 598 && ((IValueEvent)y).Value == 0 && (y.TimeStamp - mcmVal6After2secEvent.TimeStamp).TotalSeconds <= 5);
            if (mcmVal0After5sec == null)
            {
                return false;
            }
            return events.Where(x => x.TimeStamp > mcmVal0After5sec.TimeStamp).FirstOrDefault(y => y.ClassId == 3 && y.CodeId == 1585 && ((IValueEvent)y).Value == 0 && (y.TimeStamp - mcmVal0After5sec.TimeStamp).TotalSeconds <= 0.1) != null;
        }
    }
}
