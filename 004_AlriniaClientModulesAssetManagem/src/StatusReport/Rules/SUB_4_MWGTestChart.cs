/*
 * Flags a device when the larger of parameters 4897 and 4896, each divided by 10, exceeds twice
 * parameter 4032 and the position-time chart jumps directly between 0 % and 100 % at a point not
 * marked as a break. It returns MissingValues naming the first absent parameter, or
 * ChartFileNotAvailable, before it does any evaluation.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
	public class SUB_4_MWGTestChart : SUB_Base
	{
		public override string ID { get { return "SUB_4"; } }

		public override UInt32 LatestRevision { get { return 1; } }

		public SUB_4_MWGTestChart(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules) : base(reportRuleConfigs, subRules) { }

		protected override AnalyzationResult AnalyzeImpl(UInt32 revision)
		{
			AnalyzationResult result;

			// Only revision 1 exists; any other value throws.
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

			UInt32? prm4897 = paraFile.GetNumericValue(4897, DataObjectType.Real);
			if (!prm4897.HasValue)
			{
				return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_4897", null);
			}

			UInt32? prm4896 = paraFile.GetNumericValue(4896, DataObjectType.Real);
			if (!prm4896.HasValue)
			{
				return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_4896", null);
			}

			UInt32? prm4032 = paraFile.GetNumericValue(4032, DataObjectType.Real);
			if (!prm4032.HasValue)
			{
				return new AnalyzationResult(AnalyzationResultType.MissingValues, "PRM_4032", null);
			}

			Boolean atLeastOneChangeFrom0To100 = false;
			// Reads position-time chart number 1; its values are converted to percent before they
			// are scanned.
			SnapshotDetailFileChartFile chartFileWrapper = SnapshotFile.GetChartFile(Characteristics.Enums.ChartFileType.PositionTime, 1);

			if (chartFileWrapper == null)
			{
				return new AnalyzationResult(AnalyzationResultType.ChartFileNotAvailable, null, null);
			}

			Characteristics.ChartFilePositionTime chartFilePosTime = (Characteristics.ChartFilePositionTime)chartFileWrapper.ChartFile;

			List<Double> yValues = chartFilePosTime.GetValuesInUnit(Characteristics.Enums.AxisUnit.Percent);

			// The loop compares each pair (xPos, xPos + 1) for xPos from 1 to Count - 2, so the
			// pair made of the first two samples is never tested.
			for (Int32 xPos = 1; xPos < yValues.Count; xPos++)
			{
				// The cast truncates, so 99.9 becomes 99 and does not count as 100.
				Int32 currPercent = (Int32)yValues[xPos];
				if (xPos < (yValues.Count - 1))
				{
					Int32 nextPercent = (Int32)yValues[xPos + 1];
					if ((currPercent == 0 && nextPercent == 100) || (currPercent == 100 && nextPercent == 0))
					{
						// The break flag is looked up at xPos - 1, one position before the pair
						// that was compared.
						if (!chartFilePosTime.IsBreakVal(xPos - 1))
						{
							atLeastOneChangeFrom0To100 = true;
							break;
						}
					}
				}
			}

			// Integer division drops the remainder. Example: 4897 = 250 and 4896 = 180 give
			// max(25, 18) = 25. With 4032 = 12, 25 > 24, so isGreater is true.
			UInt32 maxPrm48976prm4896 = Math.Max(prm4897.Value / 10, prm4896.Value / 10);

			Boolean isGreater = maxPrm48976prm4896 > (prm4032 * 2);
			Boolean found = atLeastOneChangeFrom0To100;
			String passEval = String.Format("(Math.Max(prm4897.Value, prm4896.Value) > prm4032 * 2) = {0} ; At Least One Change From 0 to 100 = {1}", isGreater, found);

			// Both conditions must hold; passEval is returned in either case so the outcome can be
			// traced.
			if (isGreater && found)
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
