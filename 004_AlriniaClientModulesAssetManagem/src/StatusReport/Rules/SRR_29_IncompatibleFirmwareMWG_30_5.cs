/*
 * Flags a device as ErrorPending when its firmware is 6.5.3 or older than 6.4 and the string at
 * Informations value 1875 contains Z133.547/, and reports OK otherwise. The base class calls
 * AnalyzeImpl with a revision, which picks the revision-specific check. That check reads the
 * device config file from the snapshot and returns its own result type when the file or a
 * parseable firmware version is missing.
 */
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using System.Collections.Generic;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_29_IncompatibleFirmwareMWG_30_5 : SRR_Base
    {
        #region overrides
        public override string ID => "SRR_29";

        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;

        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        public override ProductType[] ValidProducts { get; } = new[] { ProductType.Undefined };
        #endregion

        #region constructors
        public SRR_29_IncompatibleFirmwareMWG_30_5(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules) { }
        #endregion

        #region public methods
        /// <summary>
        /// Only revision 1 exists, matching LatestRevision, and any other value throws
        /// ArgumentOutOfRangeException, so raising LatestRevision needs a new case here.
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

        #region private methods
        private AnalyzationResult AnalyzeImplRev1()
        {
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

            var application = configFile.GetStringValue(1875, DataObjectType.Informations);

            // Only major.minor.build is compared, so 6.5.3 with any revision number
            // matches. A version with fewer than three parts never matches 6.5.3.
            if ((version.Major == 6 && version.Minor == 5 && version.Build == 3) || version < new Version(6, 4))
            {
                // A null value fails this test and falls through to OK. In the outer test, 6.3.9
                // counts as older than 6.4, but a two-part 6.4 equals Version(6, 4) and 6.4.0 is
                // greater, so neither of those matches.
                if (application?.Contains("Z133.547/") == true)
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
            }

            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
