/*
 * Status-report sub-rule SUB_6 that decides from the snapshot's device configuration and event log
 * whether an error is pending. It compares dates taken from the serial strings in parameters 1763
 * and 1884 and treats QC-prefixed 1763 values as OK. Otherwise it reports ErrorPending unless the
 * event log holds an event with class 34 and code 2088. Missing files or parameters end the
 * analysis early with their own result types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SUB_6_MWGTestOriginal : SUB_Base
    {
        #region Properties
        public override string ID => "SUB_6";
        public override uint LatestRevision => 1;
        #endregion

        #region Construction
        public SUB_6_MWGTestOriginal(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Analyzation
        /// <inheritdoc/>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revision 1 is implemented; any other requested revision throws
            // ArgumentOutOfRangeException.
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
            SnapshotDetailFileDeviceConfig deviceConfig = SnapshotFile.GetDeviceConfigFile();

            //Config file missing
            if (deviceConfig == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Both parameters are read as current values, and a null value for either stops the
            // rule with MissingValues before any date is derived.
            string prm1763 = deviceConfig.GetStringValue(1763, DataObjectType.Current);
            //Missing values
            if (prm1763 == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            string prm1884 = deviceConfig.GetStringValue(1884, DataObjectType.Current);
            //Missing values
            if (prm1884 == null)
            {
                return new AnalyzationResult(AnalyzationResultType.MissingValues);
            }

            DateTime? mwgSerialDate = GetDateFromBoardSerial(prm1884);
            DateTime? actuatorSerialDate = GetDateFromSerial(prm1763);

            // Eighteen weeks in ticks: 18 × 7 × 24 × 60 × 60 = 10,886,400 seconds, times 10^7
            // ticks per second gives 108,864,000,000,000 ticks.
            const long eighteenWeeks = (long)(18 * 7 * 24 * 60 * 60 * 1E7);
            TimeSpan eighteenWeeksSpan = new TimeSpan(eighteenWeeks);

            //All serial numbers must be valid
            if (actuatorSerialDate.HasValue && mwgSerialDate.HasValue)
            {

                // Example: a PRM_1884 date in week 1 and a PRM_1763 date 20 weeks later gives OK.
                // A gap of 10 weeks, or a PRM_1763 date before the PRM_1884 date, falls through to
                // the QC and event-log checks.
                if (actuatorSerialDate > mwgSerialDate && (actuatorSerialDate - mwgSerialDate
                                                           > eighteenWeeksSpan))
                {
                    return new AnalyzationResult(AnalyzationResultType.OK,
                        "actuatorSerialDate > mwgSerialDate && actuatorSerialDate - mwgSerialDate > eighteenWeeks");
                }
            }
            else
            {
                // If either date could not be derived, the rule does not judge the device and
                // returns OK with both values in the message.
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1763 ({actuatorSerialDate}) or PRM_1884 ({mwgSerialDate}) not set or not valid date");
            }

            //Check if QC Actuator
            if ((prm1763.Trim().ToUpper()).StartsWith("QC"))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "prm1763.Trim().ToUpper().StartsWith(\"QC\")");
            }

            //Eventlog file missing
            SnapshotDetailFileEventLog eventLogFile = SnapshotFile.GetDeviceEventLogFile();
            if (eventLogFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            const ushort eclassID = 34;
            const ushort ecodeID = 2088;

            // One matching event anywhere in the ordered list is enough; its position and the
            // number of matches do not matter.
            bool nomTorqueCloseExists =
                    eventLogFile.EventLog.EventListOrdered.Any(x => x.ClassId == eclassID && x.CodeId == ecodeID);

            return nomTorqueCloseExists
                ? new AnalyzationResult(AnalyzationResultType.OK, "nomTorqueCloseExists")
                : new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }
        #endregion
    }
}
