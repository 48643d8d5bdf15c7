/*
 * Raises ErrorPending when data object 1714 in the snapshot's device configuration equals exactly
 * 1. It returns OK otherwise, or ConfigFileNotAvailable when there is no configuration file.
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
    /// <summary>
    /// Red for customer and service. GetComparisionVariables is not overridden, so the default
    /// configuration gets whatever comparison variables the base supplies.
    /// </summary>
    public class SRR_94_FQMErrorTemperatureOrVoltageDetected : SRR_Base
    {
        #region Constructors

        public SRR_94_FQMErrorTemperatureOrVoltageDetected(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_94"; }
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
        /// Only revision 1 exists; any other number throws ArgumentOutOfRangeException.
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

            // A missing value compares unequal to 1 and yields OK, as does any other number such
            // as 2. SRR_95, by contrast, treats any non-zero value of 1714 as an error.
            if (theCfgFile.GetNumericValue(1714, DataObjectType.Data) == 1)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
