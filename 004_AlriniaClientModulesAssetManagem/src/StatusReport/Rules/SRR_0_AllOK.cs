/*
 * Defines the rule reported when nothing is wrong. It applies to every product type, shows green
 * to both customer and service, and its analysis always returns OK. All three text getters return
 * the same localized no-errors text, whatever language is requested.
 */
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public class SRR_0_AllOK : SRR_Base
    {
        /// <summary>
        /// Expression-bodied, so the text is fetched from SoftwareTexts on every call instead of
        /// being captured once.
        /// </summary>
        private static string _everythingFineString => SoftwareTexts.T_KPIAnalysis_NoErrorsDetected;

        public override string ID => "SRR_0";
        public override uint LatestRevision => 1;
        public override TrafficLightColor CustomerColor => TrafficLightColor.Green;
        public override TrafficLightColor ServiceColor => TrafficLightColor.Green;
        public override ProductType[] ValidProducts { get; } = EnumHelper.GetValues<ProductType>().ToArray();

        /// <summary>
        /// With null configs, RuleConfig comes from GetDefaultConfig. With null sub-rules,
        /// GetSubRule and the base properties built on it cannot be used on this rule.
        /// </summary>
        public SRR_0_AllOK()
            : base(null, null)
        {
        }

        public override string GetTextName(LanguageType langType)
        {
            return _everythingFineString;
        }

        public override string GetTextCustomer(LanguageType langType)
        {
            return _everythingFineString;
        }

        public override string GetTextService(LanguageType langType, AnalyzationResult dummy)
        {
            return _everythingFineString;
        }

        protected override AnalyzationResult AnalyzeImpl(uint revision)
        {
            return new AnalyzationResult(AnalyzationResultType.OK);
        }
    }
}
