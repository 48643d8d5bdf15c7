/*
 * Checks a device snapshot for conspicuous events, with AnalyzeImpl picking the revision to run.
 * Revision 1 looks at the device event log and the EventsSub10 events. Revision 2 compares the
 * save time of a temperature-time chart file with the snapshot creation time, against a configured
 * day limit. Both revisions return OK or ErrorPending, and return early when a needed input is
 * missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// Conspicuity events SubRule
    /// </summary>
    public class SRR_35_ConspicuityEvents : SRR_Base
    {
        #region Public Properties

        /// <inheritdoc />
        public override string ID => "SRR_35";

        /// <inheritdoc />
        public override uint LatestRevision => 2;

        /// <inheritdoc />
        public override TrafficLightColor CustomerColor => TrafficLightColor.None;

        /// <inheritdoc />
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;

        /// <inheritdoc />
        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="statusReportRuleConfigs">config for the sub rule</param>
        /// <param name="subRules">list of sub_rules needed for this rule</param>
        public SRR_35_ConspicuityEvents(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
        : base(statusReportRuleConfigs, subRules)
        {
        }
        #endregion

        #region Protected Methods

        /// <inheritdoc />
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            // Only revisions 1 and 2 are handled; any other value, including 0, throws
            // ArgumentOutOfRangeException.
            switch (revision)
            {
                case 1:
                    return AnalyzeImplRev1();
                case 2:
                    return AnalyzeImplRev2();
                default:
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            // A missing event log file ends the check with EventlogFileNotAvailable before any
            // events are looked at.
            var eventlogFile = SnapshotFile.GetDeviceEventLogFile();
            if (eventlogFile is null)
            {
                return new AnalyzationResult(AnalyzationResultType.EventlogFileNotAvailable);
            }

            // An event log that holds no events at all counts as ErrorPending, not OK.
            if (!eventlogFile.EventLog.EventListOrdered.Any())
            {
                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
            }

            // With a non-empty log, any entry in EventsSub10 makes the result ErrorPending, and an
            // empty EventsSub10 yields OK.
            var result = EventsSub10.Any() ? AnalyzationResultType.ErrorPending : AnalyzationResultType.OK;
            return new AnalyzationResult(result);
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            // The save time comes from the TemperatureTime chart file fetched with argument 1.
            var chartFile = SnapshotFile.GetChartFile(Characteristics.Enums.ChartFileType.TemperatureTime, 1);
            var chartTime = chartFile.ChartFileHeader.SaveTime;
            var snapshotTime = SnapshotFile.GetDeviceSnapshotCreationTime();
            // Without a snapshot creation time the gap can't be measured, so the rule passes as OK
            // and records the reason as free text.
            if (!snapshotTime.HasValue)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, "Snapshot file time is null");
            }
            var deltaDay = snapshotTime.Value - chartTime;
            // The day limit is read from the variable CompValTag under SUB_10 and cast to double
            // for the comparison.
            var limit = GetVariable("CompValTag", "SUB_10");
            // Example: a snapshot taken 10.5 days after the chart save with a limit of 7 gives
            // 10.5 > 7, so OK. A gap of 5 days, or exactly 7, gives ErrorPending because the test
            // is strict.
            var result = deltaDay.TotalDays > (double)limit ? AnalyzationResultType.OK : AnalyzationResultType.ErrorPending;
            return new AnalyzationResult(result);
        }
        #endregion
    }
}
