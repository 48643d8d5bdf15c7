/*
 * Flags a sequence in the event log: a run command, then a close signal, then an open signal, then
 * a class 36 code 7 event, all inside a two-minute window. Before scanning, the rule needs the
 * event log file, the config file and a PRM 1764 value. It passes at once when that value starts
 * with H. The scan walks EventsSub10 in time order as a small state machine whose two flags are
 * cleared by each run command and by each event outside the window.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Conspicuity power circit SubRule
    /// </summary>
    public class SRR_36_ConspicuityPowerCircuit : SRR_Base
    {

        /// <inheritdoc />
        public override string ID => "SRR_36";

        /// <inheritdoc />
        public override uint LatestRevision => 1;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param>
        public SRR_36_ConspicuityPowerCircuit(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
        : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revision 1 exists; any other number throws.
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
            var eventlogFile = SnapshotFile.GetDeviceEventLogFile();
            if (eventlogFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            var prmConfig1 = configFile.GetStringValue(1764, DataObjectType.PRM);
            if (prmConfig1 is null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            // ToUpper makes the prefix test case-insensitive, so a value starting with a lowercase
            // h also passes.
            if (prmConfig1.ToUpper().StartsWith("H"))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1764 starts with 'H'.");
            }
            // The events are sorted by timestamp because the window and flag logic depend on
            // seeing them in time order.
            var sortedEvents = EventsSub10.OrderBy(x => x.TimeStamp).ToList();

            var prepStartPositionEventTimeWindow = new TimeSpan(0, 2, 0);
            // Starting at DateTime.MinValue puts every event before the first run command outside
            // any window, so those events only clear the flags.
            var prepStartPositionThresholdTime = DateTime.MinValue;

            var closeEventReceived = false;
            var openEventReceived = false;

            foreach (var ev in sortedEvents)
            {
                // Class 33 code 117 or 119 opens a new window ending two minutes after its
                // timestamp and clears both flags. The whole sequence must therefore follow the
                // latest such event.
                if ((ev.ClassId == 33 && ev.CodeId == 117) ||
                    (ev.ClassId == 33 && ev.CodeId == 119))
                {
                    prepStartPositionThresholdTime = ev.TimeStamp + prepStartPositionEventTimeWindow;
                    closeEventReceived = false;
                    openEventReceived = false;
                    continue;
                }

                // Events later than the window end clear the flags; an event exactly at the end
                // still counts as inside.
                if (ev.TimeStamp > prepStartPositionThresholdTime)
                {
                    closeEventReceived = false;
                    openEventReceived = false;
                    continue;
                }

                // Class 14 code 594 with value 1 sets the first flag only while the second flag is
                // unset. The cast to IValueEvent runs only after the class and code match.
                if ((ev.ClassId == 14 && ev.CodeId == 594 && ((IValueEvent)ev).Value == 1) && !openEventReceived)
                {
                    closeEventReceived = true;
                    continue;
                }

                // Class 14 code 595 with value 1 counts only after the 594 signal has been seen in
                // the same window.
                if ((ev.ClassId == 14 && ev.CodeId == 595 && ((IValueEvent)ev).Value == 1) && closeEventReceived)
                {
                    openEventReceived = true;
                    continue;
                }

                // Example: a command at 10:00:00 ends its window at 10:02:00. 594 at 10:00:30, 595
                // at 10:01:00 and 36/7 at 10:01:30 return ErrorPending. A 36/7 at 10:02:10 would
                // instead clear the flags.
                if ((ev.ClassId == 36 && ev.CodeId == 7) && closeEventReceived && openEventReceived)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            // Reached when no window held the full sequence, which includes an empty EventsSub10.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
