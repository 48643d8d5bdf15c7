/*
 * Maps LanguageType members to and from culture names through the CultureNameAttribute on each
 * member. Lookups scan the cached list of all types except None and stop at the first match.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Language
{
    public static class LanguageTypeHelper
    {
        /// <summary>
        /// Built once per process in Enum.GetValues order, which decides which type wins when
        /// several share a culture name.
        /// </summary>
        private static readonly List<LanguageType> AllTypes = EnumHelper<LanguageType>.GetValues().Where(x => x != LanguageType.None).ToList();

        public static bool IsDefined(int languageTypeValue)
        {
            return Enum.IsDefined(typeof(LanguageType), languageTypeValue);
        }

        public static CultureNameAttribute GetCultureName(this LanguageType languageType)
        {
            // The as-cast gives null when no CultureNameAttribute comes back.
            return TypeEnumHelper<LanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) as CultureNameAttribute;
        }

        public static string GetCultureFourLetterName(this LanguageType languageType)
        {
            var cultureName = TypeEnumHelper<LanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) as CultureNameAttribute;

            return cultureName?.FourLetterName;
        }

        public static string GetCultureTwoLetterName(this LanguageType languageType)
        {
            var cultureName = TypeEnumHelper<LanguageType>.GetAttribute(languageType, typeof(CultureNameAttribute)) as CultureNameAttribute;

            return cultureName?.TwoLetterName;
        }

        public static CultureInfo GetCultureInfo(this LanguageType languageType)
        {
            var cultureName = GetCultureName(languageType);

            if (cultureName != null)
            {
                // The CultureInfo constructor throws when the stored name is not a known culture.
                return new CultureInfo(cultureName.FourLetterName);
            }

            return null;
        }

        public static LanguageType GetLanguageType(this CultureInfo cultureInfo)
        {
            // Only the two-letter language is passed, so the region is ignored: de-AT maps to the
            // first type whose TwoLetterName is "de".
            return GetLanguageTypeValue(cultureInfo.TwoLetterISOLanguageName);
        }

        public static LanguageType GetLanguageTypeValue(string cultureName)
        {
            // A null name throws here; empty or whitespace input maps to Developer.
            cultureName = cultureName.Trim();

            if (string.IsNullOrEmpty(cultureName))
                return LanguageType.Developer;

            var type = LanguageType.None;

            // With FourLetter (e.g. de-DE)
            if (cultureName.Contains('-'))
            {
                try
                {
                    // No match, or a type without the attribute, throws inside First and is
                    // caught, leaving None so the two-letter pass runs.
                    type = AllTypes.First(x => string.Equals(cultureName, x.GetCultureName().FourLetterName, StringComparison.CurrentCultureIgnoreCase));
                }
                catch (Exception e)
                {
                    type = LanguageType.None;
                }
            }

            // With TwoLetter (e.g. de)
            if (type == LanguageType.None)
            {
                try
                {
                    // "de-CH" with no exact entry still matches a "de-DE" type through "de".
                    var tl = cultureName.Split(new[] { '-' })[0];

                    type = AllTypes.First(x => string.Equals(tl, x.GetCultureName().TwoLetterName, StringComparison.CurrentCultureIgnoreCase));
                }
                catch (Exception e)
                {
                    // Unmatched names such as "xx" fall back to English.
                    type = LanguageType.English;
                }
            }

            return type;
        }
    }
}
