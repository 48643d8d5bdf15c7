/*
 * Raises a pending error when parameter 623 is 1 and parameter 2755 equals the positioner value
 * supplied by the subclass; otherwise it returns OK. Both parameters must be present, and a
 * missing config file or value returns its own result type first.
 */
namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    using System;
    using System.Collections.Generic;
    using Snapshot;
    using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

    public abstract class SRR_Base_WarningActualPosition : SRR_Base
    {
        private readonly int _positionerVal;

        public SRR_Base_WarningActualPosition(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules, int positionerVal)
            : base(statusReportRuleConfigs, subRules)
        {
            _positionerVal = positionerVal;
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
            SnapshotDetailFileDeviceConfig config = SnapshotFile.GetDeviceConfigFile();

            if (config == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            uint? pnzEnableActPosWarn = config.GetNumericValue(623, DataObjectType.DOT_BR_Signal_i);
            if (pnzEnableActPosWarn == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }
            // The two values are read with different data object types: 623 as DOT_BR_Signal_i and
            // 2755 as DOT_Config_ri.
            uint? pnzPositioner = config.GetNumericValue(2755, DataObjectType.DOT_Config_ri);
            if (pnzPositioner == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            // uint and int are compared as long, so a negative _positionerVal never matches. With
            // _positionerVal 2 and stored values 1 and 2, the rule reports ErrorPending.
            if (pnzEnableActPosWarn == 1 && pnzPositioner == _positionerVal)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
