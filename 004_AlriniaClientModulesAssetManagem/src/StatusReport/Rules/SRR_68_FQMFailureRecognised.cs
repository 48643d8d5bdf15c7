/*
 * Reports status rule SRR_68 as ErrorPending when parameter 1601 of the device configuration file,
 * read as SWORD, equals exactly 131082, and as OK otherwise. If the snapshot has no configuration
 * file, the result is ConfigFileNotAvailable instead of a verdict. Both the customer and service
 * colours are Red.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_68_FQMFailureRecognised : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_68"; 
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

        public SRR_68_FQMFailureRecognised(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Only revision 1 exists; any other revision throws ArgumentOutOfRangeException.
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
            // The file is checked before use because the parameter read below needs it.
            var devConfF = SnapshotFile.GetDeviceConfigFile();
            if (devConfF == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // The comparison below is an exact match with no masking. A null value, or any other
            // number, even one that differs in a single bit, returns OK.
            var statusBits = devConfF.GetNumericValue(1601, DataObjectType.SWORD);

            if (statusBits == 131082)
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
