/*
 * Fault rule SRR_53 counts the logged commands of class 33, code 510 with value 6 in the ordered
 * event list. Up to 100 of them is OK. Above that, ErrorPending is reported only if the last such
 * command also appears in the tenth event subset.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Linq;
    using System.Collections.Generic;

    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_53 Störung "Unkorrektes Notverhalten/Ausfallsicherheit"
    /// </summary>
    public class SRR_53_EmergencyBehaviour : SRR_Base
    {
        /// <summary>The ID</summary>
        public override string ID => "SRR_53";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        /// <summary>Initializes a new instance of the <see cref="SRR_53_EmergencyBehaviour" /> class.</summary>
        /// <param name="statusReportRuleConfigs">The configuration.</param>
        /// <param name="subRules">The sub rules.</param>
        public SRR_53_EmergencyBehaviour(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <inheritdoc />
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
            var eventLogFile = this.SnapshotFile.GetDeviceEventLogFile();
            if (eventLogFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            // Because of the && order, the cast to CommandValueEvent is made only for class 33,
            // code 510 events. The filtered list keeps the order of EventListOrdered, so Last() is
            // its final matching command.
            var emergencyMovings = eventLogFile.EventLog.EventListOrdered.Where(x => x.ClassId == 33 && x.CodeId == 510 && ((CommandValueEvent)x).Value == 6).ToList();
            // Exactly 100 commands still passes; 101 leads to the check below.
            if (emergencyMovings.Count() <= 100)
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            // The last command is compared with the subset's events using ==, so the result
            // depends on how that operator behaves for the event type.
            return new AnalyzationResult(EventsSub10.Any(x => x == emergencyMovings.Last()) ? AnalyzationResultType.ErrorPending : AnalyzationResultType.OK);
        }
    }
}
