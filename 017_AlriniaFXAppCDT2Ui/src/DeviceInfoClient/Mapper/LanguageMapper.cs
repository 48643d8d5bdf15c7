using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Mapper
{
    /// <summary>
    /// Extension that maps an interface language to the language value the web service expects.
    /// </summary>
    public static class LanguageMapper
    {
        /// <summary>
        /// Never fails: any interface language without a case gets Item2.
        /// </summary>
        public static DeviceWebDataLanguageEnum MapToLanguageEnum(this LanguageType languageType)
        {
            switch (languageType)
            {
                case LanguageType.zh_CN: return DeviceWebDataLanguageEnum.Item11;
                case LanguageType.en_En: return DeviceWebDataLanguageEnum.Item2;
                case LanguageType.fr_FR: return DeviceWebDataLanguageEnum.Item3;
                case LanguageType.de_DE: return DeviceWebDataLanguageEnum.Item1;
                case LanguageType.it_IT: return DeviceWebDataLanguageEnum.Item5;
                case LanguageType.pl_PL: return DeviceWebDataLanguageEnum.Item7;
                case LanguageType.da_DK: return DeviceWebDataLanguageEnum.Item17;
                case LanguageType.ru_RU: return DeviceWebDataLanguageEnum.Item6;
                case LanguageType.es_ES: return DeviceWebDataLanguageEnum.Item4;
                case LanguageType.sv_SE: return DeviceWebDataLanguageEnum.Item21;
                // zh_TW maps to TU, so its documents show the same flag as Item8.
                case LanguageType.zh_TW: return DeviceWebDataLanguageEnum.TU;
                // EnUS maps to Item1, not to the Item2 that en_En uses.
                case LanguageType.EnUS: return DeviceWebDataLanguageEnum.Item1;
                case LanguageType.tr_TR: return DeviceWebDataLanguageEnum.Item8;
                case LanguageType.hu_HU: return DeviceWebDataLanguageEnum.Item10;
                case LanguageType.cs_CZ: return DeviceWebDataLanguageEnum.Item13;
                case LanguageType.ro_RO: return DeviceWebDataLanguageEnum.Item14;
                case LanguageType.ja_JP: return DeviceWebDataLanguageEnum.Item15;
                case LanguageType.bg_BG: return DeviceWebDataLanguageEnum.Item16;
                case LanguageType.el_GR: return DeviceWebDataLanguageEnum.Item18;
                case LanguageType.fi_FI: return DeviceWebDataLanguageEnum.Item19;
                case LanguageType.ko_KO: return DeviceWebDataLanguageEnum.Item20;
                case LanguageType.vi_VN: return DeviceWebDataLanguageEnum.Item22;
                case LanguageType.ar_SA: return DeviceWebDataLanguageEnum.Item23;
                case LanguageType.et_EE: return DeviceWebDataLanguageEnum.Item24;
                case LanguageType.nl_NL: return DeviceWebDataLanguageEnum.Item12;
                case LanguageType.hr_HR: return DeviceWebDataLanguageEnum.Item25;
                case LanguageType.lt_LT: return DeviceWebDataLanguageEnum.Item26;
                case LanguageType.lv_LV: return DeviceWebDataLanguageEnum.Item27;
                case LanguageType.no_NO: return DeviceWebDataLanguageEnum.Item28;
                case LanguageType.sk_SK: return DeviceWebDataLanguageEnum.Item29;
                case LanguageType.sl_SL: return DeviceWebDataLanguageEnum.Item30;
                case LanguageType.sr_SP: return DeviceWebDataLanguageEnum.Item31;
                case LanguageType.th_TH: return DeviceWebDataLanguageEnum.Item32;
                case LanguageType.id_ID: return DeviceWebDataLanguageEnum.Item33;
                case LanguageType.ar_Ar: return DeviceWebDataLanguageEnum.Item34;
                case LanguageType.mk_MK: return DeviceWebDataLanguageEnum.Item35;
                // Item2 is the value that en_En maps to, so an unmapped language asks for the same
                // documents as en_En.
                default:
                    //Default language
                    return DeviceWebDataLanguageEnum.Item2;
            }
        }
    }
}
