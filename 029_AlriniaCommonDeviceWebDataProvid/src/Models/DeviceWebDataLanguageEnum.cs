namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// Document languages as the application knows them; the name is culture-style (de_DE), the
    /// service is asked with the part before the underscore.
    /// </summary>
    public enum DeviceWebDataLanguageEnum
    {
        undefined,
        de_DE,
        en_US,
        fr_FR,
        es_ES,
        it_IT,
        ru_RU,
        pl_PL,
        pt_PT,
        tr_TR,
        hu_HU,
        zh_CN,
        nl_NL,
        cs_CZ,
        ro_RO,
        ja_JP,
        bg_BG,
        da_DK,
        el_GR,
        fi_FI,
        ko_KR,
        sv_SE,
        vi_VN,
        ar_SA,
        et_EE,
        hr_HR,
        lt_LT,
        lv_LV,
        no_NO,
        sk_SK,
        sl_SI,
        sr_Latn_CS,
        th_TH,
        id_ID,
        fa_IR,
        mk_MK,

        /// <summary>
        /// Code the document view maps Chinese (Taiwan) to and shows with the Turkish flag, as
        /// tr_TR; a code of its own, not one of the languages above.
        /// </summary>
        TU
    }
}
