namespace Alrinia.Client.Modules.Portable.Service.Resources.Peltalia {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_5FDE57A0_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A0-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A1_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A1-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A1_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A1-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A2_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A2-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A2_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A2-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_3_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A3_B01A_11D6_90CB_0060084F2059_4_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A3-B01A-11D6-90CB-0060084F2059_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A4_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A4-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A4_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A4-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A5_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A5-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A5_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A5-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A6_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A6-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A6_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A6-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_B01A_11D6_88AA_0060084F2123_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-B01A-11D6-88AA-0060084F2123_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_B01A_11D6_88AA_0060084F2123_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-B01A-11D6-88AA-0060084F2123_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_C02A_11D6_88AA_0061184F2123_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-C02A-11D6-88AA-0061184F2123_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A7_C02A_11D6_88AA_0061184F2123_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A7-C02A-11D6-88AA-0061184F2123_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A8_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A8-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A8_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A8-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A9_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A9-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A9_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A9-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A9_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A9-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57A9_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A9-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AA_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AA-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AA_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AA-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AB_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AB-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AB_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AB-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AB_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AB-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AB_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AB-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AB_B01A_11D6_90CB_0060084F2059_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AB-B01A-11D6-90CB-0060084F2059_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AC_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AC-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AC_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AC-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AD_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AD-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AD_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AD-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AF_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AF-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57AF_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57AF-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B0_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B0-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B0_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B0-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B4_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B4-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B4_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B4-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B5_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B5-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B5_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B5-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B6_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B6-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B6_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B6-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B7_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B7-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B7_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B7-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B8_B01A_11D6_90CB_0060084F2059_3_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B8-B01A-11D6-90CB-0060084F2059_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B9_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B9-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B9_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B9-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B9_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B9-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57B9_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57B9-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BA_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BA-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BA_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BA-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BB_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BB-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BB_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BB-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BB_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BB-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BB_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BB-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BB_B01A_11D6_90CB_0060084F2059_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BB-B01A-11D6-90CB-0060084F2059_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BD_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BD-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BD_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BD-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BD_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BD-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BD_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BD-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BE_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BE-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BE_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BE-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BE_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BE-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE57BE_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57BE-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_604583A5_E47C_4735_AC2B_A9D36D8DF252_1 {
            get {
                return ResourceManager.GetString("PARAM_604583A5-E47C-4735-AC2B-A9D36D8DF252_1", resourceCulture);
            }
        }
        
        public static string PARAM_604583A5_E47C_4735_AC2B_A9D36D8DF252_2 {
            get {
                return ResourceManager.GetString("PARAM_604583A5-E47C-4735-AC2B-A9D36D8DF252_2", resourceCulture);
            }
        }
        
        public static string PARAM_6076E06B_3AE4_4326_B7CC_8DB8EC62D91F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_6076E06B-3AE4-4326-B7CC-8DB8EC62D91F_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_6076E06B_3AE4_4326_B7CC_8DB8EC62D91F_1 {
            get {
                return ResourceManager.GetString("PARAM_6076E06B-3AE4-4326-B7CC-8DB8EC62D91F_1", resourceCulture);
            }
        }
        
        public static string PARAM_6076E06B_3AE4_4326_B7CC_8DB8EC62D91F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_6076E06B-3AE4-4326-B7CC-8DB8EC62D91F_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_6076E06B_3AE4_4326_B7CC_8DB8EC62D91F_2 {
            get {
                return ResourceManager.GetString("PARAM_6076E06B-3AE4-4326-B7CC-8DB8EC62D91F_2", resourceCulture);
            }
        }
        
        public static string PARAM_6089B5B1_1834_4A2D_BAE9_C0B2C5F40AB7_1 {
            get {
                return ResourceManager.GetString("PARAM_6089B5B1-1834-4A2D-BAE9-C0B2C5F40AB7_1", resourceCulture);
            }
        }
        
        public static string PARAM_6089B5B1_1834_4A2D_BAE9_C0B2C5F40AB7_2 {
            get {
                return ResourceManager.GetString("PARAM_6089B5B1-1834-4A2D-BAE9-C0B2C5F40AB7_2", resourceCulture);
            }
        }
        
        public static string PARAM_6205808A_BD66_49E6_924B_62F62CF74BAE_0_1 {
            get {
                return ResourceManager.GetString("PARAM_6205808A-BD66-49E6-924B-62F62CF74BAE_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_6205808A_BD66_49E6_924B_62F62CF74BAE_1 {
            get {
                return ResourceManager.GetString("PARAM_6205808A-BD66-49E6-924B-62F62CF74BAE_1", resourceCulture);
            }
        }
        
        public static string PARAM_6205808A_BD66_49E6_924B_62F62CF74BAE_1_1 {
            get {
                return ResourceManager.GetString("PARAM_6205808A-BD66-49E6-924B-62F62CF74BAE_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_6205808A_BD66_49E6_924B_62F62CF74BAE_2 {
            get {
                return ResourceManager.GetString("PARAM_6205808A-BD66-49E6-924B-62F62CF74BAE_2", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_0_1 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_1 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_1", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_1_1 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_2 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_2", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_2_1 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_6213562D_9CE9_49CF_9D05_16BC14FAAA44_3_1 {
            get {
                return ResourceManager.GetString("PARAM_6213562D-9CE9-49CF-9D05-16BC14FAAA44_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_627EF319_32CC_459C_9269_2F7F32EF22D9_0_1 {
            get {
                return ResourceManager.GetString("PARAM_627EF319-32CC-459C-9269-2F7F32EF22D9_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_627EF319_32CC_459C_9269_2F7F32EF22D9_1 {
            get {
                return ResourceManager.GetString("PARAM_627EF319-32CC-459C-9269-2F7F32EF22D9_1", resourceCulture);
            }
        }
        
        public static string PARAM_627EF319_32CC_459C_9269_2F7F32EF22D9_1_1 {
            get {
                return ResourceManager.GetString("PARAM_627EF319-32CC-459C-9269-2F7F32EF22D9_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_627EF319_32CC_459C_9269_2F7F32EF22D9_2 {
            get {
                return ResourceManager.GetString("PARAM_627EF319-32CC-459C-9269-2F7F32EF22D9_2", resourceCulture);
            }
        }
        
        public static string PARAM_6293C0F8_C32B_4644_B5E4_23E1298BA912_0_1 {
            get {
                return ResourceManager.GetString("PARAM_6293C0F8-C32B-4644-B5E4-23E1298BA912_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_6293C0F8_C32B_4644_B5E4_23E1298BA912_1 {
            get {
                return ResourceManager.GetString("PARAM_6293C0F8-C32B-4644-B5E4-23E1298BA912_1", resourceCulture);
            }
        }
        
        public static string PARAM_6293C0F8_C32B_4644_B5E4_23E1298BA912_1_1 {
            get {
                return ResourceManager.GetString("PARAM_6293C0F8-C32B-4644-B5E4-23E1298BA912_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_6293C0F8_C32B_4644_B5E4_23E1298BA912_2 {
            get {
                return ResourceManager.GetString("PARAM_6293C0F8-C32B-4644-B5E4-23E1298BA912_2", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_10_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_100_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_100_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_101_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_101_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_102_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_102_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_103_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_103_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_104_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_104_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_105_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_105_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_106_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_106_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_107_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_107_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_108_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_108_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_109_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_109_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_11_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_110_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_110_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_111_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_111_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_12_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_12_1", resourceCulture);
            }
        }
    }
}
