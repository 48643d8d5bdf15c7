/*
 * Checks a code parameter in the device configuration and, when it is zero, hands the decision to
 * the SUB_9_FirstError sub rule. An absent code gives MissingValues and a nonzero code gives
 * ErrorPending with its value. The event log is needed only after that, so a nonzero code is
 * reported even when the log is missing.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

    public abstract class SRR_Base_InternalError : SRR_Base
    {
        /// <summary>
        /// Only passed on to SUB_9_FirstError; the configuration lookup uses _codeId alone.
        /// </summary>
        protected readonly ushort _classId;
        protected readonly ushort _codeId;

        public SRR_Base_InternalError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, ushort classId, ushort codeId)
            : base(statusReportRuleConfigs, subRules)
        {
            _classId = classId;
            _codeId = codeId;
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

        protected AnalyzationResult AnalyzeImplRev1()
        {
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            uint? pnzCode = SnapshotFile.GetDeviceConfigFile().
                GetNumericValue(_codeId, DataObjectType.DOT_BR_Signal_i);
            if (pnzCode == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            if (pnzCode != 0)
            {
                // With _codeId 5 and a stored value of 3, the text reads "PZD_5 = 3 in
                // configuration."
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PZD_{_codeId} = {pnzCode} in configuration.");
            }

            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            var sub9 = this.GetSubRule<SUB_9_FirstError>();

            // SetParamter must run before Analyze so the sub rule sees this rule's ids and
            // EventsSub10; its result type and text are then copied into a new result.
            sub9.SetParamter(_classId, _codeId, this.EventsSub10);

            var result = sub9.Analyze();

            return new AnalyzationResult(result.ResultType, result.AdditionalInformation);
        }
    }
}
