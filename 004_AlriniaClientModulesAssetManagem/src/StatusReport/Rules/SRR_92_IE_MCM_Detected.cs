/*
 * Reports ErrorPending when the device configuration has a non-zero data value 598 and tag 1164
 * equals "AC01.2" after trimming, removing every space and upper-casing. Otherwise it returns OK,
 * or ConfigFileNotAvailable when the snapshot has no configuration file.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_92_IE_MCM_Detected : SRR_Base
    {
        #region Constructors

        public SRR_92_IE_MCM_Detected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_92"; }
        }

        public override uint LatestRevision
        {
            get { return 1; }
        }

        public override TrafficLightColor CustomerColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override TrafficLightColor ServiceColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Public Methods and Operators

        #endregion

        /// <summary>
        /// Only revision 1 is implemented; other revision numbers throw.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult res;
            switch (revision)
            {
                case 1:
                    res = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }

            return res;
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var theCfgFile = SnapshotFile.GetDeviceConfigFile();
            if (theCfgFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var pzd598 = theCfgFile.GetNumericValue(598, DataObjectType.Data);
            // Both a missing value and 0 stop here. For null, the x8 format yields an empty
            // string, so the reason reads "PZD_598 = ".
            if (pzd598 == null || pzd598 == 0)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PZD_598 = {pzd598:x8}");
            }

            var hwtag = theCfgFile.GetStringValue(1164, DataObjectType.Tag);
            // The normalisation lets " ac 01.2 " match. A null tag yields null through the chain,
            // compares unequal and falls through to OK.
            if (hwtag?.Trim().Replace(" ", "").ToUpper() == "AC01.2")
            {
                // The raw, unnormalised tag goes into the reason text.
                return new AnalyzationResult(AnalyzationResultType.ErrorPending, $"PRM_1164 = {hwtag}");
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
