namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_15_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_16_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_17_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_18_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_19_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_2 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_2", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_2_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_20_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_21_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_22_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_23_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_24_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_25_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_26_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_27_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_28_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_29_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_3_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_30_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_31_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_32_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_33_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_34_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_35_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_36_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_37_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_38_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_39_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_4_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_40_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_41_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_42_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_43_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_44_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_45_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_46_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_47_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_48_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_49_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_5_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_6_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_7_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_8_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C766DB4_54FD_4C87_8111_6AE4F8A27AA8_9_1 {
            get {
                return ResourceManager.GetString("PARAM_8C766DB4-54FD-4C87-8111-6AE4F8A27AA8_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C81D961_7B22_413F_AAAF_51E7D1EEB549_1 {
            get {
                return ResourceManager.GetString("PARAM_8C81D961-7B22-413F-AAAF-51E7D1EEB549_1", resourceCulture);
            }
        }
        
        public static string PARAM_8C81D961_7B22_413F_AAAF_51E7D1EEB549_2 {
            get {
                return ResourceManager.GetString("PARAM_8C81D961-7B22-413F-AAAF-51E7D1EEB549_2", resourceCulture);
            }
        }
        
        public static string PARAM_8CB8EB55_10AD_489C_9467_007167BB1379_1 {
            get {
                return ResourceManager.GetString("PARAM_8CB8EB55-10AD-489C-9467-007167BB1379_1", resourceCulture);
            }
        }
        
        public static string PARAM_8CB8EB55_10AD_489C_9467_007167BB1379_2 {
            get {
                return ResourceManager.GetString("PARAM_8CB8EB55-10AD-489C-9467-007167BB1379_2", resourceCulture);
            }
        }
        
        public static string PARAM_8CC254F4_9A4B_43EC_BCE0_C50059CBA639_0_1 {
            get {
                return ResourceManager.GetString("PARAM_8CC254F4-9A4B-43EC-BCE0-C50059CBA639_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_8CC254F4_9A4B_43EC_BCE0_C50059CBA639_1 {
            get {
                return ResourceManager.GetString("PARAM_8CC254F4-9A4B-43EC-BCE0-C50059CBA639_1", resourceCulture);
            }
        }
        
        public static string PARAM_8CC254F4_9A4B_43EC_BCE0_C50059CBA639_1_1 {
            get {
                return ResourceManager.GetString("PARAM_8CC254F4-9A4B-43EC-BCE0-C50059CBA639_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_8CC254F4_9A4B_43EC_BCE0_C50059CBA639_2 {
            get {
                return ResourceManager.GetString("PARAM_8CC254F4-9A4B-43EC-BCE0-C50059CBA639_2", resourceCulture);
            }
        }
        
        public static string PARAM_908654C1_3F02_4398_97A4_F3D4769E7DA7_1 {
            get {
                return ResourceManager.GetString("PARAM_908654C1-3F02-4398-97A4-F3D4769E7DA7_1", resourceCulture);
            }
        }
        
        public static string PARAM_908654C1_3F02_4398_97A4_F3D4769E7DA7_2 {
            get {
                return ResourceManager.GetString("PARAM_908654C1-3F02-4398-97A4-F3D4769E7DA7_2", resourceCulture);
            }
        }
        
        public static string PARAM_90BFB291_F176_4CEC_9DE1_C38C87098067_1 {
            get {
                return ResourceManager.GetString("PARAM_90BFB291-F176-4CEC-9DE1-C38C87098067_1", resourceCulture);
            }
        }
        
        public static string PARAM_90BFB291_F176_4CEC_9DE1_C38C87098067_2 {
            get {
                return ResourceManager.GetString("PARAM_90BFB291-F176-4CEC-9DE1-C38C87098067_2", resourceCulture);
            }
        }
        
        public static string PARAM_90EB9076_9AC3_4683_B3DE_1E3BB20B1C09_0_1 {
            get {
                return ResourceManager.GetString("PARAM_90EB9076-9AC3-4683-B3DE-1E3BB20B1C09_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_90EB9076_9AC3_4683_B3DE_1E3BB20B1C09_1 {
            get {
                return ResourceManager.GetString("PARAM_90EB9076-9AC3-4683-B3DE-1E3BB20B1C09_1", resourceCulture);
            }
        }
        
        public static string PARAM_90EB9076_9AC3_4683_B3DE_1E3BB20B1C09_1_1 {
            get {
                return ResourceManager.GetString("PARAM_90EB9076-9AC3-4683-B3DE-1E3BB20B1C09_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_90EB9076_9AC3_4683_B3DE_1E3BB20B1C09_2 {
            get {
                return ResourceManager.GetString("PARAM_90EB9076-9AC3-4683-B3DE-1E3BB20B1C09_2", resourceCulture);
            }
        }
        
        public static string PARAM_91224F56_F18B_4C10_82FA_24CBEC5E8B5A_1 {
            get {
                return ResourceManager.GetString("PARAM_91224F56-F18B-4C10-82FA-24CBEC5E8B5A_1", resourceCulture);
            }
        }
        
        public static string PARAM_91224F56_F18B_4C10_82FA_24CBEC5E8B5A_2 {
            get {
                return ResourceManager.GetString("PARAM_91224F56-F18B-4C10-82FA-24CBEC5E8B5A_2", resourceCulture);
            }
        }
        
        public static string PARAM_923B6B03_2D44_4D67_8739_DF51A1E42610_1 {
            get {
                return ResourceManager.GetString("PARAM_923B6B03-2D44-4D67-8739-DF51A1E42610_1", resourceCulture);
            }
        }
        
        public static string PARAM_923B6B03_2D44_4D67_8739_DF51A1E42610_2 {
            get {
                return ResourceManager.GetString("PARAM_923B6B03-2D44-4D67-8739-DF51A1E42610_2", resourceCulture);
            }
        }
        
        public static string PARAM_923B6B03_552D_4D67_8739_DF51A1E42610_1 {
            get {
                return ResourceManager.GetString("PARAM_923B6B03-552D-4D67-8739-DF51A1E42610_1", resourceCulture);
            }
        }
        
        public static string PARAM_923B6B03_552D_4D67_8739_DF51A1E42610_2 {
            get {
                return ResourceManager.GetString("PARAM_923B6B03-552D-4D67-8739-DF51A1E42610_2", resourceCulture);
            }
        }
        
        public static string PARAM_9283E659_BF86_4B66_924C_FEB27124BE35_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9283E659-BF86-4B66-924C-FEB27124BE35_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9283E659_BF86_4B66_924C_FEB27124BE35_1 {
            get {
                return ResourceManager.GetString("PARAM_9283E659-BF86-4B66-924C-FEB27124BE35_1", resourceCulture);
            }
        }
        
        public static string PARAM_9283E659_BF86_4B66_924C_FEB27124BE35_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9283E659-BF86-4B66-924C-FEB27124BE35_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9283E659_BF86_4B66_924C_FEB27124BE35_2 {
            get {
                return ResourceManager.GetString("PARAM_9283E659-BF86-4B66-924C-FEB27124BE35_2", resourceCulture);
            }
        }
        
        public static string PARAM_93400B12_FA05_4AE1_9385_4F6A16C88880_1 {
            get {
                return ResourceManager.GetString("PARAM_93400B12-FA05-4AE1-9385-4F6A16C88880_1", resourceCulture);
            }
        }
        
        public static string PARAM_93400B12_FA05_4AE1_9385_4F6A16C88880_2 {
            get {
                return ResourceManager.GetString("PARAM_93400B12-FA05-4AE1-9385-4F6A16C88880_2", resourceCulture);
            }
        }
        
        public static string PARAM_93922CDC_75AE_4C88_BBA5_9CF2FAFF0C52_1 {
            get {
                return ResourceManager.GetString("PARAM_93922CDC-75AE-4C88-BBA5-9CF2FAFF0C52_1", resourceCulture);
            }
        }
        
        public static string PARAM_93922CDC_75AE_4C88_BBA5_9CF2FAFF0C52_2 {
            get {
                return ResourceManager.GetString("PARAM_93922CDC-75AE-4C88-BBA5-9CF2FAFF0C52_2", resourceCulture);
            }
        }
        
        public static string PARAM_93B5DA67_CCA5_4075_A65B_F79179869359_1 {
            get {
                return ResourceManager.GetString("PARAM_93B5DA67-CCA5-4075-A65B-F79179869359_1", resourceCulture);
            }
        }
        
        public static string PARAM_93B5DA67_CCA5_4075_A65B_F79179869359_2 {
            get {
                return ResourceManager.GetString("PARAM_93B5DA67-CCA5-4075-A65B-F79179869359_2", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_1236543404EF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-1236543404EF_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_1236543404EF_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-1236543404EF_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_1236543404EF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-1236543404EF_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_1236543404EF_2 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-1236543404EF_2", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_6836573404EF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-6836573404EF_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_6836573404EF_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-6836573404EF_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_6836573404EF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-6836573404EF_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_9426E64B_DC68_42A4_B35C_6836573404EF_2 {
            get {
                return ResourceManager.GetString("PARAM_9426E64B-DC68-42A4-B35C-6836573404EF_2", resourceCulture);
            }
        }
        
        public static string PARAM_9505E176_232C_4AEC_9F21_38F86AD2142A_1 {
            get {
                return ResourceManager.GetString("PARAM_9505E176-232C-4AEC-9F21-38F86AD2142A_1", resourceCulture);
            }
        }
        
        public static string PARAM_9505E176_232C_4AEC_9F21_38F86AD2142A_2 {
            get {
                return ResourceManager.GetString("PARAM_9505E176-232C-4AEC-9F21-38F86AD2142A_2", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_0_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_1_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_10_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_11_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_12_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_13_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_14_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_15_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_16_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_17_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_18_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_19_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_2 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_2", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_2_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_20_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_21_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_22_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_23_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_24_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_25_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_26_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_27_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_28_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_29_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_3_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_30_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_31_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_32_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_33_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_34_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_35_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_36_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_95581E41_3667_4BAF_9B32_1BF9221E2386_37_1 {
            get {
                return ResourceManager.GetString("PARAM_95581E41-3667-4BAF-9B32-1BF9221E2386_37_1", resourceCulture);
            }
        }
    }
}
