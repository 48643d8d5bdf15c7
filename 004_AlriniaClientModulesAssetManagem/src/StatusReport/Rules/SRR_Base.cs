/*
 * Common base for status-report rules built on RuleBase. Subclasses supply the ID, revision,
 * customer and service colours and valid products; the base turns these into a default
 * StatusReportRuleConfigSRR and into localized texts. The texts come from LocalizationServiceSRR
 * through text IDs held in the rule's configuration, so they depend on RuleConfig being a
 * StatusReportRuleConfigSRR. GetColor maps a recommendation type to the matching colour.
 */
#region

using System;
using System.Collections.Generic;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

#endregion

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules
{
    public abstract class SRR_Base : RuleBase
    {
        protected SRR_Base(StatusReportRuleConfigs reportRuleConfigs, List<SUB_Base> subRules)
            : base(reportRuleConfigs, subRules)
        {
        }

        #region Properties

        public StatusReportRuleConfigSRR StatusReportRuleConfigSRR
        {
            // This is a direct cast: a RuleConfig of another type throws InvalidCastException on
            // every access, which affects the text getters and ToString.
            get { return (StatusReportRuleConfigSRR)this.RuleConfig; }
        }

        /// <summary>
        /// Off by default; a subclass overrides it to make GetTextService append analysis details.
        /// </summary>
        protected virtual bool AddAdditionalInfoToServiceText { get; } = false;

        public abstract TrafficLightColor CustomerColor { get; }

        public abstract TrafficLightColor ServiceColor { get; }

        public abstract ProductType[] ValidProducts { get; }

        #endregion

        #region Public Methods and Operators

        public virtual string GetTextName(LanguageType langType)
        {
            return LocalizationServiceSRR.Instance.GetText(this.StatusReportRuleConfigSRR.NameTextId, langType);
        }

        public virtual string GetTextCustomer(LanguageType langType)
        {
            return LocalizationServiceSRR.Instance.GetText(this.StatusReportRuleConfigSRR.CustomerTextId, langType);
        }

        public virtual string GetTextService(LanguageType langType, AnalyzationResult analyzationResult)
        {
            var serviceInfoText =
                LocalizationServiceSRR.Instance.GetText(this.StatusReportRuleConfigSRR.ServiceTextId, langType);

            if (AddAdditionalInfoToServiceText)
            {
                // Details are appended only when a result with non-null AdditionalInformation is
                // passed; a null result leaves the text unchanged. The output is the service text,
                // a blank line, the localized details label, a colon, then the information.
                if (analyzationResult?.AdditionalInformation != null)
                {
                    serviceInfoText += $"\n\n{SoftwareTexts.T_SelectionDialog_Details_402}:\n{analyzationResult.AdditionalInformation}";
                }
            }

            return serviceInfoText;
        }

        public TrafficLightColor GetColor(RecommendationItemType type)
        {
            switch (type)
            {
                case RecommendationItemType.Service:
                    return this.ServiceColor;
                case RecommendationItemType.Customer:
                    return this.CustomerColor;
                case RecommendationItemType.None:
                    return TrafficLightColor.None;
                default:
                    // Unknown enum values throw instead of falling back to a colour.
                    throw new ArgumentOutOfRangeException("type", type, null);
            }
        }

        public override string ToString()
        {
            return string.Format("{0} | {1} | {2}", StatusReportRuleConfigSRR.NameTextId, StatusReportRuleConfigSRR.CustomerColor, StatusReportRuleConfigSRR.ID);
        }

        protected override StatusReportRuleConfigBase GetDefaultConfig()
        {
            // Revision is taken from LatestRevision and the colours from the overrides, so a
            // freshly built default configuration always targets the newest analysis revision.
            return new StatusReportRuleConfigSRR()
            {
                ID = this.ID,
                Revision = LatestRevision,
                CustomerColor = CustomerColor,
                ServiceColor = ServiceColor,
                ComparisonVariables = this.GetComparisionVariables(),
            };
        }
        #endregion
    }
}
