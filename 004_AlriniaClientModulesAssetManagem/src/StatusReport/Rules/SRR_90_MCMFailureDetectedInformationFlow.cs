/*
 * Flags an error when the device configuration and the event log together match one pattern. The
 * pattern is a tag 1164 starting with "ACV", a non-zero data value 598, a hardware tag 1764 whose
 * eighth character is H, G, I, Q, T, V, W or Y (or which is too short or missing to test), tag
 * 2798 equal to 1 and data 485 not equal to 1. Each failed check returns OK at once with a short
 * reason string. Only when all of them pass does it search the inherited EventsSub1 list for a
 * class-11, code-598 event among the three entries after the last class-36, code-1 event.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.EventLog.Events;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_90_MCMFailureDetectedInformationFlow : SRR_Base
    {
        #region Constructors

        public SRR_90_MCMFailureDetectedInformationFlow(StatusReportRuleConfigs statusReportRuleConfigs, List<SUB_Base> subRules)
            : base(statusReportRuleConfigs, subRules)
        {
        }

        #endregion

        #region Properties

        public override string ID
        {
            get { return "SRR_90"; }
        }

        public override uint LatestRevision
        {
            get { return 1; }
        }

        public override TrafficLightColor CustomerColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override TrafficLightColor ServiceColor
        {
            get { return TrafficLightColor.Red; }
        }

        public override ProductType[] ValidProducts { get; } = new ProductType[1];

        #endregion

        #region Public Methods and Operators

        #endregion

        /// <summary>
        /// Revision 1 is the only analysis; any other revision throws ArgumentOutOfRangeException
        /// instead of falling back.
        /// </summary>
        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            AnalyzationResult res;
            switch (revision)
            {
                case 1:
                    res = AnalyzeImplRev1();
                    break;
                default:
                    throw new ArgumentOutOfRangeException("revision", revision, null);
            }

            return res;
        }

        private AnalyzationResult AnalyzeImplRev1()
        {
            var theCfgFile = SnapshotFile.GetDeviceConfigFile();
            if (theCfgFile == null)
            {
                return new AnalyzationResult(AnalyzationResultType.ConfigFileNotAvailable);
            }

            // Trimmed and upper-cased so that a value such as " acv12" passes the prefix test
            // below; a missing value stays null through the null-conditional chain and returns OK
            // with an empty value in the reason.
            string tagTypPLSio = theCfgFile.GetStringValue(1164, DataObjectType.Tag)?.Trim().ToUpper();

            if (tagTypPLSio == null || !tagTypPLSio.TrimStart().StartsWith("ACV"))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_1164 = {tagTypPLSio}");
            }

            var pzd598 = theCfgFile.GetNumericValue(598, DataObjectType.Data);

            // Under lifted nullable comparison a missing 598 value is not equal to 0, so analysis
            // continues past this check; only an actual 0 returns OK here.
            if (pzd598 == 0)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PZD_598 = {pzd598:x8}");
            }

            var tagHardware = theCfgFile.GetStringValue(1764, DataObjectType.Tag);
            // Index 7 is the eighth character, so "ABCDEFGH" has 'H' there and moves on to the
            // next check. A null tag, or one shorter than eight characters, skips this test and
            // also continues.
            if (tagHardware != null && tagHardware.Length >= 8 && !"HGIQTVWY".Contains(tagHardware.ToUpper()[7]))
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"No letter of (H;G;I;Q;T;V;W;Y) on 8th index");
            }

            if (theCfgFile.GetNumericValue(2798, DataObjectType.Tag) != 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PRM_2798 != 1");          
            }

            if (theCfgFile.GetNumericValue(485, DataObjectType.Data) == 1)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"PZD_485 == 1");
            }

            // LastOrDefault picks the last matching entry in list order; with none, the rule
            // reports OK.
            var eventSystemActive = EventsSub1.LastOrDefault(x => x.ClassId == 36 && x.CodeId == 1);
            if (eventSystemActive == null)
            {
                return new AnalyzationResult(AnalyzationResultType.OK, $"No \"System active\" event");
            }

            var indexSystemActive = EventsSub1.IndexOf(eventSystemActive);

            // Pre-increment moves past the found event before each read, so it is never rechecked.
            // With the event at index 5 in a list of 7, only index 6 is read, because 7 and 8 fail
            // the bound check.
            for (var i = 0; i < 3; i++)
            {
                if (++indexSystemActive < EventsSub1.Count)
                {
                    var nextEvent = EventsSub1[indexSystemActive];
                    if (nextEvent.ClassId == 11 && nextEvent.CodeId == 598)
                    {
                        return new AnalyzationResult(AnalyzationResultType.ErrorPending);
                    }
                }
            }
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
