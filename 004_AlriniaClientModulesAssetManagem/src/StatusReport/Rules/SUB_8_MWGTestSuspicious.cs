/*
 * Status-report sub-rule SUB_8 that flags suspicious devices from the combined results of
 * sub-rules SUB_3 to SUB_6, with different patterns before and after firmware 5.6.2. Unlike SUB_7,
 * it runs all four sub-rules for every device that has a config file and a readable firmware
 * version. It then checks six ErrorPending patterns for older firmware, or two for 5.6.2 and
 * later. Any combination not listed returns OK with the sub-results attached, formatted by SUB_7's
 * GetInfoString.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SUB_8_MWGTestSuspicious : SUB_Base
    {
        #region Properties
        public override string ID => "SUB_8";
        public override uint LatestRevision => 1;
        #endregion

        #region Construction
        public SUB_8_MWGTestSuspicious(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Analyzation
        /// <inheritdoc/>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Dispatches on the configured revision; only revision 1 exists and others throw.
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            Version firmwareVersionNeeded = new Version(5, 6, 2);

            // Without the device config file there is no firmware version, so the rule stops with
            // ConfigFileNotAvailable and no sub-rule runs.
            SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();

            //Config file missing
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            Version firmwareVersion = deviceConfig.GetFirmwareVersion();

            // A config file whose firmware version cannot be obtained stops here with
            // VersionHasWrongFormat, before any sub-rule runs.
            if (firmwareVersion == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            // All four sub-rules are analysed here regardless of firmware, since both branches
            // below depend on their results.
            AnalyzationResult result3 = GetSubRule<SUB_3_MWGTestCounter>().Analyze();
            AnalyzationResult result4 = GetSubRule<SUB_4_MWGTestChart>().Analyze();
            AnalyzationResult result5 = GetSubRule<SUB_5_MWGTestTEC>().Analyze();
            AnalyzationResult result6 = GetSubRule<SUB_6_MWGTestOriginal>().Analyze();

            string infoAppend = SUB_7_MWGTestDefect.GetInfoString(result3, result4, result5, result6);

            // Firmware strictly below 5.6.2, for example 5.6.1 or 5.5.9; 5.6.2 itself goes to the
            // else branch.
            if (firmwareVersion < firmwareVersionNeeded)
            {
                // Taking the sub-rules in the order SUB_3, SUB_4, SUB_5, SUB_6, the six
                // older-firmware patterns require pending as: not, yes, not, yes; yes, yes, yes,
                // not; yes, yes, not, yes; yes, not, yes, not; yes, not, not, yes; and yes, not,
                // not, not. Each pattern fixes all four results, so no two can match together and
                // their order does not change the outcome.
                if (result3.ResultType != AnalyzationResultType.ErrorPending &&
                    result4.ResultType == AnalyzationResultType.ErrorPending &&
                    result5.ResultType != AnalyzationResultType.ErrorPending &&
                    result6.ResultType == AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND NOT(SUB_3) AND SUB_4 AND NOT(SUB_5) AND SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
                }

                if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                    result4.ResultType == AnalyzationResultType.ErrorPending &&
                    result5.ResultType == AnalyzationResultType.ErrorPending &&
                    result6.ResultType != AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND SUB_3 AND SUB_4 AND SUB_5 AND NOT(SUB_6){infoAppend.Insert(0, Environment.NewLine)}");
                }

                if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                    result4.ResultType == AnalyzationResultType.ErrorPending &&
                    result5.ResultType != AnalyzationResultType.ErrorPending &&
                    result6.ResultType == AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND SUB_3 AND SUB_4 AND NOT(SUB_5) AND SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
                }

                if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                    result4.ResultType != AnalyzationResultType.ErrorPending &&
                    result5.ResultType == AnalyzationResultType.ErrorPending &&
                    result6.ResultType != AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND SUB_3 AND NOT(SUB_4) AND SUB_5 AND NOT(SUB_6){infoAppend.Insert(0, Environment.NewLine)}");
                }
                if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                    result4.ResultType != AnalyzationResultType.ErrorPending &&
                    result5.ResultType != AnalyzationResultType.ErrorPending &&
                    result6.ResultType == AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND SUB_3 AND NOT(SUB_4) AND NOT(SUB_5) AND SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
                }
                // Example: only SUB_3 pending on firmware 5.6.1 matches this last pattern, while
                // all four pending matches none and returns OK.
                if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                    result4.ResultType != AnalyzationResultType.ErrorPending &&
                    result5.ResultType != AnalyzationResultType.ErrorPending &&
                    result6.ResultType != AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} older than {firmwareVersionNeeded} AND SUB_3 AND NOT(SUB_4) AND NOT(SUB_5) AND NOT(SUB_6){infoAppend.Insert(0, Environment.NewLine)}");
                }
            }
            else
            {
                // For 5.6.2 and later, a pending SUB_3 is enough on its own, whatever the other
                // sub-rules report.
                if (result3.ResultType == AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"{firmwareVersion} younger than or equal {firmwareVersionNeeded} AND SUB_3{infoAppend.Insert(0, Environment.NewLine)}");
                }

                // This point is reached only when SUB_3 is not pending; the pattern needs SUB_4
                // and SUB_5 pending and ignores SUB_6. Example: on 5.7.0, SUB_3 OK with SUB_4 and
                // SUB_5 pending gives ErrorPending.
                if (result3.ResultType != AnalyzationResultType.ErrorPending &&
                    result4.ResultType == AnalyzationResultType.ErrorPending &&
                    result5.ResultType == AnalyzationResultType.ErrorPending)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending,
                        $"{firmwareVersion} younger than or equal{firmwareVersionNeeded} AND NOT(SUB_3) AND SUB_4 AND SUB_5 {infoAppend.Insert(0, Environment.NewLine)}");
                }

            }
            // Every combination not matched above, in either firmware branch, ends here.
            return new AnalyzationResult(AnalyzationResultType.OK, infoAppend);
        }
        #endregion
    }
}
