using System.Globalization;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using JetBrains.Annotations;

namespace Alrinia.Client.Modules.Localization.Common.Logic.Service {
    /// <summary>
    ///     CultureInfo mit eigener Parent Implementierung
    /// </summary>
    public class FallbackCultureInfo : CultureInfo {
        [PublicAPI]
        public LanguageType LanguageType { get; }

        public FallbackCultureInfo ParentCulture { get; private set; }

        /// <summary>
        /// The language type is derived from the culture name, so it applies to each link of the
        /// chain separately.
        /// </summary>
        private FallbackCultureInfo(string name) : base(name) {
            LanguageType = LanguageTypeHelper.GetLanguageTypeValue(name);
        }

        /// <summary>
        /// The explicit chain wins; without a fallback the framework's own parent (e.g. "de" for
        /// "de-DE") is used, so the chain ends at the invariant culture either way.
        /// </summary>
        public override CultureInfo Parent => ParentCulture ?? base.Parent;

        /// <summary>
        ///     Erstellt 
        /// </summary>
        /// <param name="name">Ausgangsculture</param>
        /// <param name="fallbackName1">Erster Fallback: Wird erst genutzt wenn der Eintrag in der Ausgangsculture nicht existiert</param>
        /// <param name="fallbackName2">Zweiter Fallback: Wird erst genutzt wenn weder in <paramref name="name"/>, noch in <paramref name="fallbackName1"/> eine Verionrg gefunden wurde</param>
        [PublicAPI]
        public static FallbackCultureInfo Create(string name, string fallbackName1 = null,
            string fallbackName2 = null) {
            var cultureInfo = new FallbackCultureInfo(name);
            FallbackCultureInfo firstFallbackCulture = null;
            if (fallbackName1 != null) {
                firstFallbackCulture = new FallbackCultureInfo(fallbackName1);
                cultureInfo.ParentCulture = firstFallbackCulture;
            }

            // A second fallback is ignored when no first fallback is given, since it can only hang
            // below the first one.
            if (fallbackName2 != null && firstFallbackCulture != null) {
                firstFallbackCulture.ParentCulture = new FallbackCultureInfo(fallbackName2);
            }

            return cultureInfo;
        }
    }
}
