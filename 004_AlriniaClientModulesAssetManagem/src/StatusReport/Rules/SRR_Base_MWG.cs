/*
 * Abstract status-report rule that judges a device from the snapshot's device config file and the
 * KPI uptime, picking the logic by revision. Revision 1 returns early with ConfigFileNotAvailable,
 * MissingValues, OK or ErrorPending. Otherwise it hands off to the SUB_7_MWGTestDefect sub-rule
 * fetched through GetSubRule.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using EventLog;
    using Snapshot;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
    using KPI;

    public abstract class SRR_Base_MWG : SRR_Base
    {
        /// <summary>
        /// Chooses which uptime outcome lets a nonzero prmMwgGen pass as OK: when true, uptime must
        /// not read "100"; when false, it must.
        /// </summary>
        private readonly bool _uptimeEqual;
        public override uint LatestRevision => 1;

        protected SRR_Base_MWG(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, bool uptimeEqual)
            : base(statusReportRuleConfigs, subRules)
        {
            _uptimeEqual = uptimeEqual;
        }

        /// <summary>
        /// LatestRevision is 1, and any other revision throws ArgumentOutOfRangeException.
        /// </summary>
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
            SnapshotDetailFileDeviceConfig config = SnapshotFile.GetDeviceConfigFile();

            if (config == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            uint? prmMwgGen = config.GetNumericValue(1752);
            if (prmMwgGen == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            // Compares text, so only a value whose ToString gives exactly "100" counts as equal.
            bool equal100 = KpiDataSet.KPIOverallValues.UptimePercentage.ToString() == "100";

            // If {prm_mwg_gen} in {1,2}
            if (prmMwgGen != 0 && (_uptimeEqual ? !equal100 : equal100))
            {
                // Example: with _uptimeEqual true, prmMwgGen 2 and uptime text "99", the rule
                // reports OK.
                return new AnalyzationResult(AnalyzationResultType.OK);
            }

            // A missing value here is not an error; only a present nonzero value gives
            // ErrorPending.
            uint? prmMWG_TestPerformed = config.GetNumericValue(173, DataObjectType.DOT_BR_Signal_i);
            if (prmMWG_TestPerformed != null && prmMWG_TestPerformed != 0)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }


            uint? prmDRV_POWERMODE_RDY = config.GetNumericValue(270, DataObjectType.DOT_BR_Signal_i);
            uint? prmLastMWG_TestResult_MWGvsKONTAKT = config.GetNumericValue(595, DataObjectType.DOT_BR_Signal_i);
            uint? prmLastMWG_TestResult_PosFeedbackFailure = config.GetNumericValue(708, DataObjectType.DOT_BR_Signal_i);
            uint? prmLastMWG_TestResult_ToqFeedbackFailure = config.GetNumericValue(677, DataObjectType.DOT_BR_Signal_i);
            uint? prmLastMWG_TestResult_FaultyTravelTorqueSwitch = config.GetNumericValue(707, DataObjectType.DOT_BR_Signal_i);

            // The last-test results count only when prmDRV_POWERMODE_RDY is present and zero; a
            // null result compares false and never triggers ErrorPending.
            if (prmDRV_POWERMODE_RDY != null && prmDRV_POWERMODE_RDY == 0)
            {
                if (prmLastMWG_TestResult_MWGvsKONTAKT == 7
                    || prmLastMWG_TestResult_PosFeedbackFailure == 1
                    || prmLastMWG_TestResult_ToqFeedbackFailure == 1
                    || prmLastMWG_TestResult_FaultyTravelTorqueSwitch== 1)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            // With no early result, the sub-rule's type and additional information are copied into
            // a new AnalyzationResult.
            SUB_7_MWGTestDefect sub7 = this.GetSubRule<SUB_7_MWGTestDefect>();

            AnalyzationResult result = sub7.Analyze();

            return new AnalyzationResult(result.ResultType, result.AdditionalInformation);
        }
    }
}
