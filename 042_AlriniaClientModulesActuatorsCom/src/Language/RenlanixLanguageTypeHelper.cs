/*
 * Converts between RenlanixLanguageType values, their integer codes and culture names. Each
 * value's culture name comes from its CultureNameAttribute. A lookup by name tries an exact
 * case-insensitive match first and then a match on the part before the first hyphen.
 */
namespace Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Language
{
    using System;
    using System.Globalization;
    using System.Linq;

    using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
    using Alrinia.Client.Modules.Utils.Common.Logic.Language;
    using Alrinia.Common.Service.Renlanix.Language;

    /// <summary>
    /// Maps RenlanixLanguageType values to cultures via their CultureNameAttribute, and culture
    /// names back to values.
    /// </summary>
    public static class RenlanixLanguageTypeHelper
    {
        public static bool IsDefined(this int languageTypeValue)
        {
            return Enum.IsDefined(typeof(RenlanixLanguageType), languageTypeValue);
        }

        public static CultureInfo GetCultureInfo(this int languageTypeValue)
        {
            // Undefined codes throw here, while the enum overload returns null for a value that
            // has no culture name.
            if (!IsDefined(languageTypeValue)) throw new ArgumentException();
            return GetCultureInfo((RenlanixLanguageType)languageTypeValue);
        }

        public static string GetCultureName(this RenlanixLanguageType languageType)
        {
            // Null when the value carries no CultureNameAttribute.
            return (TypeEnumHelper<RenlanixLanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) as CultureNameAttribute)?.TwoLetterName;
        }

        public static CultureInfo GetCultureInfo(this RenlanixLanguageType languageType)
        {
            var name = GetCultureName(languageType);
            return name != null ? new CultureInfo(name) : null;
        }

        public static RenlanixLanguageType GetLanguageTypeValue(string cultureName)
        {
            // A null name throws here before any lookup.
            cultureName = cultureName.Trim();
            // None is left out so it can never match; below, it only marks that the exact search
            // found nothing.
            var availableLanguages = ((RenlanixLanguageType[])Enum.GetValues(typeof(RenlanixLanguageType))).Where(x => x != RenlanixLanguageType.None);
            RenlanixLanguageType language;
            try
            {
                // First throws when no value matches, and the catch turns that into None so the
                // fallback runs.
                language = availableLanguages.First(x => string.Equals(cultureName, GetCultureName(x), StringComparison.CurrentCultureIgnoreCase));
            }
            catch
            {
                language = RenlanixLanguageType.None;
            }
            if (language == RenlanixLanguageType.None)
            {
                try
                {
                    // Compares only the text before the first hyphen, so a name like de-AT matches
                    // a value whose culture name is de or de-DE, and the first such value in enum
                    // order wins. Any failure, including a value without a culture name, is
                    // wrapped in a general Exception.
                    language = availableLanguages.First(x => string.Equals(cultureName.Split('-')[0], GetCultureName(x).Split('-')[0], StringComparison.CurrentCultureIgnoreCase));
                }
                catch (Exception e)
                {
                    throw new Exception("Language not available!", e);
                }
            }
            return language;
        }
    }
}
