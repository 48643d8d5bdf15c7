/*
 * Specialises the shared improvement-datastorage rule with its ID, its colours, the value 180
 * passed to the base constructor and a single production-date window.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_22_ImprovementDatastorageWithBackup : SRR_Base_ImprovementDatastorage
    {
        public override string ID => "SRR_22";

        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_22_ImprovementDatastorageWithBackup(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) 
            : base(statusReportRuleConfigs, subRules, 180)
        { }

        /// <summary>
        /// Both bounds are inclusive and are built by adding day offsets to the first day of a
        /// fixed year; since each bound is midnight, a snapshot taken later in the day on the end
        /// day falls outside the window.
        /// </summary>
        protected override bool CheckProductionDate(DateTime snapshotDate)
        {
            var startDate = new DateTime(2019, 1, 1).AddDays(126);
            var endDate = new DateTime(2019, 1, 1).AddDays(336);

            return snapshotDate >= startDate && snapshotDate <= endDate;
        }
    }
}
