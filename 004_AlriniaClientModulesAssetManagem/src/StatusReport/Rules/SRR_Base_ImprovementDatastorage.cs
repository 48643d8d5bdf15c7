/*
 * Reports a pending error when three things hold: the board-type text, read from the configuration
 * parameter the subclass chooses, contains "Z119.146"; the firmware version is below 4.8; and the
 * serial-number date passes the subclass's CheckProductionDate test. A missing config file or
 * value, or a version that cannot be parsed, returns its own result type before that check.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;

    public abstract class SRR_Base_ImprovementDatastorage : SRR_Base
    {
        private readonly ushort _prmBoardId;
        /// <summary>
        /// Called only when a date could be read from the serial number; a null date makes the rule
        /// return OK.
        /// </summary>
        protected abstract bool CheckProductionDate(DateTime snapshotDate);

        public override uint LatestRevision => 1;

        public SRR_Base_ImprovementDatastorage(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, ushort prmBoardId)
            : base(statusReportRuleConfigs, subRules)
        {
            _prmBoardId = prmBoardId;
        }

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
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            string tType = SnapshotFile.GetDeviceConfigFile().GetStringValue(_prmBoardId);

            if (tType == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            string tFwVs = SnapshotFile.GetDeviceConfigFile().GetStringValue(2218);

            if (tFwVs == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            var tSerialDate = RuleBase.GetDateFromSerial(SnapshotFile.SerialNumber);

            // Every character except digits and dots is dropped before splitting, so "V4.7b"
            // becomes the parts 4 and 7; only the first two parts are used.
            string[] tFwVsStr = Regex.Replace(tFwVs.Trim(), @"[^0-9.]", "").Split('.');
            Version tFwVsVal;

            // Fewer than two parts, an empty part or an out-of-range number throws and is reported
            // as VersionHasWrongFormat. "4.10" parses to 4.10, which Version orders above 4.8.
            try
            {
               tFwVsVal = new Version(int.Parse(tFwVsStr[0]), int.Parse(tFwVsStr[1]));
            }
            catch (Exception)
            {
               return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            if (tType.Trim().Contains(@"Z119.146") && tFwVsVal < new Version(4, 8) && (tSerialDate != null && this.CheckProductionDate((DateTime)tSerialDate))) 
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
