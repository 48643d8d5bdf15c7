/*
 * Reports status rule SRR_66 when a Value 1 group event with code 619 is followed within 50
 * milliseconds by a non-1 event, but only on devices whose firmware version is below 05.07.00. The
 * firmware version comes from the device configuration file; without that file the result is
 * ConfigFileNotAvailable. Events come from EventsSub1, are filtered to GroupEvent with code 619
 * and are cast before the timing scan.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_66_ConspicuousnessDurationWrnHeatingAndFirmware : SRR_Base
    {
        #region Properties

        public override string ID
        {
            get
            {
                return "SRR_66"; 
            }
        }

        public override uint LatestRevision
        {
            get
            {
                return 1;
            }
        }


        public override TrafficLightColor CustomerColor { get { return TrafficLightColor.Yellow; }}

        public override TrafficLightColor ServiceColor { get { return TrafficLightColor.Yellow; }}

        public override ProductType[] ValidProducts { get; } = new ProductType[]
                    {
                        ProductType.AC_ActuatorsResources_DevGroup_Multiturn,
                    };

        #endregion

        #region Constructors

        public SRR_66_ConspicuousnessDurationWrnHeatingAndFirmware(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Returns a new, empty list on every call, so this rule supplies no comparison variables.
        /// </summary>
        protected override List<ComparisonVariable> GetComparisionVariables()
        {
            return new List<ComparisonVariable>
            {
            };
        }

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
            var devConfF = SnapshotFile.GetDeviceConfigFile();
            if (devConfF == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            var fwver = devConfF.GetFirmwareVersion();

            // The string parses to version 5.7.0, so firmware 5.7.0 or later returns OK without
            // looking at any events.
            if (fwver >= new Version("05.07.00"))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "Firmwareversion "+ fwver + " >= 05.07.00");
            }


            var entries = EventsSub1.Where(x => (x is GroupEvent && x.CodeId == 619)).Cast<GroupEvent>().ToList();


            DateTime? start = null;
            // The arguments are days, hours, minutes, seconds and milliseconds, so the window is
            // 50 ms.
            var duration = new TimeSpan(0,0,0,0,50);
            // Events are scanned in the order EventsSub1 yields them. A Value 1 event overwrites
            // start, and start is never cleared, so each later non-1 event is measured against the
            // most recent Value 1 event. Example: Value 1 at 10.000 s and Value 0 at 10.040 s
            // gives 40 ms and ErrorPending; at 10.060 s the scan goes on. A non-1 event seen
            // before any Value 1 event is skipped.
            foreach (var e in entries)
            {
                if (e.Value == 1)
                {
                    start = e.TimeStamp;

                }
                else 
                {
                    if (start != null && (e.TimeStamp - start.Value) <= duration)
                    {
                        return new AnalyzationResult(AnalyzationResultType.ErrorPending);

                    }
                }
            }


            // No short gap was found; the message carries the number of code 619 events scanned,
            // which may be 0.
            return new AnalyzationResult(AnalyzationResultType.OK, "PZD_619 count: " + entries.Count);
        }
        #endregion
    }
}
