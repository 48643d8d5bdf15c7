/*
 * Reports status rule SRR_71 as ErrorPending when any of thirteen device configuration parameters,
 * read as SWORD into bf1 to bf13, is non-zero. It reports OK when every one of them is zero or
 * null. The parameter numbers appear in the reads below and are not in numeric order. A snapshot
 * without a configuration file yields ConfigFileNotAvailable before any parameter is read.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_71_DifferentInternalError : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_71"; 
            }
        }

        public override uint LatestRevision
        {
            get
            {
                return 1;
            }
        }


        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Red; }}

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Red; }}

        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                    };

        #endregion

        #region Constructors

        public SRR_71_DifferentInternalError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Only revision 1 is implemented, and LatestRevision is 1 to match.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var devConfF = SnapshotFile.GetDeviceConfigFile();
            if (devConfF == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // bf1 to bf13 hold parameters 593, 421, 420, 419, 418, 385, 386, 387, 388, 530, 675,
            // 678 and 417, in that order. All thirteen are read before the test, even when an
            // early one is already non-zero.
            var bf1 = devConfF.GetNumericValue(593, DataObjectType.SWORD);
            var bf2 = devConfF.GetNumericValue(421, DataObjectType.SWORD);
            var bf3 = devConfF.GetNumericValue(420, DataObjectType.SWORD);
            var bf4 = devConfF.GetNumericValue(419, DataObjectType.SWORD);
            var bf5 = devConfF.GetNumericValue(418, DataObjectType.SWORD);
            var bf6 = devConfF.GetNumericValue(385, DataObjectType.SWORD);
            var bf7 = devConfF.GetNumericValue(386, DataObjectType.SWORD);
            var bf8 = devConfF.GetNumericValue(387, DataObjectType.SWORD);
            var bf9 = devConfF.GetNumericValue(388, DataObjectType.SWORD);
            var bf10 = devConfF.GetNumericValue(530, DataObjectType.SWORD);
            var bf11 = devConfF.GetNumericValue(675, DataObjectType.SWORD);
            var bf12 = devConfF.GetNumericValue(678, DataObjectType.SWORD);
            var bf13 = devConfF.GetNumericValue(417, DataObjectType.SWORD);
            

            // Each clause passes only for a non-null, non-zero value, and || stops at the first
            // one that passes. Example: 593 = 0 and 421 = 4 gives ErrorPending, while all thirteen
            // at 0 or null gives OK. A new parameter needs both a read above and a clause here, or
            // it has no effect.
            if (
               (bf1 != null && bf1 != 0)
            || (bf2 != null && bf2 != 0)
            || (bf3 != null && bf3 != 0)
            || (bf4 != null && bf4 != 0)
            || (bf5 != null && bf5 != 0)
            || (bf6 != null && bf6 != 0)
            || (bf7 != null && bf7 != 0)
            || (bf8 != null && bf8 != 0)
            || (bf9 != null && bf9 != 0)
            || (bf10 != null && bf10 != 0)
            || (bf11 != null && bf11 != 0)
            || (bf12 != null && bf12 != 0)
            || (bf13 != null && bf13 != 0)
                )
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
            else
            {
                return new AnalyzationResult(AnalyzationResultType.OK);
            }
        }
        #endregion
    }
}
