/*
 * Reports a pending error when either the position fault value or the torque fault value in the
 * device config is non-zero. AnalyzeImpl passes revision 1 to AnalyzeImplRev1, which needs only
 * the config file and treats absent values as no fault.
 */
using System.Collections.Generic;
using System;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary><![CDATA[
    /// SRR_1
    /// Überprüfungsweg: Statusmeldung aus Steuerungsdatei (PRM_268, PRM_269)
    /// Revision  Change
    /// 1         Initial
    /// ]]></summary>
    public class SRR_1_TorqueError : SRR_Base
    {
        /// <summary>
        /// Passes the configuration and the sub rules to the base unchanged.
        /// </summary>
        public SRR_1_TorqueError(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #region properties
        public override string ID
        {
            get
            {
                return @"SRR_1";
            }
        }

        public override uint LatestRevision
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Red for customers, while the service color below stays Yellow.
        /// </summary>
        public override TrafficLightColor CustomerColor
        {
            get
            {
                return TrafficLightColor.Red;
            }
        }

        public override TrafficLightColor ServiceColor
        {
            get
            {
                return TrafficLightColor.Yellow;
            }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[] // valid for all actuators
        {
            ProductType.All
        };
        #endregion

        #region base class implementation
        /// <summary>
        /// Only revision 1 is handled; any other value throws ArgumentOutOfRangeException.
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

        private AnalyzationResult AnalyzeImplRev1()
        {
            var snapshotFileDeviceConfig = SnapshotFile.GetDeviceConfigFile();
            if (snapshotFileDeviceConfig == null)
            {
                // Without the config file no check runs, and this rule never reads the event log.
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            //check if FY_PositionContFault (PRM_268) or FY_TorqueContFault (PRM_269) are true -> 1.
            var faultyPositionContFaults = snapshotFileDeviceConfig.GetNumericValue(268, DataObjectType.Parameter); // Max: 4 -> 2.
            var faultyTorqueContFaults = snapshotFileDeviceConfig.GetNumericValue(269, DataObjectType.Parameter); // Max: 4 -> 2.

            
            // An absent value counts as no fault, so this rule never returns MissingValues; any
            // non-zero value, such as 1 in either parameter, gives ErrorPending.
            if ((faultyPositionContFaults.HasValue && faultyPositionContFaults != 0) ||
                (faultyTorqueContFaults.HasValue && faultyTorqueContFaults != 0))
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending); 
            }
         
            // Reached when each value is absent or zero.
            return new AnalyzationResult(AnalyzationResultType.OK); 
           
        }
        #endregion
    }
}
