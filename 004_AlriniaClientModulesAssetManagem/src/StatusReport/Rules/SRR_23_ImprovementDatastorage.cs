/*
 * Specialises the shared improvement-datastorage rule with its ID, its colours, the value 1754
 * passed to the base constructor and a production-date test made of two separate windows.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_23_ImprovementDatastorage : SRR_Base_ImprovementDatastorage
    {
        public override string ID => "SRR_23";

        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_23_ImprovementDatastorage(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) 
            : base(statusReportRuleConfigs, subRules, 1754)
        { }

        /// <summary>
        /// Because &amp;&amp; binds tighter than ||, the result is true when the date lies in
        /// either inclusive window, and dates in the gap between the first end and the second start
        /// return false. Each bound is midnight, so a time later on an end day falls outside.
        /// </summary>
        protected override bool CheckProductionDate(DateTime snapshotDate)
        {
            var start1Date = new DateTime(2017, 1, 1).AddDays(217);
            var end1Date = new DateTime(2019, 1, 1).AddDays(126);

            var start2Date = new DateTime(2019, 1, 1).AddDays(343);
            var end2Date = new DateTime(2020, 1, 1).AddDays(252);
            
            return snapshotDate >= start1Date && snapshotDate <= end1Date 
                || snapshotDate >= start2Date && snapshotDate <= end2Date;
        }
    }
}
