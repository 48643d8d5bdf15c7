/*
 * Decides whether one device configuration file shows an error. Rule SRR_162 reads a list of
 * numeric parameters from the snapshot's device configuration and returns ErrorPending when PZD_79
 * is set to a non-zero value while every other listed parameter is present and exactly zero. In
 * every other case it returns OK, or ConfigFileNotAvailable when the snapshot has no configuration
 * file. AnalyzeImpl picks the logic by revision, and revision 1 is the only one.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Parameters;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_162_Error : SRR_Base
    {
        public override string ID => "SRR_162";
        public override uint LatestRevision => 1;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Red;
        /// <summary>
        /// The array has one element, and that element is the enum's default value, because no
        /// initializer sets it.
        /// </summary>
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        public SRR_162_Error(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules) : base(statusReportRuleConfigs, subRules)
        {
        }

        /// <summary>
        /// The cases here must match LatestRevision: adding a revision means raising LatestRevision
        /// to it and adding a case, since any value without a case throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1: return AnalyzeImplRev1();
                default: throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // A missing configuration ends the check here with its own result type, so no
            // GetNumericValue call is ever made on null.
            var deviceConfig = SnapshotFile.GetDeviceConfigFile();

            if (deviceConfig == null)
            {
                return new AnalyzationResult(
                    AnalyzationResultType.ConfigFileNotAvailable);
            }

            // The && chain stops at the first term that fails. A missing PZD_79 becomes 0 through
            // ?? and so gives OK. For every other parameter the lifted comparison null == 0 is
            // false, so a missing value also gives OK instead of an error. Example: PZD_79 = 5
            // with all the others 0 gives ErrorPending. PZD_79 = 5 with PZD_598 = 3, or with
            // PZD_598 absent, gives OK.
            if ((deviceConfig.GetNumericValue(ParamID.PZD_79) ?? 0) != 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_598) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_599) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_671) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_615) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1338) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1601) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1748) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1757) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1889) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1945) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1953) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_597) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_809) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1308) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_596) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1461) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1418) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_372) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_557) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_684) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_480) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_482) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_664) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_679) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_594) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_595) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_593) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_417) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_421) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_420) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_419) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_418) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_707) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_385) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_386) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_387) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_390) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_494) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_495) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_388) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_530) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_675) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_676) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_677) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_678) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_708) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1526) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_173) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_269) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_268) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_302) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_481) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_479) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_270) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_718) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1563) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1653) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1655) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1585) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_108) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_2043) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1654) == 0 &&
                deviceConfig.GetNumericValue(ParamID.PZD_1714) == 0)
            {
                // This is reached only when PZD_79 is non-zero and every other listed parameter is
                // present and zero. The result carries no message text.
                return new AnalyzationResult(
                    AnalyzationResultType.ErrorPending);

            }

            // OK is returned whenever the condition fails, including when the data is incomplete.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
