namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_AD6C9B00_D85A_4FFC_B481_988F8B4F326B_8_1 {
            get {
                return ResourceManager.GetString("PARAM_AD6C9B00-D85A-4FFC-B481-988F8B4F326B_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_AD6C9B00_D85A_4FFC_B481_988F8B4F326B_9_1 {
            get {
                return ResourceManager.GetString("PARAM_AD6C9B00-D85A-4FFC-B481-988F8B4F326B_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_AE79105D_E028_4819_89E5_9F040B33403E_1 {
            get {
                return ResourceManager.GetString("PARAM_AE79105D-E028-4819-89E5-9F040B33403E_1", resourceCulture);
            }
        }
        
        public static string PARAM_AE79105D_E028_4819_89E5_9F040B33403E_2 {
            get {
                return ResourceManager.GetString("PARAM_AE79105D-E028-4819-89E5-9F040B33403E_2", resourceCulture);
            }
        }
        
        public static string PARAM_AF69A1CF_14AC_3231_AB3D_74507C3270CE_1 {
            get {
                return ResourceManager.GetString("PARAM_AF69A1CF-14AC-3231-AB3D-74507C3270CE_1", resourceCulture);
            }
        }
        
        public static string PARAM_AF69A1CF_14AC_3231_AB3D_74507C3270CE_2 {
            get {
                return ResourceManager.GetString("PARAM_AF69A1CF-14AC-3231-AB3D-74507C3270CE_2", resourceCulture);
            }
        }
        
        public static string PARAM_AF69A1CF_14AC_4CA5_AB3D_74507C3270CE_1 {
            get {
                return ResourceManager.GetString("PARAM_AF69A1CF-14AC-4CA5-AB3D-74507C3270CE_1", resourceCulture);
            }
        }
        
        public static string PARAM_AF69A1CF_14AC_4CA5_AB3D_74507C3270CE_2 {
            get {
                return ResourceManager.GetString("PARAM_AF69A1CF-14AC-4CA5-AB3D-74507C3270CE_2", resourceCulture);
            }
        }
        
        public static string PARAM_AF78A1CF_14AC_5CA5_CB3D_74507C6470CE_1 {
            get {
                return ResourceManager.GetString("PARAM_AF78A1CF-14AC-5CA5-CB3D-74507C6470CE_1", resourceCulture);
            }
        }
        
        public static string PARAM_AF78A1CF_14AC_5CA5_CB3D_74507C6470CE_2 {
            get {
                return ResourceManager.GetString("PARAM_AF78A1CF-14AC-5CA5-CB3D-74507C6470CE_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_0_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_1_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_1_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_1_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_10_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_10_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_10_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_11_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_11_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_11_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_12_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_12_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_12_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_13_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_13_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_13_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_14_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_14_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_14_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_15_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_15_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_15_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_16_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_16_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_16_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_17_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_17_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_17_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_18_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_18_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_18_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_19_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_19_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_19_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_2_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_2_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_2_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_20_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_20_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_20_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_21_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_21_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_21_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_22_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_22_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_22_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_23_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_23_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_23_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_24_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_24_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_24_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_25_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_25_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_25_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_26_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_26_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_26_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_27_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_27_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_27_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_28_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_28_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_28_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_29_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_29_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_29_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_3_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_3_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_3_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_30_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_30_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_30_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_31_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_31_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_31_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_32_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_32_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_32_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_33_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_33_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_33_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_34_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_34_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_34_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_35_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_35_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_35_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_36_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_36_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_36_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_37_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_37_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_37_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_38_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_38_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_38_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_39_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_39_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_39_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_4_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_4_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_4_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_40_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_40_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_40_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_41_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_41_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_41_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_42_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_42_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_42_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_43_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_43_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_43_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_44_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_44_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_44_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_45_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_45_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_45_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_46_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_46_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_46_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_47_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_47_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_47_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_48_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_48_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_48_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_49_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_49_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_49_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_5_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_5_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_5_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_50_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_50_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_50_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_51_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_51_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_51_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_52_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_52_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_52_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_53_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_53_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_53_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_53_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_54_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_54_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_54_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_54_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_55_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_55_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_55_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_56_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_56_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_56_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_57_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_57_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_57_2", resourceCulture);
            }
        }
        
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_58_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_58_1", resourceCulture);
            }
        }
    }
}
