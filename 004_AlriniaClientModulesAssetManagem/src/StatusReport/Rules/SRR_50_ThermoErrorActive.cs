/*
 * Evaluates rule SRR_50, which is rated red for both customer and service, by checking a device
 * config value and the active events in the snapshot, then handing the final decision to
 * SUB_2_ThermoErrorInterruption. AnalyzeImpl selects the logic for the requested revision.
 * Revision 1 checks, in order, the config file, the counter value, the event log and the active
 * events. It returns early with a status naming the first missing input, or OK when there is
 * nothing to examine.
 */
using System.Collections.Generic;
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Linq;

    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Characteristics.Enums;
    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
    using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
    using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

    /// <summary>
    /// SRR_50 Störung "Übertemperaturmeldekurzschluss"
    /// </summary>
    public class SRR_50_ThermoErrorActive : SRR_Base
    {
        public SRR_50_ThermoErrorActive(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <summary>The ID</summary>
        public override string ID => "SRR_50";

        /// <summary>The latest revision</summary>
        public override uint LatestRevision => 1;

        /// <summary>Customer color</summary>
        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        /// <summary>Service color</summary>
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        /// <summary>Valid products</summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revision 1 exists; any other revision, including 0, throws
            // ArgumentOutOfRangeException.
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
            var deviceConfig = this.SnapshotFile.GetDeviceConfigFile();
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Value 270 of type PZD is read from the device config; a null here means the snapshot
            // lacks it, so the rule reports MissingValues rather than guessing.
            var deviceOpenCounter = deviceConfig.GetNumericValue(270, DataObjectType.PZD);
            if (deviceOpenCounter == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            // A value of exactly zero ends the check as OK before the event log is consulted, so a
            // snapshot without an event log still passes in this case.
            if (deviceOpenCounter == 0)
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            if (this.SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            var events = this.EventsSub1;
            // ToList fixes the matching events once, so the emptiness test and the sub-rule see
            // the same set.
            var thermoErrorActive = events.GetActiveBoolEvents(3, 270).ToList();
            if (!thermoErrorActive.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }
            else
            {
                var sub = this.GetSubRule<SUB_2_ThermoErrorInterruption>();
                sub.SetEvents(events, thermoErrorActive);
                var subResult = sub.Analyze(null);

                // The sub-rule's verdict is reduced to two outcomes: OK stays OK, and every other
                // result type, including one about missing input, becomes ErrorPending.
                return new AnalyzationResult(subResult.ResultType == AnalyzationResultType.OK ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending);
            }
        }
    }
}
