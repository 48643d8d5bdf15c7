/*
 * Maps the client's interface language onto the language value used by the device web data models,
 * through one extension method on LanguageType. The method is a single switch that returns
 * straight from each case, with no state and no other calls, so it can be used from any thread and
 * in any order.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Mapper
{
    /// <summary>
    /// Being static and non-generic lets MapToLanguageEnum be called as an extension, for example
    /// languageType.MapToLanguageEnum(), wherever this namespace is imported.
    /// </summary>
    public static class LanguageMapper
    {
        /// <summary>
        /// Never fails: any interface language without a case gets en_US.
        /// </summary>
        public static DeviceWebDataLanguageEnum MapToLanguageEnum(this LanguageType languageType)
        {
            // Each case returns directly, so no case falls through and the order of cases does not
            // change any result.
            switch (languageType)
            {
                case LanguageType.Chinese: return DeviceWebDataLanguageEnum.zh_CN;
                // English and EnglishUS (below) both give en_US, so the mapping cannot be
                // reversed: from en_US alone there is no way to tell which of the two was chosen.
                case LanguageType.English: return DeviceWebDataLanguageEnum.en_US;
                case LanguageType.French: return DeviceWebDataLanguageEnum.fr_FR;
                // Worked example: LanguageType.German matches this case and returns de_DE at once,
                // without reaching the later cases or the default.
                case LanguageType.German: return DeviceWebDataLanguageEnum.de_DE;
                case LanguageType.Italian: return DeviceWebDataLanguageEnum.it_IT;
                case LanguageType.Polish: return DeviceWebDataLanguageEnum.pl_PL;
                case LanguageType.Danish: return DeviceWebDataLanguageEnum.da_DK;
                case LanguageType.Russian: return DeviceWebDataLanguageEnum.ru_RU;
                case LanguageType.Spanish: return DeviceWebDataLanguageEnum.es_ES;
                case LanguageType.Swedish: return DeviceWebDataLanguageEnum.sv_SE;
                // ChineseTaiwan maps to TU, so its documents show the same flag as Turkish (tr_TR).
                case LanguageType.ChineseTaiwan: return DeviceWebDataLanguageEnum.TU;
                case LanguageType.EnglishUS: return DeviceWebDataLanguageEnum.en_US;
                case LanguageType.Turkish: return DeviceWebDataLanguageEnum.tr_TR;
                case LanguageType.Hungarian: return DeviceWebDataLanguageEnum.hu_HU;
                case LanguageType.Czech: return DeviceWebDataLanguageEnum.cs_CZ;
                case LanguageType.Romanian: return DeviceWebDataLanguageEnum.ro_RO;
                case LanguageType.Japanese: return DeviceWebDataLanguageEnum.ja_JP;
                case LanguageType.Bulgarian: return DeviceWebDataLanguageEnum.bg_BG;
                case LanguageType.Greek: return DeviceWebDataLanguageEnum.el_GR;
                case LanguageType.Finnish: return DeviceWebDataLanguageEnum.fi_FI;
                case LanguageType.Korean: return DeviceWebDataLanguageEnum.ko_KR;
                case LanguageType.Vietnamese: return DeviceWebDataLanguageEnum.vi_VN;
                case LanguageType.Arabic: return DeviceWebDataLanguageEnum.ar_SA;
                case LanguageType.Estonian: return DeviceWebDataLanguageEnum.et_EE;
                case LanguageType.Dutch: return DeviceWebDataLanguageEnum.nl_NL;
                case LanguageType.Croatian: return DeviceWebDataLanguageEnum.hr_HR;
                case LanguageType.Lithuanian: return DeviceWebDataLanguageEnum.lt_LT;
                case LanguageType.Latvian: return DeviceWebDataLanguageEnum.lv_LV;
                case LanguageType.Norwegian: return DeviceWebDataLanguageEnum.no_NO;
                case LanguageType.Slovak: return DeviceWebDataLanguageEnum.sk_SK;
                case LanguageType.Slovenian: return DeviceWebDataLanguageEnum.sl_SI;
                // Serbian is the only target here written with a script part (Latn) between the
                // language and the region.
                case LanguageType.Serbian: return DeviceWebDataLanguageEnum.sr_Latn_CS;
                case LanguageType.Thai: return DeviceWebDataLanguageEnum.th_TH;
                case LanguageType.Indonesian: return DeviceWebDataLanguageEnum.id_ID;
                case LanguageType.Persian: return DeviceWebDataLanguageEnum.fa_IR;
                // A new LanguageType member needs its own case above the default; without one it
                // still compiles and returns en_US with no error or warning.
                case LanguageType.Macedonian: return DeviceWebDataLanguageEnum.mk_MK;
                // en_US is the value that English maps to, so an unmapped language asks for the same
                // documents as English.
                default:
                    //Default language
                    return DeviceWebDataLanguageEnum.en_US;
            }
        }
    }
}
