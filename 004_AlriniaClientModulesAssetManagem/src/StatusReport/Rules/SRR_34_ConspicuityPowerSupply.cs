/*
 * Reports a yellow pending error for customer and service when more than one event of one kind is
 * followed within two minutes by an event of a second kind. The code names these undervoltage and
 * power-on events. Both lists come from EventsSub10, and only active events of the first kind are
 * taken.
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
    public class SRR_34_ConspicuityPowerSupply : SRR_Base
    {
        #region overrides
        public override string ID => "SRR_34";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
        #endregion

        #region constructors
        public SRR_34_ConspicuityPowerSupply(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
        #endregion

        #region public methods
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
            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            var events = EventsSub10;
            var undervoltageEvents = events.GetActiveBoolEvents(14, 482);
            var powerOnEvents = events.GetEvents(36, 7);
            TimeSpan twoMin = new TimeSpan(0, 2, 0);

            AnalyzationResultType result = AnalyzationResultType.OK;

            // A power-on event counts only if it is strictly later than the undervoltage event and
            // at most two minutes after it: 90 s later matches, while 121 s later or the same
            // timestamp does not. Each undervoltage event counts once however many power-on events
            // match, and two matching undervoltage events are needed.
            if (undervoltageEvents.Where(x => powerOnEvents.Any(y => y.TimeStamp > x.TimeStamp && y.TimeStamp - x.TimeStamp <= twoMin)).Count() > 1)
                result = AnalyzationResultType.ErrorPending;

            return new AnalyzationResult(result);
        }
        #endregion
    }
}
