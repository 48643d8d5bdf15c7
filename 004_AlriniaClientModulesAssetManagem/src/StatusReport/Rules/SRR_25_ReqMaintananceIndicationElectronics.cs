/*
 * Flags a pending maintenance indication for electronics counters held in the device
 * configuration. AnalyzeImpl selects the revision: revision 1 compares two signal values with 100,
 * and revision 2 expresses two counters as percentages of one shared capacity parameter. Both
 * revisions stop at the first check that exceeds its limit and report ConfigFileNotAvailable when
 * the snapshot lacks a device configuration.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_25_ReqMaintananceIndicationElectronics : SRR_Base
    {
        public override string ID => "SRR_25";

        public override uint LatestRevision => 2;

        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_25_ReqMaintananceIndicationElectronics(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        { }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                case 2:
                    return AnalyzeImplRev2();
                default:
                    // Revisions other than 1 and 2 throw instead of using a default analysis.
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            SnapshotDetailFileDeviceConfig devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            // 1438 is tested before 1439; a value of exactly 100 passes, while 101 reports
            // ErrorPending.
            if (devCfgFile.GetNumericValue(1438, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (devCfgFile.GetNumericValue(1439, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            SnapshotDetailFileDeviceConfig devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            var lsSupplyRel = devCfgFile.GetNumericValue(nr: 4717);
            var bokSupplyRel = devCfgFile.GetNumericValue(nr: 4718);
            // Both counters are measured against this one capacity, which is read once and reused.
            var supplyRelCapacity = devCfgFile.GetNumericValue(nr: 4728);

            // A missing counter or capacity, or a capacity of 0, skips the check; the positive
            // test keeps the double division from producing infinity.
            if (lsSupplyRel.HasValue && supplyRelCapacity.HasValue && supplyRelCapacity > 0)
            {
                // Example: 4717 = 900 with capacity 600 gives 150 percent and reports the
                // Elektronik message, and the MWG counter is then not examined.
                var supplyRelInPercent = ((double)lsSupplyRel.Value / supplyRelCapacity.Value) * 100;

                if (supplyRelInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "Elektronik greater than 100%");
            }

            // Reached only when the first counter is missing or within capacity, so the MWG
            // message appears only if Elektronik did not already report.
            if (bokSupplyRel.HasValue && supplyRelCapacity.HasValue && supplyRelCapacity > 0)
            {
                var supplyRelInPercent = ((double)bokSupplyRel.Value / supplyRelCapacity.Value) * 100;

                if (supplyRelInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "MWG greater than 100%");
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
