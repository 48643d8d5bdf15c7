/*
 * Declares a maintenance-age rule that is yellow for both customer and service and valid for the
 * Undefined and SAV product types. Its analysis is delegated to AnalyzeImplRev1Base, inherited
 * from SRR_Base_Maintenance. The single comparison variable is registered under
 * MAX_MAINTENANCE_YEARS_TAG and read back by that tag at analysis time, so both places must use
 * the same constant.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using MoreLinq.Extensions;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SRR_27_ReqMaintenanceAge : SRR_Base_Maintenance
	{
		private const string MAX_MAINTENANCE_YEARS_TAG = "MaxMaintenanceYears";

		#region overrides
		public override string ID => "SRR_27";

		public override uint LatestRevision => 1;

		public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

		public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

		public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined, ProductType.SAV };

		protected override List<ComparisonVariable> GetComparisionVariables()
		{
			return new List<ComparisonVariable>
			{
				new ComparisonVariable(MAX_MAINTENANCE_YEARS_TAG, "Limit", "Years", 10, 0, 999, 1)
			};
		}
		#endregion

		#region constructors
		public SRR_27_ReqMaintenanceAge(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
		#endregion

		#region public methods
		/// <summary>
		/// Only revision 1 exists, and any other value throws ArgumentOutOfRangeException.
		/// </summary>
		protected override AnalyzationResult AnalyzeImpl(uint revision)
		{
			switch (revision)
			{
				case 1:
					return AnalyzeImplRev1();
				default:
					throw new System.ArgumentOutOfRangeException(nameof(revision), revision, null);
			}
		}

		/// <summary>
		/// Passes the looked-up variable value straight through, and every other step of the check
		/// happens in the base class.
		/// </summary>
		private AnalyzationResult AnalyzeImplRev1()
		{
			return AnalyzeImplRev1Base(GetVariable(MAX_MAINTENANCE_YEARS_TAG));
		}
		#endregion
	}
}
