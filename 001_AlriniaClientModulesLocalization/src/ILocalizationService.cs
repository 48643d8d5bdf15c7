/*
 * Declares a contract for looking up localized text by resource key, optionally in a given
 * language.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service
{
    public interface ILocalizationService
    {
        string GetText(string resourceKey);
        string GetText(string resourceKey, LanguageType languageType);
    }
}
