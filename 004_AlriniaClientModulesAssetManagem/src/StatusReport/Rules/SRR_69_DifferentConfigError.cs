/*
 * Reports status rule SRR_69 as ErrorPending when any of four parameters in the device
 * configuration file (599, 1748, 1757 and 1953), each read as SWORD, holds a non-zero value. All
 * four values are read before the test, and a null value counts the same as zero. If the snapshot
 * has no configuration file, the result is ConfigFileNotAvailable.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_69_DifferentConfigError : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_69"; 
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

        public SRR_69_DifferentConfigError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Revision 1 is the only accepted value; LatestRevision must stay in step with this
        /// switch.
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

            // Each read may return null, which is why every clause below tests for null before
            // comparing with zero.
            var inputPhaseInverted = devConfF.GetNumericValue(599, DataObjectType.SWORD);
            var powerSection = devConfF.GetNumericValue(1748, DataObjectType.SWORD);
            var optPhaseSequence = devConfF.GetNumericValue(1757, DataObjectType.SWORD);
            var bbusNumberOfBlock = devConfF.GetNumericValue(1953, DataObjectType.SWORD);

            // The || chain stops at the first non-zero value. Example: 599 = 0, 1748 = null and
            // 1757 = 2 gives ErrorPending without checking 1953, while all four at 0 or null gives
            // OK. Adding a parameter needs both a read above and a clause here.
            if (
                (inputPhaseInverted != null && inputPhaseInverted != 0)
                || (powerSection != null && powerSection != 0)
                || (optPhaseSequence != null && optPhaseSequence != 0)
                || (bbusNumberOfBlock != null && bbusNumberOfBlock != 0)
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
