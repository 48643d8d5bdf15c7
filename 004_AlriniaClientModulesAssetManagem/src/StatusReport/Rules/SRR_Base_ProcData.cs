/*
 * Reports whether a process-data value, named by the subclass's object id, is set in the device
 * configuration; the requested revision is ignored.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System.Collections.Generic;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
    public abstract class SRR_Base_ProcData : SRR_Base
    {
        /// <summary>
        /// Read as a DOT_BR_Signal_i value from the device configuration.
        /// </summary>
        private readonly ushort _processDataObjectId;

        protected SRR_Base_ProcData(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, ushort processDataObjectId)
            : base(statusReportRuleConfigs, subRules)
        {
            _processDataObjectId = processDataObjectId;
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            uint? pnzCode = SnapshotFile.GetDeviceConfigFile().
                GetNumericValue(_processDataObjectId, DataObjectType.DOT_BR_Signal_i);

            // Zero is treated like an absent value: both give MissingValues, and any nonzero value
            // gives OK.
            return new AnalyzationResult(pnzCode == null || pnzCode == 0 ? AnalyzationResultType.MissingValues : AnalyzationResultType.OK);
        }
    }
}
