/*
 * Reports a pending error when the device's firmware version is below 6.4.0 and the string
 * parameter read with key 1754 contains "Z131.355/04"; otherwise it reports OK. AnalyzeImpl passes
 * control to AnalyzeImplRev1 for the single supported revision. AnalyzeImplRev1 reads the device
 * config file from SnapshotFile and returns its own result type for a missing config file, an
 * unparsable firmware version or an absent parameter. These checks run in that order before any
 * comparison is made.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Version = System.Version;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Incompatible OSS Firmware SubRule
    /// </summary>
    public class SRR_38_IncompatibleFirmwareOSSStorage : SRR_Base
    {
        #region Public Properties

        /// <inheritdoc />
        public override string ID => "SRR_38";

        /// <inheritdoc />
        public override uint LatestRevision => 1;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param>
        public SRR_38_IncompatibleFirmwareOSSStorage(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Operations
        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Revisions other than 1 throw, so raising LatestRevision also needs a new case here.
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
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var firmwareVersion = configFile.GetFirmwareVersion();
            if (firmwareVersion == null)
            {
                return new AnalyzationResult(AnalyzationResultType.VersionHasWrongFormat);
            }

            var versionPrm378 = configFile.GetStringValue(1754, DataObjectType.PRM);
            if (versionPrm378 is null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            // Build is clamped to 0 because a version given as only major.minor reports Build as
            // -1, which the System.Version constructor rejects; the fourth component is ignored.
            var firmwareVersionCut = new Version(firmwareVersion.Major, firmwareVersion.Minor, Math.Max(firmwareVersion.Build, 0));
            // Removing inner spaces as well lets a value written as "Z131.355 /04" match the
            // marker below.
            versionPrm378 = versionPrm378.Trim().Replace(" ", string.Empty);
            // Example: firmware 6.3.9 with "Z131.355/04" gives ErrorPending; 6.4.0, or 6.3.9 with
            // "Z131.355/01", gives OK.
            if (firmwareVersionCut < new Version(6, 4, 0) && versionPrm378.Contains("Z131.355/04"))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
        #endregion
    }
}
