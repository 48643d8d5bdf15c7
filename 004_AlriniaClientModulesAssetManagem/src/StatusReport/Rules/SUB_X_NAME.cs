/*
 * Sub-rule SUB_X that returns ConfigFileNotAvailable or EventlogFileNotAvailable when the snapshot
 * lacks the device config or the event log, and OK otherwise. It declares no comparison variables
 * and adds nothing to the base snapshot update, so its default configuration carries an empty
 * variable list.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SUB_X_NAME : SUB_Base
    {
        #region Constants
        /// <summary>
        /// Tag passed to GetVariable during analysis.
        /// </summary>
        private const string CompValTag = "CompValTag";
        #endregion

        #region Properties
        public override string ID => "SUB_X";
        public override uint LatestRevision => 1;
        #endregion

        #region Construction
        public SUB_X_NAME(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Snapshot update
        public override void UpdateFile(SnapshotFile snapshotFile, KPIDataSet kpiDataSet, string actuatorName)
        {
            base.UpdateFile(snapshotFile, kpiDataSet, actuatorName);
        }

        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            // An empty list means the default config built by SUB_Base holds no comparison
            // variables.
            return new List<ComparisonVariable>();
        }
        #endregion

        #region Analyzation
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Revision 1 is handled; other revisions throw ArgumentOutOfRangeException.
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
            // The config file is checked before the event log, so a snapshot missing both reports
            // ConfigFileNotAvailable.
            if (SnapshotFile.GetDeviceConfigFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            if (SnapshotFile.GetDeviceEventLogFile() == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            GetVariable(CompValTag);

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
