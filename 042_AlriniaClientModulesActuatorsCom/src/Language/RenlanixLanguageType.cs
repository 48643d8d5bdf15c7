/*
 * Numbers device languages and ties each one to a culture name through the CultureName attribute,
 * whose type comes from the language logic namespace imported above; values run from -1 to 35
 * without gaps.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Common.Service.Renlanix.Language
{
    public enum RenlanixLanguageType
    {
        /// <summary>
        /// None is -1, below every real language, and carries no CultureName attribute.
        /// </summary>
        None = -1,

        /// <summary>
        /// Developer is 0, the default of the enum, and its culture name is empty rather than a
        /// language code.
        /// </summary>
        [CultureName("")]
        Developer = 0,

        [CultureName("de")]
        German = 1,

        [CultureName("en")]
        English = 2,

        [CultureName("fr")]
        French = 3,

        /// <summary>
        /// Despite the member name Spain, the code es is the language code for Spanish, not a
        /// country code.
        /// </summary>
        [CultureName("es")]
        Spain = 4,

        [CultureName("it")]
        Italian = 5,

        [CultureName("ru")]
        Russian = 6,

        [CultureName("pl")]
        Polish = 7,

        [CultureName("pt")]
        Portuguese = 8,

        [CultureName("tr")]
        Turkish = 9,

        [CultureName("hu")]
        Hungarian = 10,

        /// <summary>
        /// Chinese uses the neutral code zh, with no script or region part.
        /// </summary>
        [CultureName("zh")]
        Chinese = 11,

        [CultureName("nl")]
        Dutch = 12,

        [CultureName("cs")]
        Czech = 13,

        [CultureName("ro")]
        Romanian = 14,

        [CultureName("ja")]
        Japanese = 15,

        [CultureName("bg")]
        Bulgarian = 16,

        [CultureName("da")]
        Danish = 17,

        [CultureName("el")]
        Greek = 18,

        [CultureName("fi")]
        Finnish = 19,

        [CultureName("ko")]
        Korean = 20,

        [CultureName("sv")]
        Swedish = 21,

        [CultureName("vi")]
        Vietnamese = 22,

        [CultureName("ar")]
        Arabic = 23,

        [CultureName("et")]
        Estonian = 24,

        [CultureName("hr")]
        Croatian = 25,

        [CultureName("lt")]
        Lithuanian = 26,

        [CultureName("lv")]
        Latvian = 27,

        /// <summary>
        /// Norwegian uses nb, the ISO code for Bokmål, rather than no.
        /// </summary>
        [CultureName("nb")]
        Norwegian = 28,

        [CultureName("sk")]
        Slovak = 29,

        [CultureName("sl")]
        Slovenian = 30,

        [CultureName("sr")]
        Serbian = 31,

        [CultureName("th")]
        Thai = 32,

        [CultureName("id")]
        Indonesian = 33,

        [CultureName("fa")]
        Persian = 34,

        [CultureName("mk")]
        Macedonian = 35
    }
}
