namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_C973399B_C7DB_43C8_86CD_4B0ECDA2F368_2 {
            get {
                return ResourceManager.GetString("PARAM_C973399B-C7DB-43C8-86CD-4B0ECDA2F368_2", resourceCulture);
            }
        }
        
        public static string PARAM_C9FB3B84_E9C5_4856_A378_AD11DB56D398_1 {
            get {
                return ResourceManager.GetString("PARAM_C9FB3B84-E9C5-4856-A378-AD11DB56D398_1", resourceCulture);
            }
        }
        
        public static string PARAM_C9FB3B84_E9C5_4856_A378_AD11DB56D398_2 {
            get {
                return ResourceManager.GetString("PARAM_C9FB3B84-E9C5-4856-A378-AD11DB56D398_2", resourceCulture);
            }
        }
        
        public static string PARAM_CA0A9284_C34B_4B62_BDD9_CC3210DDA08F_1 {
            get {
                return ResourceManager.GetString("PARAM_CA0A9284-C34B-4B62-BDD9-CC3210DDA08F_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA0A9284_C34B_4B62_BDD9_CC3210DDA08F_2 {
            get {
                return ResourceManager.GetString("PARAM_CA0A9284-C34B-4B62-BDD9-CC3210DDA08F_2", resourceCulture);
            }
        }
        
        public static string PARAM_CA5B335C_D2A5_4521_B237_B739AD1356CC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5B335C-D2A5-4521-B237-B739AD1356CC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5B335C_D2A5_4521_B237_B739AD1356CC_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5B335C-D2A5-4521-B237-B739AD1356CC_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5B335C_D2A5_4521_B237_B739AD1356CC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5B335C-D2A5-4521-B237-B739AD1356CC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5B335C_D2A5_4521_B237_B739AD1356CC_2 {
            get {
                return ResourceManager.GetString("PARAM_CA5B335C-D2A5-4521-B237-B739AD1356CC_2", resourceCulture);
            }
        }
        
        public static string PARAM_CA5F2DBF_A88C_4A54_85DE_2991DBFA8FC2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5F2DBF-A88C-4A54-85DE-2991DBFA8FC2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5F2DBF_A88C_4A54_85DE_2991DBFA8FC2_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5F2DBF-A88C-4A54-85DE-2991DBFA8FC2_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5F2DBF_A88C_4A54_85DE_2991DBFA8FC2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CA5F2DBF-A88C-4A54-85DE-2991DBFA8FC2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA5F2DBF_A88C_4A54_85DE_2991DBFA8FC2_2 {
            get {
                return ResourceManager.GetString("PARAM_CA5F2DBF-A88C-4A54-85DE-2991DBFA8FC2_2", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_1 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_2 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_2", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_2_1 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_CA9B96EC_9D8A_41E8_A9BA_00B76E859A34_3_1 {
            get {
                return ResourceManager.GetString("PARAM_CA9B96EC-9D8A-41E8-A9BA-00B76E859A34_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_CB6FAAD3_B9A3_4D48_9C68_0D05CE6BA88B_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CB6FAAD3-B9A3-4D48-9C68-0D05CE6BA88B_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CB6FAAD3_B9A3_4D48_9C68_0D05CE6BA88B_1 {
            get {
                return ResourceManager.GetString("PARAM_CB6FAAD3-B9A3-4D48-9C68-0D05CE6BA88B_1", resourceCulture);
            }
        }
        
        public static string PARAM_CB6FAAD3_B9A3_4D48_9C68_0D05CE6BA88B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CB6FAAD3-B9A3-4D48-9C68-0D05CE6BA88B_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CB6FAAD3_B9A3_4D48_9C68_0D05CE6BA88B_2 {
            get {
                return ResourceManager.GetString("PARAM_CB6FAAD3-B9A3-4D48-9C68-0D05CE6BA88B_2", resourceCulture);
            }
        }
        
        public static string PARAM_CC9A747E_B5E2_4D4E_A739_F4AB4315BBDA_1 {
            get {
                return ResourceManager.GetString("PARAM_CC9A747E-B5E2-4D4E-A739-F4AB4315BBDA_1", resourceCulture);
            }
        }
        
        public static string PARAM_CC9A747E_B5E2_4D4E_A739_F4AB4315BBDA_2 {
            get {
                return ResourceManager.GetString("PARAM_CC9A747E-B5E2-4D4E-A739-F4AB4315BBDA_2", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_1 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_2 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_2", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_2_1 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCD34FC2_0262_464D_AF0D_2AB2E7FACDFA_3_1 {
            get {
                return ResourceManager.GetString("PARAM_CCD34FC2-0262-464D-AF0D-2AB2E7FACDFA_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCF0A3AC_8BF5_423A_99D3_CAEA9211E49D_1 {
            get {
                return ResourceManager.GetString("PARAM_CCF0A3AC-8BF5-423A-99D3-CAEA9211E49D_1", resourceCulture);
            }
        }
        
        public static string PARAM_CCF0A3AC_8BF5_423A_99D3_CAEA9211E49D_2 {
            get {
                return ResourceManager.GetString("PARAM_CCF0A3AC-8BF5-423A-99D3-CAEA9211E49D_2", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_4D0E_B968_8666714A3B4C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-4D0E-B968-8666714A3B4C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_4D0E_B968_8666714A3B4C_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-4D0E-B968-8666714A3B4C_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_4D0E_B968_8666714A3B4C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-4D0E-B968-8666714A3B4C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_4D0E_B968_8666714A3B4C_2 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-4D0E-B968-8666714A3B4C_2", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714A3B4C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714A3B4C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714A3B4C_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714A3B4C_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714A3B4C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714A3B4C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714A3B4C_2 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714A3B4C_2", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714AABCC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714AABCC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714AABCC_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714AABCC_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714AABCC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714AABCC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_CE1E57AB_D057_ABCE_B968_8666714AABCC_2 {
            get {
                return ResourceManager.GetString("PARAM_CE1E57AB-D057-ABCE-B968-8666714AABCC_2", resourceCulture);
            }
        }
        
        public static string PARAM_CF2BD131_AFC4_4612_BC0F_DAF4CFDA7C47_1 {
            get {
                return ResourceManager.GetString("PARAM_CF2BD131-AFC4-4612-BC0F-DAF4CFDA7C47_1", resourceCulture);
            }
        }
        
        public static string PARAM_CF2BD131_AFC4_4612_BC0F_DAF4CFDA7C47_2 {
            get {
                return ResourceManager.GetString("PARAM_CF2BD131-AFC4-4612-BC0F-DAF4CFDA7C47_2", resourceCulture);
            }
        }
        
        public static string PARAM_D05B5CC2_C9F0_4089_BFD5_4BC9554CBFC9_1 {
            get {
                return ResourceManager.GetString("PARAM_D05B5CC2-C9F0-4089-BFD5-4BC9554CBFC9_1", resourceCulture);
            }
        }
        
        public static string PARAM_D05B5CC2_C9F0_4089_BFD5_4BC9554CBFC9_2 {
            get {
                return ResourceManager.GetString("PARAM_D05B5CC2-C9F0-4089-BFD5-4BC9554CBFC9_2", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_10_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_11_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_12_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_13_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_14_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_15_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_16_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_17_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_18_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_19_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_2 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_2", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_20_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_21_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_22_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_23_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_24_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_25_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_26_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_27_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_28_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_29_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_3_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_30_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_31_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_32_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_33_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_34_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_35_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_36_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_37_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_38_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_39_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_4_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_40_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_41_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_42_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_43_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_44_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_45_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_46_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_47_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_48_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_49_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_5_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_6_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_7_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_8_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_D09067B5_B802_44C6_B53D_9C82201CEED7_9_1 {
            get {
                return ResourceManager.GetString("PARAM_D09067B5-B802-44C6-B53D-9C82201CEED7_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3AE0DF3AD2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3AE0DF3AD2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3AE0DF3AD2_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3AE0DF3AD2_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3AE0DF3AD2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3AE0DF3AD2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3AE0DF3AD2_2 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3AE0DF3AD2_2", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3CC0DF3AD2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3CC0DF3AD2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3CC0DF3AD2_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3CC0DF3AD2_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3CC0DF3AD2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3CC0DF3AD2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3CC0DF3AD2_2 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3CC0DF3AD2_2", resourceCulture);
            }
        }
        
        public static string PARAM_D1879298_2C08_4EF7_B721_9B3CC0DF3AD2_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D1879298-2C08-4EF7-B721-9B3CC0DF3AD2_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_D19D1BDE_F02C_4220_8A22_0E0635DB439A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D19D1BDE-F02C-4220-8A22-0E0635DB439A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_D19D1BDE_F02C_4220_8A22_0E0635DB439A_1 {
            get {
                return ResourceManager.GetString("PARAM_D19D1BDE-F02C-4220-8A22-0E0635DB439A_1", resourceCulture);
            }
        }
        
        public static string PARAM_D19D1BDE_F02C_4220_8A22_0E0635DB439A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D19D1BDE-F02C-4220-8A22-0E0635DB439A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_D19D1BDE_F02C_4220_8A22_0E0635DB439A_2 {
            get {
                return ResourceManager.GetString("PARAM_D19D1BDE-F02C-4220-8A22-0E0635DB439A_2", resourceCulture);
            }
        }
        
        public static string PARAM_D19D1BDE_F02C_4220_8A22_0E0635DB439A_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D19D1BDE-F02C-4220-8A22-0E0635DB439A_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1B6910A_8BDE_4433_B9D1_816CBFFDEFAA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D1B6910A-8BDE-4433-B9D1-816CBFFDEFAA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1B6910A_8BDE_4433_B9D1_816CBFFDEFAA_1 {
            get {
                return ResourceManager.GetString("PARAM_D1B6910A-8BDE-4433-B9D1-816CBFFDEFAA_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1B6910A_8BDE_4433_B9D1_816CBFFDEFAA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D1B6910A-8BDE-4433-B9D1-816CBFFDEFAA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_D1B6910A_8BDE_4433_B9D1_816CBFFDEFAA_2 {
            get {
                return ResourceManager.GetString("PARAM_D1B6910A-8BDE-4433-B9D1-816CBFFDEFAA_2", resourceCulture);
            }
        }
    }
}
