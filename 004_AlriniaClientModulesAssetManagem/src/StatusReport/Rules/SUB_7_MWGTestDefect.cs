/*
 * Status-report sub-rule SUB_7 that combines the results of sub-rules SUB_3 to SUB_6 into one
 * verdict for devices with firmware older than 5.6.2. Equal or newer firmware returns OK without
 * running the sub-rules, and a missing config file or unreadable firmware version returns its own
 * result type. Otherwise four fixed patterns of ErrorPending results decide the outcome.
 * GetInfoString formats the four sub-results and is also used by SUB_8.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SUB_7_MWGTestDefect : SUB_Base
    {
        #region Properties
        public override string ID => "SUB_7";
        public override uint LatestRevision => 1;
        #endregion

        #region Construction
        public SUB_7_MWGTestDefect(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Analyzation
        /// <inheritdoc/>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Revision 1 is the only supported one; other values throw.
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        /// <summary>
        /// Builds four lines of the form "SUB_n: ResultType - AdditionalInformation", separated by
        /// line breaks with none at the end, so callers can attach the block under their own
        /// summary text.
        /// </summary>
        internal static string GetInfoString(AnalyzationResult sub3, AnalyzationResult sub4, AnalyzationResult sub5,
                                            AnalyzationResult sub6)
        {
            StringBuilder infoText = new StringBuilder();
            infoText.Append("SUB_3: ").Append(sub3.ResultType).Append(" - ").Append(sub3.AdditionalInformation);
            infoText.AppendLine().Append("SUB_4: ").Append(sub4.ResultType).Append(" - ").Append(sub4.AdditionalInformation);
            infoText.AppendLine().Append("SUB_5: ").Append(sub5.ResultType).Append(" - ").Append(sub5.AdditionalInformation);
            infoText.AppendLine().Append("SUB_6: ").Append(sub6.ResultType).Append(" - ").Append(sub6.AdditionalInformation);

            return infoText.ToString();
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            Version firmwareVersionNeeded = new Version(5, 6, 2);

            SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();

            //Config file missing
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            Version firmwareVersion = deviceConfig.GetFirmwareVersion();

            // A null version from the config file is reported as VersionHasWrongFormat.
            if (firmwareVersion == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            //Firmware larger 5.6.2
            if (firmwareVersion >= firmwareVersionNeeded)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"Firmware version {firmwareVersion} larger or equal than {firmwareVersionNeeded}");
            }

            // The sub-rules are analysed only on this path, after the firmware gate, and all four
            // run before any pattern is checked.
            AnalyzationResult result3 = GetSubRule<SUB_3_MWGTestCounter>().Analyze();
            AnalyzationResult result4 = GetSubRule<SUB_4_MWGTestChart>().Analyze();
            AnalyzationResult result5 = GetSubRule<SUB_5_MWGTestTEC>().Analyze();
            AnalyzationResult result6 = GetSubRule<SUB_6_MWGTestOriginal>().Analyze();

            string infoAppend = GetInfoString(result3, result4, result5, result6);

            // The four ErrorPending patterns are: SUB_3 not pending with SUB_4, SUB_5 and SUB_6
            // pending; all four pending; SUB_3, SUB_5 and SUB_6 pending but not SUB_4; and SUB_4
            // and SUB_5 pending with SUB_3 and SUB_6 not. Example: SUB_3 OK with SUB_4 to SUB_6
            // pending matches the first pattern. Any other combination, such as only SUB_3
            // pending, falls through to OK.
            if (result3.ResultType != AnalyzationResultType.ErrorPending &&
                result4.ResultType == AnalyzationResultType.ErrorPending &&
                result5.ResultType == AnalyzationResultType.ErrorPending &&
                result6.ResultType == AnalyzationResultType.ErrorPending)
            {
                // Insert(0, NewLine) puts the sub-result block on its own lines beneath the
                // pattern summary.
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"NOT(SUB_3) AND SUB_4 AND SUB_5 NAD SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
            }

            if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                result4.ResultType == AnalyzationResultType.ErrorPending &&
                result5.ResultType == AnalyzationResultType.ErrorPending &&
                result6.ResultType == AnalyzationResultType.ErrorPending)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"SUB_3 AND SUB_4 AND SUB_5 NAD SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
            }

            if (result3.ResultType == AnalyzationResultType.ErrorPending &&
                result4.ResultType != AnalyzationResultType.ErrorPending &&
                result5.ResultType == AnalyzationResultType.ErrorPending &&
                result6.ResultType == AnalyzationResultType.ErrorPending)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"SUB_3 AND NOT(SUB_4) AND SUB_5 NAD SUB_6{infoAppend.Insert(0, Environment.NewLine)}");
            }

            if (result3.ResultType != AnalyzationResultType.ErrorPending &&
                result4.ResultType == AnalyzationResultType.ErrorPending &&
                result5.ResultType == AnalyzationResultType.ErrorPending &&
                result6.ResultType != AnalyzationResultType.ErrorPending)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"NOT (SUB_3) AND SUB_4 AND SUB_5 NAD NOT(SUB_6){infoAppend.Insert(0, Environment.NewLine)}");
            }

            // The OK result still carries the formatted sub-results so the reason can be traced.
            return new AnalyzationResult(AnalyzationResultType.OK, infoAppend);
        }
        #endregion
    }
}
