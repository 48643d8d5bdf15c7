/*
 * Raises a red error for customer and service when the device config file shows firmware older
 * than 5.6 together with an application string containing "Z112.170/". A missing config file and
 * an unreadable firmware version are each reported as their own result type before the firmware
 * and application test runs.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_28_IncompatibleFirmwareMWG_30_4 : SRR_Base
    {
        #region overrides
        public override string ID => "SRR_28";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
        #endregion
        #region constructors
        public SRR_28_IncompatibleFirmwareMWG_30_4(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
        #endregion

        #region public methods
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
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var version = configFile.GetFirmwareVersion();
            // A null version is reported as VersionHasWrongFormat rather than OK, so the
            // comparison below never sees null.
            if (version == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            var application = configFile.GetStringValue(1875, DataObjectType.Informations);

            // System.Version compares component by component, so 5.5.9 is below 5.6 and 5.6.0 is
            // not, because an unset build number sorts before 0. A null application makes the ?.
            // chain yield null, and == true turns that into false, giving OK.
            if (version < new Version(5, 6) && application?.Contains("Z112.170/") == true)
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
