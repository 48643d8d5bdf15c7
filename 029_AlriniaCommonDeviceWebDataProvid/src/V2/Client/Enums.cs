namespace Alrinia.Common.DeviceWebData.Provider.V2.Client
{
    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum Languages
    {
        [System.Runtime.Serialization.EnumMember(Value = @"undefined")]
        Undefined = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"de_DE")]
        De_DE = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"en_US")]
        En_US = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"fr_FR")]
        Fr_FR = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"es_ES")]
        Es_ES = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"it_IT")]
        It_IT = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"ru_RU")]
        Ru_RU = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"pl_PL")]
        Pl_PL = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"pt_PT")]
        Pt_PT = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"tr_TR")]
        Tr_TR = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"hu_HU")]
        Hu_HU = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"zh_CN")]
        Zh_CN = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"nl_NL")]
        Nl_NL = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"cs_CZ")]
        Cs_CZ = 13,

        [System.Runtime.Serialization.EnumMember(Value = @"ro_RO")]
        Ro_RO = 14,

        [System.Runtime.Serialization.EnumMember(Value = @"ja_JP")]
        Ja_JP = 15,

        [System.Runtime.Serialization.EnumMember(Value = @"bg_BG")]
        Bg_BG = 16,

        [System.Runtime.Serialization.EnumMember(Value = @"da_DK")]
        Da_DK = 17,

        [System.Runtime.Serialization.EnumMember(Value = @"el_GR")]
        El_GR = 18,

        [System.Runtime.Serialization.EnumMember(Value = @"fi_FI")]
        Fi_FI = 19,

        [System.Runtime.Serialization.EnumMember(Value = @"ko_KR")]
        Ko_KR = 20,

        [System.Runtime.Serialization.EnumMember(Value = @"sv_SE")]
        Sv_SE = 21,

        [System.Runtime.Serialization.EnumMember(Value = @"vi_VN")]
        Vi_VN = 22,

        [System.Runtime.Serialization.EnumMember(Value = @"ar_SA")]
        Ar_SA = 23,

        [System.Runtime.Serialization.EnumMember(Value = @"et_EE")]
        Et_EE = 24,

        [System.Runtime.Serialization.EnumMember(Value = @"hr_HR")]
        Hr_HR = 25,

        [System.Runtime.Serialization.EnumMember(Value = @"lt_LT")]
        Lt_LT = 26,

        [System.Runtime.Serialization.EnumMember(Value = @"lv_LV")]
        Lv_LV = 27,

        [System.Runtime.Serialization.EnumMember(Value = @"no_NO")]
        No_NO = 28,

        [System.Runtime.Serialization.EnumMember(Value = @"sk_SK")]
        Sk_SK = 29,

        [System.Runtime.Serialization.EnumMember(Value = @"sl_SI")]
        Sl_SI = 30,

        [System.Runtime.Serialization.EnumMember(Value = @"sr_Latn_CS")]
        Sr_Latn_CS = 31,

        [System.Runtime.Serialization.EnumMember(Value = @"th_TH")]
        Th_TH = 32,

        [System.Runtime.Serialization.EnumMember(Value = @"id_ID")]
        Id_ID = 33,

        [System.Runtime.Serialization.EnumMember(Value = @"fa_IR")]
        Fa_IR = 34,

        [System.Runtime.Serialization.EnumMember(Value = @"mk_MK")]
        Mk_MK = 35
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum OrderCompany
    {
        [System.Runtime.Serialization.EnumMember(Value = @"WM")]
        WM = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SCB")]
        SCB = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"SCM")]
        SCM = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"AUMAFRANCE")]
        AUMAFRANCE = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"ALRINIA")]
        ALRINIA = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"PRISANIA")]
        PRISANIA = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PRIDATRA")]
        PRIDATRA = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"WOF")]
        WOF = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"SCK")]
        SCK = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"HASELHOFER")]
        HASELHOFER = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"GFC")]
        GFC = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"ALRINIA1")]
        ALRINIA1 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"PRIDATRA1")]
        PRIDATRA1 = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"PRISANIA1")]
        PRISANIA1 = 13
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum DocumentTypeCompany
    {
        [System.Runtime.Serialization.EnumMember(Value = @"WM")]
        WM = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"SCB")]
        SCB = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"SCM")]
        SCM = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"AUMAFRANCE")]
        AUMAFRANCE = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"ALRINIA")]
        ALRINIA = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"PRISANIA")]
        PRISANIA = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"PRIDATRA")]
        PRIDATRA = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"WOF")]
        WOF = 7,

        [System.Runtime.Serialization.EnumMember(Value = @"SCK")]
        SCK = 8,

        [System.Runtime.Serialization.EnumMember(Value = @"HASELHOFER")]
        HASELHOFER = 9,

        [System.Runtime.Serialization.EnumMember(Value = @"GFC")]
        GFC = 10,

        [System.Runtime.Serialization.EnumMember(Value = @"ALRINIA1")]
        ALRINIA1 = 11,

        [System.Runtime.Serialization.EnumMember(Value = @"PRIDATRA1")]
        PRIDATRA1 = 12,

        [System.Runtime.Serialization.EnumMember(Value = @"PRISANIA1")]
        PRISANIA1 = 13
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "10.9.0.0 (Newtonsoft.Json v11.0.0.0)")]
    public enum DocumentTypeDocType
    {
        [System.Runtime.Serialization.EnumMember(Value = @"TechnicalDatasheet")]
        TechnicalDatasheet = 0,

        [System.Runtime.Serialization.EnumMember(Value = @"WiringDiagram")]
        WiringDiagram = 1,

        [System.Runtime.Serialization.EnumMember(Value = @"Legend")]
        Legend = 2,

        [System.Runtime.Serialization.EnumMember(Value = @"OperatingManual")]
        OperatingManual = 3,

        [System.Runtime.Serialization.EnumMember(Value = @"OperatingManualAdditional")]
        OperatingManualAdditional = 4,

        [System.Runtime.Serialization.EnumMember(Value = @"InspectionCert")]
        InspectionCert = 5,

        [System.Runtime.Serialization.EnumMember(Value = @"Manual")]
        Manual = 6,

        [System.Runtime.Serialization.EnumMember(Value = @"3DPDF")]
        _3DPDF = 7
    }
}
