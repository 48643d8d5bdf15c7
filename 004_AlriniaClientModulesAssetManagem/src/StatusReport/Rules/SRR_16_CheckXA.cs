/*
 * Rule SRR_16 checks PZD_595 in the device configuration and, when that value is zero, looks for a
 * matching error in the event log. The error event comes from the SUB_9_FirstError sub-rule. That
 * event is then checked against the PRM_1875 string, the firmware version and nearby sub-10 events
 * to decide between OK and ErrorPending. Each early return reports what stopped the check: a
 * missing configuration, a missing value, a missing event log, or a non-zero configured value.
 */
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Parameters;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_16_CheckXA : SRR_Base_InternalError
    {
        public override string ID => "SRR_16";
        public override uint LatestRevision => 2;

        public override TrafficLightColor CustomerColor => TrafficLightColor.Yellow;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Yellow;
        public override ProductType[] ValidProducts { get; } =
        {
            ProductType.Unknown,
            ProductType.RENLANIX_Type_III
        };

        /// <summary>
        /// The base constructor receives the literal values 14 and 595 along with the configs and
        /// sub-rules.
        /// </summary>
        public SRR_16_CheckXA(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules, 14, 595)
        {
        }

        /// <summary>
        /// A revision value without a case throws. Revision 2 equals LatestRevision.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            switch (revision)
            {
                case 1: return AnalyzeImplRev1();
                case 2: return AnalyzeImplRev2();
                default: throw new ArgumentOutOfRangeException(nameof(revision), revision, null);
            }
        }

        private AnalyzationResult AnalyzeImplRev2()
        {
            var deviceConfigFile = SnapshotFile.GetDeviceConfigFile();
            if (deviceConfigFile == null)
            {
                return new AnalyzationResult(
                    AnalyzationResultType.ConfigFileNotAvailable);
            }

            // A null value gives MissingValues. A non-zero value gives ErrorPending straight away,
            // with the value in the message, and no event log is needed for that.
            var currentXA = deviceConfigFile.GetNumericValue(ParamID.PZD_595);
            if (!currentXA.HasValue)
            {
                return new AnalyzationResult(
                    AnalyzationResultType.MissingValues);
            }

            if (currentXA.Value != 0)
            {
                return new AnalyzationResult(
                    AnalyzationResultType.ErrorPending,
                    $"PZD_{_codeId} = {currentXA} in configuration.");
            }

            var eventLogFile = SnapshotFile.GetDeviceEventLogFile();
            if (eventLogFile == null)
            {
                return new AnalyzationResult(
                    AnalyzationResultType.EventlogFileNotAvailable);
            }

            // This step is reached only when PZD_595 is present and equal to zero.
            if (!ErrorInEventLogAndSub9AndSub10(out var errorEvent))
            {
                return new AnalyzationResult(
                    AnalyzationResultType.OK,
                    $"PZD_{_codeId} is not active in event log.");
            }

            var xo133 = deviceConfigFile.GetStringValue(ParamID.PRM_1875);
            // The comparison ignores surrounding whitespace and letter case, so " z133.547/03x"
            // matches. A value that does not match is always an error.
            if (xo133.Trim().ToUpper().StartsWith("Z133.547/03"))
            {
                var k9k10VM044 = deviceConfigFile.GetFirmwareVersion();
                // An unknown firmware version counts as OK. For example, 6.9.1 goes on to the
                // event window check, while 6.9.2 and 6.10.0 return OK.
                if (k9k10VM044 == null || 
                    k9k10VM044 >= new Version(6,9,2))
                {
                    return new AnalyzationResult(
                        AnalyzationResultType.OK,
                        $"{nameof(ParamID.PRM_1759)} >= 06.09.02");
                }

                // The window starts three seconds before the error event and stops just before it.
                // For an error at 12:00:10, events from 12:00:07 up to but not including 12:00:10
                // count. Any class/code pair 36/10, 34/2041 or 34/2036 in that window makes the
                // result OK.
                var date3 = errorEvent.TimeStamp.AddSeconds(-3);

                if (EventsSub10
                    .Where(x => x.TimeStamp >= date3 &&
                                x.TimeStamp < errorEvent.TimeStamp)
                    .Any(x =>
                        (x.ClassId == 36 &&
                         x.CodeId == 10) ||
                        (x.ClassId == 34 &&
                         x.CodeId == 2041) ||
                        (x.ClassId == 34 &&
                         x.CodeId == 2036)))
                {
                    return new AnalyzationResult(
                        AnalyzationResultType.OK,
                        $"No events 3 seconds before error event.");
                }
            }
            else
            {
                return new AnalyzationResult(
                    AnalyzationResultType.ErrorPending,
                    $"{nameof(ParamID.PRM_1875)} do not start with Z133.547/03");
            }

            // This is reached only when the prefix matched, the firmware is below 6.9.2 and no
            // listed event was found in the window.
            return new AnalyzationResult(AnalyzationResultType.ErrorPending);
        }

        /// <summary>
        /// SetParamter must run before Analyze so that the sub-rule uses this rule's class, code
        /// and sub-10 events. errorEvent is set even when the result is false, but callers should
        /// use it only when true is returned.
        /// </summary>
        private bool ErrorInEventLogAndSub9AndSub10(out EventBase errorEvent)
        {
            var sub9 = GetSubRule<SUB_9_FirstError>();
            sub9.SetParamter(_classId, _codeId, EventsSub10);
            var result = sub9.Analyze();
            errorEvent = sub9.LastErrorEvent;
            return result.ResultType == AnalyzationResultType.ErrorPending;
        }
    }
}
