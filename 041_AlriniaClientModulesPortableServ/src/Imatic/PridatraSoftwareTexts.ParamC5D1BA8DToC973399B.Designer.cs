namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_C5D1BA8D_C33D_4980_803F_262C828956ED_1 {
            get {
                return ResourceManager.GetString("PARAM_C5D1BA8D-C33D-4980-803F-262C828956ED_1", resourceCulture);
            }
        }
        
        public static string PARAM_C5D1BA8D_C33D_4980_803F_262C828956ED_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C5D1BA8D-C33D-4980-803F-262C828956ED_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C5D1BA8D_C33D_4980_803F_262C828956ED_2 {
            get {
                return ResourceManager.GetString("PARAM_C5D1BA8D-C33D-4980-803F-262C828956ED_2", resourceCulture);
            }
        }
        
        public static string PARAM_C5D8ADA8_06FD_44B0_9C61_B00B322048C0_1 {
            get {
                return ResourceManager.GetString("PARAM_C5D8ADA8-06FD-44B0-9C61-B00B322048C0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C5D8ADA8_06FD_44B0_9C61_B00B322048C0_2 {
            get {
                return ResourceManager.GetString("PARAM_C5D8ADA8-06FD-44B0-9C61-B00B322048C0_2", resourceCulture);
            }
        }
        
        public static string PARAM_C611D4AF_75C3_4B93_8989_22D76291201F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C611D4AF-75C3-4B93-8989-22D76291201F_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C611D4AF_75C3_4B93_8989_22D76291201F_1 {
            get {
                return ResourceManager.GetString("PARAM_C611D4AF-75C3-4B93-8989-22D76291201F_1", resourceCulture);
            }
        }
        
        public static string PARAM_C611D4AF_75C3_4B93_8989_22D76291201F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C611D4AF-75C3-4B93-8989-22D76291201F_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C611D4AF_75C3_4B93_8989_22D76291201F_2 {
            get {
                return ResourceManager.GetString("PARAM_C611D4AF-75C3-4B93-8989-22D76291201F_2", resourceCulture);
            }
        }
        
        public static string PARAM_C611D4AF_75C3_4B93_8989_22D76291201F_2_1 {
            get {
                return ResourceManager.GetString("PARAM_C611D4AF-75C3-4B93-8989-22D76291201F_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_1 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_1", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_2 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_2", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_2_1 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_C6E4F22A_F30C_4D01_B800_BCF29A73F604_3_1 {
            get {
                return ResourceManager.GetString("PARAM_C6E4F22A-F30C-4D01-B800-BCF29A73F604_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70EAA98_F38A_4DE5_9305_E9B81F536486_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C70EAA98-F38A-4DE5-9305-E9B81F536486_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70EAA98_F38A_4DE5_9305_E9B81F536486_1 {
            get {
                return ResourceManager.GetString("PARAM_C70EAA98-F38A-4DE5-9305-E9B81F536486_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70EAA98_F38A_4DE5_9305_E9B81F536486_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C70EAA98-F38A-4DE5-9305-E9B81F536486_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70EAA98_F38A_4DE5_9305_E9B81F536486_2 {
            get {
                return ResourceManager.GetString("PARAM_C70EAA98-F38A-4DE5-9305-E9B81F536486_2", resourceCulture);
            }
        }
        
        public static string PARAM_C70EAA98_F38A_4DE5_9305_E9B81F536486_2_1 {
            get {
                return ResourceManager.GetString("PARAM_C70EAA98-F38A-4DE5-9305-E9B81F536486_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70FBA7D_8E2F_4DAA_BF67_7513B1975C64_1 {
            get {
                return ResourceManager.GetString("PARAM_C70FBA7D-8E2F-4DAA-BF67-7513B1975C64_1", resourceCulture);
            }
        }
        
        public static string PARAM_C70FBA7D_8E2F_4DAA_BF67_7513B1975C64_2 {
            get {
                return ResourceManager.GetString("PARAM_C70FBA7D-8E2F-4DAA-BF67-7513B1975C64_2", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_10_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_11_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_12_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_13_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_14_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_15_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_16_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_17_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_18_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_19_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_2 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_2", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_2_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_20_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_21_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_22_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_23_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_24_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_25_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_26_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_27_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_28_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_29_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_3_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_30_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_31_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_32_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_33_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_34_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_4_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_5_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_6_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_7_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_8_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_C76B1452_E81B_400D_B2B4_C39FF9848578_9_1 {
            get {
                return ResourceManager.GetString("PARAM_C76B1452-E81B-400D-B2B4-C39FF9848578_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_C802FC44_294D_4F64_9E3C_88C883F115CB_1 {
            get {
                return ResourceManager.GetString("PARAM_C802FC44-294D-4F64-9E3C-88C883F115CB_1", resourceCulture);
            }
        }
        
        public static string PARAM_C802FC44_294D_4F64_9E3C_88C883F115CB_2 {
            get {
                return ResourceManager.GetString("PARAM_C802FC44-294D-4F64-9E3C-88C883F115CB_2", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_10_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_11_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_12_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_13_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_14_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_15_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_16_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_17_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_18_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_19_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_2 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_2", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_2_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_20_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_21_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_22_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_23_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_24_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_25_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_26_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_27_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_28_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_29_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_3_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_30_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_31_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_32_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_33_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_34_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_35_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_36_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_37_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_38_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_39_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_4_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_40_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_41_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_42_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_43_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_44_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_45_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_46_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_47_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_48_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_49_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_5_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_6_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_7_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_8_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_C839CD20_07F9_44AC_8BDE_6D63EA148129_9_1 {
            get {
                return ResourceManager.GetString("PARAM_C839CD20-07F9-44AC-8BDE-6D63EA148129_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_C94F5C7E_E5CA_49A6_8008_C92B6755202C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C94F5C7E-E5CA-49A6-8008-C92B6755202C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C94F5C7E_E5CA_49A6_8008_C92B6755202C_1 {
            get {
                return ResourceManager.GetString("PARAM_C94F5C7E-E5CA-49A6-8008-C92B6755202C_1", resourceCulture);
            }
        }
        
        public static string PARAM_C94F5C7E_E5CA_49A6_8008_C92B6755202C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C94F5C7E-E5CA-49A6-8008-C92B6755202C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_C94F5C7E_E5CA_49A6_8008_C92B6755202C_2 {
            get {
                return ResourceManager.GetString("PARAM_C94F5C7E-E5CA-49A6-8008-C92B6755202C_2", resourceCulture);
            }
        }
        
        public static string PARAM_C973399B_C7DB_43C8_86CD_4B0ECDA2F368_0_1 {
            get {
                return ResourceManager.GetString("PARAM_C973399B-C7DB-43C8-86CD-4B0ECDA2F368_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_C973399B_C7DB_43C8_86CD_4B0ECDA2F368_1 {
            get {
                return ResourceManager.GetString("PARAM_C973399B-C7DB-43C8-86CD-4B0ECDA2F368_1", resourceCulture);
            }
        }
        
        public static string PARAM_C973399B_C7DB_43C8_86CD_4B0ECDA2F368_1_1 {
            get {
                return ResourceManager.GetString("PARAM_C973399B-C7DB-43C8-86CD-4B0ECDA2F368_1_1", resourceCulture);
            }
        }
    }
}
