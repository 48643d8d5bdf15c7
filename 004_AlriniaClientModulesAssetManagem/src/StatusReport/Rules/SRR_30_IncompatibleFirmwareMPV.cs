/*
 * Reports ErrorPending when firmware 6.5.4 is combined with the numeric Informations value 5066
 * being 3 or 6, and OK otherwise. AnalyzeImpl routes revision 1 to the check, which first needs
 * the snapshot's device config file and a readable firmware version.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_30_IncompatibleFirmwareMPV : SRR_Base
    {
        #region overrides
        public override string ID => "SRR_30";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
        #endregion
        
        #region constructors
        public SRR_30_IncompatibleFirmwareMPV(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) {}
        #endregion

        #region public methods
        /// <summary>
        /// Any revision other than 1 throws ArgumentOutOfRangeException.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }
        #endregion

        private AnalyzationResult AnalyzeImplRev1()
        {
            // Each missing input yields its own result type instead of OK, so a device that could
            // not be checked is told apart from one that passed.
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var version = configFile.GetFirmwareVersion();
            if (version == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            var application = configFile.GetNumericValue(5066, DataObjectType.Informations);

            bool result = version.Major == 6 && version.Minor == 5 && version.Build == 4 && (application == 3 || application == 6);

            if (result)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
