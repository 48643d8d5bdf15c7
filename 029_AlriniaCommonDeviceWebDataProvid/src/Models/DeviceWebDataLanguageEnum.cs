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
        /// The web service's numeric language codes as the document view of CDT2 (017) names them
        /// (ItemN is code N). They follow the order above except that code 8 is Turkish and code 9
        /// Portuguese (the document view shows the Turkish flag for Item8). UNKNOWN is undefined.
        /// </summary>
        UNKNOWN = undefined,
        Item0 = undefined,
        Item1 = de_DE,
        Item2 = en_US,
        Item3 = fr_FR,
        Item4 = es_ES,
        Item5 = it_IT,
        Item6 = ru_RU,
        Item7 = pl_PL,
        Item8 = tr_TR,
        Item9 = pt_PT,
        Item10 = hu_HU,
        Item11 = zh_CN,
        Item12 = nl_NL,
        Item13 = cs_CZ,
        Item14 = ro_RO,
        Item15 = ja_JP,
        Item16 = bg_BG,
        Item17 = da_DK,
        Item18 = el_GR,
        Item19 = fi_FI,
        Item20 = ko_KR,
        Item21 = sv_SE,
        Item22 = vi_VN,
        Item23 = ar_SA,
        Item24 = et_EE,
        Item25 = hr_HR,
        Item26 = lt_LT,
        Item27 = lv_LV,
        Item28 = no_NO,
        Item29 = sk_SK,
        Item30 = sl_SI,
        Item31 = sr_Latn_CS,
        Item32 = th_TH,
        Item33 = id_ID,
        Item34 = fa_IR,
        Item35 = mk_MK,

        /// <summary>
        /// Code the document view maps Chinese (Taiwan) to and shows with the Turkish flag, as
        /// Item8; a code of its own, not one of the languages above.
        /// </summary>
        TU
    }
}
