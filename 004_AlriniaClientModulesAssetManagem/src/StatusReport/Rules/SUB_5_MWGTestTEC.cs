/*
 * Flags a device whose parameter 1884 contains "TEC" and whose parameter 1875 starts with one of
 * three fixed prefixes. Both values are read as strings from the config file. A missing file or
 * missing value ends the check early with a result that names the parameter.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using System;
using System.Collections.Generic;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SUB_5_MWGTestTEC : SUB_Base
	{
		public override string ID { get { return "SUB_5"; } }

		public override UInt32 LatestRevision { get { return 1; } }

		public SUB_5_MWGTestTEC(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules) : base(reportRuleConfigs, subRules) { }

		protected override AnalyzationResult AnalyzeImpl(UInt32 revision)
		{
			AnalyzationResult result;

			if (revision == 1)
			{
				result = AnalyzeImplRev1();
			}
			else
			{
				throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
			}

			return result;
		}

		private AnalyzationResult AnalyzeImplRev1()
		{
			SnapshotDetailFileDeviceConfig paraFile = SnapshotFile.GetDeviceConfigFile();
			if (paraFile == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable, null, null);
			}

			String prm1884 = paraFile.GetStringValue(1884, DataObjectType.Real);
			if (prm1884 == null)
			{
				return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_1884", null);
			}

			String prm1875 = paraFile.GetStringValue(1875, DataObjectType.Real);
			if (prm1875 == null)
			{
				return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_1875", null);
			}

			// The value is trimmed and uppercased before the search, so "tec" or any word that
			// contains those letters, such as "protect", also matches.
			Boolean prolifileTEC = prm1884.Trim().ToUpper().Contains("TEC");

			// The same normalisation lets lowercase or padded values of parameter 1875 match the
			// uppercase prefixes.
			prm1875 = prm1875.Trim().ToUpper();
			Boolean prm1875_starts_Z0459931 = prm1875.StartsWith("Z045.993/01");
			Boolean prm1875_starts_Z1116401 = prm1875.StartsWith("Z111.640/01");
			Boolean prm1875_starts_Z1116402 = prm1875.StartsWith("Z111.640/02");

			// All four flags are written out whatever the result, so an OK result also shows which
			// parts matched.
			String passEval = string.Format("PRM_1884 Contains TEC = {0} ; ", prolifileTEC) +
				string.Format("PRM_1875 StartsWith 'Z045.993/01' = {0} ; ", prm1875_starts_Z0459931) +
				string.Format("PRM_1875 StartsWith 'Z111.640/01' = {0} ; ", prm1875_starts_Z1116401) +
				string.Format("PRM_1875 StartsWith 'Z111.640/02' = {0}", prm1875_starts_Z1116402);

			// Both parts are required: a matching prefix without "TEC" in parameter 1884 is OK.
			if (prolifileTEC && (prm1875_starts_Z0459931 || prm1875_starts_Z1116401 || prm1875_starts_Z1116402))
			{
				return new AnalyzationResult(AnalyzationResultType.ErrorPending, passEval, null);
			}
			else
			{
				return new AnalyzationResult(AnalyzationResultType.OK, passEval, null);
			}
		}
	}
}
