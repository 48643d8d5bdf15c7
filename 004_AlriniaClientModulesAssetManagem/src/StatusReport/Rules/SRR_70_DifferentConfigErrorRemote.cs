/*
 * Reports status rule SRR_70 as ErrorPending when any of five device configuration parameters
 * (597, 1308, 1461, 1418 and 372), each read as SWORD, is non-zero. It reports OK when all five
 * are zero or null. It follows the same pattern as SRR_69 with a different parameter set, and
 * returns ConfigFileNotAvailable when the snapshot has no configuration file.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_70_DifferentConfigErrorRemote : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_70"; 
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

        public SRR_70_DifferentConfigErrorRemote(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Accepts only revision 1; other values throw ArgumentOutOfRangeException.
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

            // The five reads are independent, so their order has no effect on the result; each may
            // come back null.
            var adjOpenClose = devConfF.GetNumericValue(597, DataObjectType.SWORD);
            var cii = devConfF.GetNumericValue(1308, DataObjectType.SWORD);
            var mbNotUsed = devConfF.GetNumericValue(1461, DataObjectType.SWORD);
            var lonNotUsed = devConfF.GetNumericValue(1418, DataObjectType.SWORD);
            var autoTest = devConfF.GetNumericValue(372, DataObjectType.SWORD);


            // A null value is treated like zero. Example: 597 = 0, 1308 = null, 1461 = 0, 1418 = 0
            // and 372 = 1 gives ErrorPending; with 372 also 0 the result is OK. A parameter left
            // out of this chain is read but never affects the result.
            if (
                (adjOpenClose != null && adjOpenClose != 0)
                || (cii != null && cii != 0)
                || (mbNotUsed != null && mbNotUsed != 0)
                || (lonNotUsed != null && lonNotUsed != 0)
                || (autoTest != null && autoTest != 0)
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
