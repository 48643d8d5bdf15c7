/*
 * Lists the UI languages as a contiguous numbering from 0 to 38, each tied to a culture code
 * through its CultureName attribute. Unlike EnumLangId, whose values are Windows language IDs such
 * as 1031 for German, these numbers are plain indices, so the two enums cannot be converted into
 * each other by a cast.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Language
{
    public enum LanguageType
    {
        /// <summary>
        /// None (-1) stands for no language and carries no culture code.
        /// </summary>
        None = -1,
        
        [CultureName("iv-IV")]
        Developer = 0,

        [CultureName("de-DE")]
        German = 1,

        /// <summary>
        /// English is British English (en-GB); US English is EnglishUS at 38.
        /// </summary>
        [CultureName("en-GB")]
        English = 2,

        [CultureName("fr-FR")]
        French = 3,

        [CultureName("es-ES")]
        Spanish = 4,

        [CultureName("it-IT")]
        Italian = 5,

        [CultureName("ru-RU")]
        Russian = 6,

        [CultureName("pl-PL")]
        Polish = 7,

        [CultureName("pt-PT")]
        Portuguese = 8,

        [CultureName("tr-TR")]
        Turkish = 9,

        [CultureName("hu-HU")]
        Hungarian = 10,

        /// <summary>
        /// Chinese is the mainland code zh-CN; Taiwan and Hong Kong are the separate members 36 and
        /// 37.
        /// </summary>
        [CultureName("zh-CN")]
        Chinese = 11,

        [CultureName("nl-NL")]
        Dutch = 12,

        [CultureName("cs-CZ")]
        Czech = 13,

        [CultureName("ro-RO")]
        Romanian = 14,

        [CultureName("ja-JP")]
        Japanese = 15,

        [CultureName("bg-BG")]
        Bulgarian = 16,

        [CultureName("da-DK")]
        Danish = 17,

        [CultureName("el-GR")]
        Greek = 18,

        [CultureName("fi-FI")]
        Finnish = 19,

        [CultureName("ko-KR")]
        Korean = 20,

        [CultureName("sv-SE")]
        Swedish = 21,

        [CultureName("vi-VN")]
        Vietnamese = 22,

        [CultureName("ar-SA")]
        Arabic = 23,

        [CultureName("et-EE")]
        Estonian = 24,

        [CultureName("hr-HR")]
        Croatian = 25,

        [CultureName("lt-LT")]
        Lithuanian = 26,

        [CultureName("lv-LV")]
        Latvian = 27,

        [CultureName("nb-NO")]
        Norwegian = 28,

        [CultureName("sk-SK")]
        Slovak = 29,

        [CultureName("sl-SI")]
        Slovenian = 30,

        /// <summary>
        /// Serbian uses the Latin-script Serbia code, matching EnumLangId.Serbian_Latin rather than
        /// Serbian_Cyrillic.
        /// </summary>
        [CultureName("sr-Latn-RS")]
        Serbian = 31,

        [CultureName("th-TH")]
        Thai = 32,

        [CultureName("id-ID")]
        Indonesian = 33,

        /// <summary>
        /// Persian corresponds to EnumLangId.Farsi.
        /// </summary>
        [CultureName("fa-IR")]
        Persian = 34,

        [CultureName("mk-MK")]
        Macedonian = 35,

        /// <summary>
        /// Regional variants the programs offer besides the languages above; they take the next
        /// free numbers, so the stored numbers of the languages above stay as they are.
        /// </summary>
        [CultureName("zh-TW")]
        ChineseTaiwan = 36,

        [CultureName("zh-HK")]
        ChineseHongKong = 37,

        [CultureName("en-US")]
        EnglishUS = 38,
    }
}
