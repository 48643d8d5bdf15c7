/*
 * Flags a pending maintenance indication when a counter stored in the device configuration exceeds
 * its allowed amount. AnalyzeImpl picks the revision: revision 1 tests five signal values directly
 * against 100. Revision 2 turns pairs of counter and capacity parameters into percentages, and
 * maps an interval enum to a limit in seconds through CalculateMaintenanceIntervalLimitInSec. Both
 * revisions return at the first exceeded check, so only one cause is reported, and both answer
 * ConfigFileNotAvailable when the snapshot has no device configuration.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_24_ReqMaintananceIndication : SRR_Base
    {
        public override string ID => "SRR_24";

        /// <summary>
        /// Highest revision AnalyzeImpl dispatches; it has cases for 1 and 2 and throws for
        /// anything else.
        /// </summary>
        public override uint LatestRevision => 2;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_24_ReqMaintananceIndication(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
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
            SnapshotDetailFileDeviceConfig devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            // Checks run in the order 1435, 1436, 1437, 1440, 1441 and stop at the first value
            // above 100; a value of exactly 100 passes.
            if (devCfgFile.GetNumericValue(1435, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (devCfgFile.GetNumericValue(1436, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (devCfgFile.GetNumericValue(1437, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (devCfgFile.GetNumericValue(1440, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            if (devCfgFile.GetNumericValue(1441, DataObjectType.Signal) > 100)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            SnapshotDetailFileDeviceConfig devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            // This overload returns nullable values, as the HasValue tests show, so any parameter
            // missing from the file simply skips its check.
            var serviceId = devCfgFile.GetNumericValue(nr: 4886);
            var serviceIdCapacity = devCfgFile.GetNumericValue(nr: 4891);

            // The capacity must be positive: dividing a double by 0 gives infinity, which would
            // exceed 100 and report an error for an unset capacity.
            if (serviceId.HasValue && serviceIdCapacity.HasValue && serviceIdCapacity > 0)
            {
                // Casting to double before dividing keeps the fraction; with integer division, 150
                // / 100 would give 1, that is 100 percent, and the overrun would be missed.
                var serviceInPercent = ((double)serviceId.Value / serviceIdCapacity.Value) * 100;

                // Above 100 percent means the counter exceeds its capacity, e.g. 1200 of 1000
                // gives 120; equal values give exactly 100 and pass.
                if (serviceInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "Mechanik greater than 100%");
            }

            // The three pairs below repeat the same pattern, and their message text identifies
            // which pair failed first.
            var qGrease = devCfgFile.GetNumericValue(nr: 4715);
            var qGreaseCapacity = devCfgFile.GetNumericValue(nr: 4725);

            if (qGrease.HasValue && qGreaseCapacity.HasValue && qGreaseCapacity > 0)
            {
                var qGreaseInPercent = ((double)qGrease.Value / qGreaseCapacity.Value) * 100;

                if (qGreaseInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "O-Ringe greater than 100%");
            }

            var fGrease = devCfgFile.GetNumericValue(nr: 4716);
            var fGreaseCapacity = devCfgFile.GetNumericValue(nr: 4726);

            if (fGrease.HasValue && fGreaseCapacity.HasValue && fGreaseCapacity > 0)
            {
                var fGreaseInPercent = ((double)fGrease.Value / fGreaseCapacity.Value) * 100;

                if (fGreaseInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "Fett greater than 100%");
            }

            var sContactor = devCfgFile.GetNumericValue(nr: 4714);
            var sContactorCapacity = devCfgFile.GetNumericValue(nr: 4723);

            if (sContactor.HasValue && sContactorCapacity.HasValue && sContactorCapacity > 0)
            {
                var sContactorInPercent = ((double)sContactor.Value / sContactorCapacity.Value) * 100;

                if (sContactorInPercent > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "Schütze greater than 100%");
            }

            var serviceInterval = devCfgFile.GetNumericValue(nr: 4719);
            var serviceIntervalLimit = devCfgFile.GetNumericValue(nr: 4893);

            // Here the limit is an enum value rather than a capacity, so it is first converted to
            // seconds; an unknown enum yields 0, which the check below treats as no limit.
            if (serviceInterval.HasValue && serviceIntervalLimit.HasValue)
            {
                var serviceIntervalLimitInSec = CalculateMaintenanceIntervalLimitInSec(serviceIntervalLimit.Value);

                // Example: a limit enum of 0 gives 2629746, so an interval value of 3000000 is
                // about 114 percent and reports an error.
                if (serviceIntervalLimitInSec > 0 &&
                    ((double)serviceInterval.Value / serviceIntervalLimitInSec) * 100 > 100)
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        "Intervall greater than 100%");
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        /// <summary>
        /// Maps the interval enum to a fixed number of seconds; entries 1 to 8 are 3, 6, 12, 24,
        /// 36, 48, 60 and 120 times the entry for 0, and any other value returns 0.
        /// </summary>
        private uint CalculateMaintenanceIntervalLimitInSec(uint limitEnumValue)
        {
            switch (limitEnumValue)
            {
                case 0:
                    return 2629746;
                case 1:
                    return 7889238;
                case 2:
                    return 15778476;
                case 3:
                    return 31556952;
                case 4:
                    return 63113904;
                case 5:
                    return 94670856;
                case 6:
                    return 126227808;
                case 7:
                    return 157784760;
                case 8:
                    return 315569520;
            }

            return 0;
        }
    }
}
