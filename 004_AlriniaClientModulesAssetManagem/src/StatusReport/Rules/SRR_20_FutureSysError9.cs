/*
 * Rule that flags too many NAND fatal error events in a snapshot's event log, but only for devices
 * whose device config parameter 1754 passes a prefix check. AnalyzeImpl picks one of two
 * revisions. Each revision loads the device config file, reads and checks parameter 1754, then
 * counts matching events in EventsSub10 against the configurable maximum from
 * GetComparisionVariables. The result is ErrorPending when the count reaches that maximum and OK
 * otherwise.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// A finding is shown to service staff as yellow and gives customers no colour.
    /// </summary>
    public class SRR_20_FutureSysError9 : SRR_Base
    {
        public const string Id = "SRR_20";

        public override string ID => Id;

        /// <summary>
        /// This must match the highest case in AnalyzeImpl; raising it without adding a case makes
        /// the newest revision throw.
        /// </summary>
        public override uint LatestRevision => 2;

        public const string MAX_FATAL_ERROR_COUNT_TAG = "MaxFatalErrorCount";

        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_20_FutureSysError9(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        { }

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
	        // Limit for fatal error events, default 20 with a minimum of 1, so a log without fatal
	        // errors never reaches it.
	        return new List<ComparisonVariable>
	        {
		        new ComparisonVariable(MAX_FATAL_ERROR_COUNT_TAG,
					"Anzahl maximaler Fatal Errors",
			        string.Empty,
			        20,
			        1,
			        int.MaxValue,
			        1)
			};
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
                    // Any revision other than 1 or 2, including 0, is rejected here.
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // Without a device config file no analysis is done and no events are counted.
            var devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            // Revision 1 uppercases but does not trim, so a value with leading spaces fails the
            // prefix test and is still analysed.
            var optJBoxName = devCfgFile.GetStringValue(nr: 1754);

            // Check whether integrated into own product...
            if (optJBoxName == null)
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = null");

            // No analyzation possible/neccessary
            if (optJBoxName.ToUpper().StartsWith("Z131.355/04"))
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1754 = {optJBoxName}");

            var compVarMaxFatalErrors = GetVariable(MAX_FATAL_ERROR_COUNT_TAG);

            // Only events with the System class and code 12 count; an empty event list gives 0,
            // which stays below the minimum limit of 1.
            int fatalErrorCount = EventsSub10.Count(
                x => x.ClassId == (ushort)EventLog.Enums.EventClasses.System
                     && x.CodeId == 12 /* NAND fatal error, see SystemMessageFactory */);

            // Counts at or above the configured maximum are flagged; at the default of 20, 20 or
            // more errors give ErrorPending and 0 to 19 give OK.
            if (fatalErrorCount >= compVarMaxFatalErrors)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            var devCfgFile = SnapshotFile.GetDeviceConfigFile();

            if (devCfgFile == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            // The ?. chain keeps a missing value null for the check below; otherwise " z043.577/7"
            // becomes "Z043.577/7" and matches a prefix.
            var optJBoxName = devCfgFile.GetStringValue(nr: 1754)?.Trim().ToUpper();

            // Check whether integrated into own product...
            if (optJBoxName == null)
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = null");

            // No analyzation possible/neccessary
            if (!optJBoxName.StartsWith("Z043.577/")
                && !optJBoxName.StartsWith("Z100.940/")
                && !optJBoxName.StartsWith("Z119.146/")
                && !optJBoxName.StartsWith("Z131.355/01")
                && !optJBoxName.StartsWith("Z131.355/02")
                && !optJBoxName.StartsWith("Z131.355/03")
               )
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1754 = {optJBoxName}");

            // Only the six listed prefixes reach here. For example "Z131.355/04" returns OK in
            // both revisions: revision 1 excludes it explicitly, and revision 2 does not list it.
            var compVarMaxFatalErrors = GetVariable(MAX_FATAL_ERROR_COUNT_TAG);

            int fatalErrorCount = EventsSub10.Count(
                x => x.ClassId == (ushort)EventLog.Enums.EventClasses.System
                     && x.CodeId == 12 /* NAND fatal error, see SystemMessageFactory */);

            // This uses the same at-or-above threshold as revision 1, so only the set of analysed
            // devices differs between revisions.
            if (fatalErrorCount >= compVarMaxFatalErrors)
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
