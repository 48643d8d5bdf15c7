namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_35_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_36_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_37_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_38_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_39_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_4_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_40_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_41_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_42_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_43_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_44_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_45_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_46_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_47_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_48_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_49_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_5_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_50_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_51_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_52_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_53_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_53_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_54_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_54_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_55_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_56_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_57_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_58_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_58_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_59_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_59_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_6_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_60_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_60_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_61_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_61_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_62_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_62_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_63_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_63_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_64_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_64_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_65_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_65_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_66_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_66_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_67_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_67_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_68_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_68_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_69_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_69_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_7_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_70_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_70_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_71_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_71_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_8_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_9_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_82EEE635_CE0C_4A9A_A9BF_DA25969648CC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_82EEE635-CE0C-4A9A-A9BF-DA25969648CC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_82EEE635_CE0C_4A9A_A9BF_DA25969648CC_1 {
            get {
                return ResourceManager.GetString("PARAM_82EEE635-CE0C-4A9A-A9BF-DA25969648CC_1", resourceCulture);
            }
        }
        
        public static string PARAM_82EEE635_CE0C_4A9A_A9BF_DA25969648CC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_82EEE635-CE0C-4A9A-A9BF-DA25969648CC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_82EEE635_CE0C_4A9A_A9BF_DA25969648CC_2 {
            get {
                return ResourceManager.GetString("PARAM_82EEE635-CE0C-4A9A-A9BF-DA25969648CC_2", resourceCulture);
            }
        }
        
        public static string PARAM_8346162B_36B6_4E75_BE43_089E88317FAF_1 {
            get {
                return ResourceManager.GetString("PARAM_8346162B-36B6-4E75-BE43-089E88317FAF_1", resourceCulture);
            }
        }
        
        public static string PARAM_8346162B_36B6_4E75_BE43_089E88317FAF_2 {
            get {
                return ResourceManager.GetString("PARAM_8346162B-36B6-4E75-BE43-089E88317FAF_2", resourceCulture);
            }
        }
        
        public static string PARAM_836724C8_4B3C_4AC9_92EE_750628D0F790_0_1 {
            get {
                return ResourceManager.GetString("PARAM_836724C8-4B3C-4AC9-92EE-750628D0F790_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_836724C8_4B3C_4AC9_92EE_750628D0F790_1 {
            get {
                return ResourceManager.GetString("PARAM_836724C8-4B3C-4AC9-92EE-750628D0F790_1", resourceCulture);
            }
        }
        
        public static string PARAM_836724C8_4B3C_4AC9_92EE_750628D0F790_1_1 {
            get {
                return ResourceManager.GetString("PARAM_836724C8-4B3C-4AC9-92EE-750628D0F790_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_836724C8_4B3C_4AC9_92EE_750628D0F790_2 {
            get {
                return ResourceManager.GetString("PARAM_836724C8-4B3C-4AC9-92EE-750628D0F790_2", resourceCulture);
            }
        }
        
        public static string PARAM_83728DB0_809D_44C1_B38B_B839A76A1EE7_1 {
            get {
                return ResourceManager.GetString("PARAM_83728DB0-809D-44C1-B38B-B839A76A1EE7_1", resourceCulture);
            }
        }
        
        public static string PARAM_83728DB0_809D_44C1_B38B_B839A76A1EE7_2 {
            get {
                return ResourceManager.GetString("PARAM_83728DB0-809D-44C1-B38B-B839A76A1EE7_2", resourceCulture);
            }
        }
        
        public static string PARAM_84382417_C39C_4EAF_8BE2_110F0A54950C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_84382417-C39C-4EAF-8BE2-110F0A54950C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_84382417_C39C_4EAF_8BE2_110F0A54950C_1 {
            get {
                return ResourceManager.GetString("PARAM_84382417-C39C-4EAF-8BE2-110F0A54950C_1", resourceCulture);
            }
        }
        
        public static string PARAM_84382417_C39C_4EAF_8BE2_110F0A54950C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_84382417-C39C-4EAF-8BE2-110F0A54950C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_84382417_C39C_4EAF_8BE2_110F0A54950C_2 {
            get {
                return ResourceManager.GetString("PARAM_84382417-C39C-4EAF-8BE2-110F0A54950C_2", resourceCulture);
            }
        }
        
        public static string PARAM_8447FA0B_F7F2_4608_9871_12B4D15C03AF_1 {
            get {
                return ResourceManager.GetString("PARAM_8447FA0B-F7F2-4608-9871-12B4D15C03AF_1", resourceCulture);
            }
        }
        
        public static string PARAM_8447FA0B_F7F2_4608_9871_12B4D15C03AF_2 {
            get {
                return ResourceManager.GetString("PARAM_8447FA0B-F7F2-4608-9871-12B4D15C03AF_2", resourceCulture);
            }
        }
        
        public static string PARAM_84A15A68_903B_4BF9_9B13_7D5BE67E9148_0_1 {
            get {
                return ResourceManager.GetString("PARAM_84A15A68-903B-4BF9-9B13-7D5BE67E9148_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_84A15A68_903B_4BF9_9B13_7D5BE67E9148_1 {
            get {
                return ResourceManager.GetString("PARAM_84A15A68-903B-4BF9-9B13-7D5BE67E9148_1", resourceCulture);
            }
        }
        
        public static string PARAM_84A15A68_903B_4BF9_9B13_7D5BE67E9148_1_1 {
            get {
                return ResourceManager.GetString("PARAM_84A15A68-903B-4BF9-9B13-7D5BE67E9148_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_84A15A68_903B_4BF9_9B13_7D5BE67E9148_2 {
            get {
                return ResourceManager.GetString("PARAM_84A15A68-903B-4BF9-9B13-7D5BE67E9148_2", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0128_B4C7_58DC_7F26_7CCD65EFFDFF_1 {
            get {
                return ResourceManager.GetString("PARAM_85AA0128-B4C7-58DC-7F26-7CCD65EFFDFF_1", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0128_B4C7_58DC_7F26_7CCD65EFFDFF_2 {
            get {
                return ResourceManager.GetString("PARAM_85AA0128-B4C7-58DC-7F26-7CCD65EFFDFF_2", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0218_B4C7_41D0_9E26_7CCD65E79DFF_1 {
            get {
                return ResourceManager.GetString("PARAM_85AA0218-B4C7-41D0-9E26-7CCD65E79DFF_1", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0218_B4C7_41D0_9E26_7CCD65E79DFF_2 {
            get {
                return ResourceManager.GetString("PARAM_85AA0218-B4C7-41D0-9E26-7CCD65E79DFF_2", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0218_B4C7_41DC_9E26_7CCD65EFFDFF_1 {
            get {
                return ResourceManager.GetString("PARAM_85AA0218-B4C7-41DC-9E26-7CCD65EFFDFF_1", resourceCulture);
            }
        }
        
        public static string PARAM_85AA0218_B4C7_41DC_9E26_7CCD65EFFDFF_2 {
            get {
                return ResourceManager.GetString("PARAM_85AA0218-B4C7-41DC-9E26-7CCD65EFFDFF_2", resourceCulture);
            }
        }
        
        public static string PARAM_85C4EF52_DB4A_4138_A7B4_866F2656A689_1 {
            get {
                return ResourceManager.GetString("PARAM_85C4EF52-DB4A-4138-A7B4-866F2656A689_1", resourceCulture);
            }
        }
        
        public static string PARAM_85C4EF52_DB4A_4138_A7B4_866F2656A689_2 {
            get {
                return ResourceManager.GetString("PARAM_85C4EF52-DB4A-4138-A7B4-866F2656A689_2", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_1 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_1", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_2 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_2", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_2_1 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_8630A974_A5F9_4784_92E1_9A92E6242FF1_3_1 {
            get {
                return ResourceManager.GetString("PARAM_8630A974-A5F9-4784-92E1-9A92E6242FF1_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_1 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_1", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_2 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_2", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_2_1 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_3_1 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_8737C390_1442_4415_8FD0_DDFA4FB129C8_4_1 {
            get {
                return ResourceManager.GetString("PARAM_8737C390-1442-4415-8FD0-DDFA4FB129C8_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_878AAC05_E300_49D7_9168_D1EDA2D29B21_0_1 {
            get {
                return ResourceManager.GetString("PARAM_878AAC05-E300-49D7-9168-D1EDA2D29B21_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_878AAC05_E300_49D7_9168_D1EDA2D29B21_1 {
            get {
                return ResourceManager.GetString("PARAM_878AAC05-E300-49D7-9168-D1EDA2D29B21_1", resourceCulture);
            }
        }
        
        public static string PARAM_878AAC05_E300_49D7_9168_D1EDA2D29B21_1_1 {
            get {
                return ResourceManager.GetString("PARAM_878AAC05-E300-49D7-9168-D1EDA2D29B21_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_878AAC05_E300_49D7_9168_D1EDA2D29B21_2 {
            get {
                return ResourceManager.GetString("PARAM_878AAC05-E300-49D7-9168-D1EDA2D29B21_2", resourceCulture);
            }
        }
        
        public static string PARAM_878EDC05_E399_49D7_9168_D1EDA2D29B21_0_1 {
            get {
                return ResourceManager.GetString("PARAM_878EDC05-E399-49D7-9168-D1EDA2D29B21_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_878EDC05_E399_49D7_9168_D1EDA2D29B21_1 {
            get {
                return ResourceManager.GetString("PARAM_878EDC05-E399-49D7-9168-D1EDA2D29B21_1", resourceCulture);
            }
        }
        
        public static string PARAM_878EDC05_E399_49D7_9168_D1EDA2D29B21_1_1 {
            get {
                return ResourceManager.GetString("PARAM_878EDC05-E399-49D7-9168-D1EDA2D29B21_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_878EDC05_E399_49D7_9168_D1EDA2D29B21_2 {
            get {
                return ResourceManager.GetString("PARAM_878EDC05-E399-49D7-9168-D1EDA2D29B21_2", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_1 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_1", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_2 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_2", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_2_1 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_87AC8DAF_F697_4E5A_966F_EB4BB9390C3A_3_1 {
            get {
                return ResourceManager.GetString("PARAM_87AC8DAF-F697-4E5A-966F-EB4BB9390C3A_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_886FA0CD_E6D9_4FCB_AB34_1906E9D11469_1 {
            get {
                return ResourceManager.GetString("PARAM_886FA0CD-E6D9-4FCB-AB34-1906E9D11469_1", resourceCulture);
            }
        }
        
        public static string PARAM_886FA0CD_E6D9_4FCB_AB34_1906E9D11469_2 {
            get {
                return ResourceManager.GetString("PARAM_886FA0CD-E6D9-4FCB-AB34-1906E9D11469_2", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_0_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_1_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_2 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_2", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_2_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_3_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_4_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_896AD708_0507_44C2_8885_919377954718_5_1 {
            get {
                return ResourceManager.GetString("PARAM_896AD708-0507-44C2-8885-919377954718_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_89B4FAC1_B754_481A_B55E_9101484228F1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_89B4FAC1-B754-481A-B55E-9101484228F1_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_89B4FAC1_B754_481A_B55E_9101484228F1_1 {
            get {
                return ResourceManager.GetString("PARAM_89B4FAC1-B754-481A-B55E-9101484228F1_1", resourceCulture);
            }
        }
        
        public static string PARAM_89B4FAC1_B754_481A_B55E_9101484228F1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_89B4FAC1-B754-481A-B55E-9101484228F1_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_89B4FAC1_B754_481A_B55E_9101484228F1_2 {
            get {
                return ResourceManager.GetString("PARAM_89B4FAC1-B754-481A-B55E-9101484228F1_2", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_10_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_11_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_12_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_13_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_14_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_14_1", resourceCulture);
            }
        }
    }
}
