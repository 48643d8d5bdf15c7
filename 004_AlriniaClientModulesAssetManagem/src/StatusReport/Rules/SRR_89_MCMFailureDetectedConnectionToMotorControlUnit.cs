/*
 * Detects a connection failure between an MCM and the motor control unit by combining
 * device-configuration parameters with the event log. The rule first narrows to configurations
 * whose PRM_1164 starts with ACV and whose PZD_598 is non-zero; failing either returns OK with the
 * observed value. It then uses the 8th character of PRM_1764 and two further values to decide
 * whether to consult the event log. In the log it finds the last event of class 36, code 1, and
 * reports ErrorPending if one of the next three events in EventsSub1 has class 11, code 598.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    /// <summary>
    /// MCM-Failure detected connection to motor control unit
    /// </summary>
    public class SRR_89_MCMFailureDetectedConnectionToMotorControlUnit : SRR_Base
    {
        #region Object infos

        public override string ID { get; } = "SRR_89";
        public override uint LatestRevision { get; } = 1;
        public override TrafficLightColor CustomerColor { get; } = TrafficLightColor.Red;
        public override TrafficLightColor ServiceColor { get; } = TrafficLightColor.Red;
        public override Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType[] ValidProducts { get; } =
        {
            Alrinia.Client.Modules.Utils.Common.Logic.Actuator.ProductType.Generic
        };

        #endregion

        #region Constructors

        public SRR_89_MCMFailureDetectedConnectionToMotorControlUnit(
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
                    throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            Snapshot.SnapshotDetailFileDeviceConfig config = SnapshotFile.GetDeviceConfigFile();
            if (config == null)
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);


            #region Environmental effect
            // #1
            const string stringExpectedStart = "ACV";
            // Trimming and upper-casing make the prefix test ignore whitespace and case, so "
            // acv…" also passes. A missing parameter gives null, which returns OK.
            var varServiceType = config.GetStringValue(1164, DataObjectType.PRM)?.Trim().ToUpper();
            if (varServiceType is null || !varServiceType.TrimStart().StartsWith(stringExpectedStart))
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1164 = {varServiceType}");

            // #2
            var varMsg01 = config.GetNumericValue(598, DataObjectType.PZD);
            // The message shows the value as eight hex digits.
            if (varMsg01 == 0x0)
                return new AnalyzationResult(AnalyzationResultType.OK, $"PZD_598 = {varMsg01:x8}");

            // #3
            var varINtypBLCNo = config.GetStringValue(1764, DataObjectType.PRM);
            // PRM_2798 and PZD_485 matter only when the letter is detected. In that case both must
            // equal 1 for the event log to be checked; otherwise the rule ends with a plain OK.
            var isSpecReceived = config.GetNumericValue(2798, DataObjectType.PRM);
            var varCANdevDetect = config.GetNumericValue(485, DataObjectType.PZD);
            // Only the character at index 7 is tested. A null string, or one of 7 characters or
            // fewer, counts as not detected.
            bool isSpecDetected = varINtypBLCNo != null && varINtypBLCNo.Length > 7 ?
                "GHIQTVWY".Contains(varINtypBLCNo.ToUpper()[7]) :
                false;

            // if HMI B/C(GHIQTVWY) is not detected, or it is detected and spec is received, check event
            if (!isSpecDetected || (isSpecReceived == 1 && varCANdevDetect == 1))
            {
                // LastOrDefault picks the latest matching entry in list order. If there is none,
                // the rule returns OK with a message.
                var lastActiveEvent = EventsSub1.LastOrDefault(
                x => x.ClassId == 36 && x.CodeId == 1);
                if (lastActiveEvent is not null)
                {
                    int lastActiveEventIndex = EventsSub1.IndexOf(lastActiveEvent);
                    // next three events, which occur one after the other in a cyclical manner
                    for (int i = 0; i < 3; i++)
                    {
                        int nextEventIndex = lastActiveEventIndex + i + 1;
                        // Example: with the match at index 10 and 12 events, only index 11 is
                        // inspected. Indices 12 and 13 lie past the end and are skipped.
                        if (nextEventIndex < EventsSub1.Count)
                        {
                            EventBase nextEvent = EventsSub1[nextEventIndex];
                            if (nextEvent.ClassId == 11 &&
                                nextEvent.CodeId == 598)
                            {
                                return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                            }
                        }
                    }
                }
                else
                    return new AnalyzationResult(AnalyzationResultType.OK, "No \"System active\" event");
            }

            #endregion

            // Reached when none of the following events matched or when the event check was
            // skipped.
            return new AnalyzationResult(AnalyzationResultType.OK);
        }

        #endregion
    }
}
