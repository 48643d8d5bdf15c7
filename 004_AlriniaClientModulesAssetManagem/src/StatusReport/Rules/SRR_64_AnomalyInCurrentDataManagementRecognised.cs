/*
 * Decides whether a snapshot shows the anomaly this rule reports, listing one multiturn actuator
 * product type as valid. AnalyzeImpl picks one of two checks by revision. Both read string value
 * 1754 from the device config file, decide from its prefix whether the device is affected, and if
 * so count matching events in EventsSub10 against a threshold kept under rule SRR_20. A missing
 * config file yields ConfigFileNotAvailable, and a null value yields OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_64_AnomalyInCurrentDataManagementRecognised : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_64"; 
            }
        }

        /// <summary>
        /// Highest revision that AnalyzeImpl accepts; revisions outside 1 and 2 throw.
        /// </summary>
        public override uint LatestRevision
        {
            get
            {
                return 2;
            }
        }


        /// <summary>
        /// A hit is shown yellow on the customer side but red on the service side.
        /// </summary>
        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; }}

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Red; }}

        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                    };

        #endregion

        #region Constructors

        public SRR_64_AnomalyInCurrentDataManagementRecognised(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                case 2:
                    return AnalyzeImplRev2();
                default:
                    // Any other revision, including 0, throws instead of falling back to a known
                    // check.
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // The same firmware string is read after a null check on the config file itself,
            // like the other rules.
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            var fwStr = configFile.GetStringValue(1754);
            if (fwStr == null)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = null");
            }
            // ToUpper makes this prefix match case-insensitive, and only this prefix counts as
            // unaffected, so every other non-null value goes on to the event count.
            if (fwStr.ToUpper().StartsWith("Z131.355/04"))
            {
                //ok
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = " + fwStr);
            }
            else
            {
                // The threshold is read as variable MaxFatalErrorCount under SRR_20, not as a
                // setting of this rule.
                var treshold = GetVariable("MaxFatalErrorCount", "SRR_20");

                // Counts events with class 36 and code 12. For example, a threshold of 3 with
                // three such events gives ErrorPending, while two give OK.
                if (EventsSub10.Count(x => x.ClassId == 36 && x.CodeId == 12) >= treshold) 
                {
                    return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                }
                else
                {
                    return new AnalyzationResult(AnalyzationResultType.OK);
                }

            }
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            var configFile = SnapshotFile.GetDeviceConfigFile();
            if (configFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }
            var fwStr = configFile.GetStringValue(1754);
            if (fwStr == null)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = null");
            }

            // Unlike revision 1, matching here is case-sensitive, and only these listed prefixes
            // count as affected. A value starting with Z131.355/04, or any unlisted value, returns
            // OK with the value in the message.
            var affectedFirmware = fwStr.StartsWith("Z043.577/")
                || fwStr.StartsWith("Z100.940/")
                || fwStr.StartsWith("Z119.146/")
                || fwStr.StartsWith("Z131.355/01")
                || fwStr.StartsWith("Z131.355/02")
                || fwStr.StartsWith("Z131.355/03");

            if (!affectedFirmware)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "PRM_1754 = " + fwStr);
            }

            var treshold = GetVariable("MaxFatalErrorCount", "SRR_20");

            // Uses the same event filter and comparison as revision 1, so reaching the threshold
            // exactly is enough for ErrorPending.
            if (EventsSub10.Count(x => x.ClassId == 36 && x.CodeId == 12) >= treshold)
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
