/*
 * Legal texts settings for this application: fixed version strings for the privacy policy and the
 * terms of use, and a localized shutdown text.
 */
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.ViewTemplates.FX.View.LegalTexts;

namespace Alrinia.Client.Apps.Desktop.ImaticExplorer3.Common.LegalTexts
{
    public class ImaticExplorerLegalTextsService : LegalTextsServiceBase
    {
        protected override string PrivacyPolicyVersion => "01.01";

        protected override string TermsOfUseVersion => "01.01";

        protected override string GetShutDownText()
        {
            return SoftwareTexts.T_ImaticExplorerTermsOfUseAndPrivacyPolicyMustBeAccepted;
        }
    }
}
