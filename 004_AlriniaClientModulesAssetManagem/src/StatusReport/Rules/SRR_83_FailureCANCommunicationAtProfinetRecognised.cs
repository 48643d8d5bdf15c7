/*
 * Reports a CAN communication failure as ErrorPending only when the snapshot's device
 * configuration shows one combination of values: PRM 598, 853, 2309 and 600 all zero, and PRM 181
 * equal to 5. The checks run in a fixed order. The first parameter that deviates ends the analysis
 * with OK and a message naming that parameter. AnalyzeImpl dispatches by revision, and revision 1
 * is the only one.
 */
using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Failure CAN communication at Profinet recognised
    /// </summary>
    public class SRR_83_FailureCANCommunicationAtProfinetRecognised : SRR_Base
    {
        #region Object infos

        public override string ID { get; } = "SRR_83";
        public override uint LatestRevision { get; } = 1;
        public override TrafficLightColor CustomerColor { get; } = TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor { get; } = TrafficLightColor.Red;

        public override Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType[] ValidProducts { get; } =
        {
            Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.Generic
        };

        #endregion

        #region Constructors

        public SRR_83_FailureCANCommunicationAtProfinetRecognised(
            StatusReportRuleConfigs statusReportRuleConfigs,
            List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Protected and private methods

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();

                default:
                    // Revisions other than 1 throw, so LatestRevision must not be raised without
                    // adding a new case.
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            Snapshot.SnapshotDetailFileDeviceConfig config = SnapshotFile.GetDeviceConfigFile();
            // Without a device configuration no parameter can be read, so the rule reports the
            // file as unavailable instead of returning OK.
            if (config == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);

            #region Environmental effect

            const ushort capture_direction = 598;
            // Each guard returns OK with the deviating parameter in the message. For example,
            // PRM_598 = 1 returns OK with "PRM_598 != 0", and the later parameters are never read.
            if (config.GetNumericValue(capture_direction, DataObjectType.PRM) != 0)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_{capture_direction} != 0");

            const ushort capture_torque = 853;
            if (config.GetNumericValue(capture_torque, DataObjectType.PRM) != 0)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_{capture_torque} != 0");

            const ushort capture_can_io_load = 2309;
            if (config.GetNumericValue(capture_can_io_load, DataObjectType.PRM) != 0)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_{capture_can_io_load} != 0");

            const ushort active = 181;
            // Unlike the other guards, this one requires an exact value of 5. A value of 3 returns
            // OK with "PRM_181 != 5".
            if (config.GetNumericValue(active, DataObjectType.PRM) != 5)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_{active} != 5");

            const ushort inverter_present = 600;
            if (config.GetNumericValue(inverter_present, DataObjectType.PRM) != 0)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_{inverter_present} != 0");

            #endregion

            // Reached only when every preceding guard has passed.
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }

        #endregion
    }
}
