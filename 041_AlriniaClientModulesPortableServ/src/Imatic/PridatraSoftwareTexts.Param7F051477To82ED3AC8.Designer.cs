namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_7F051477_83F3_48A8_90FD_5DC17BA3389B_1 {
            get {
                return ResourceManager.GetString("PARAM_7F051477-83F3-48A8-90FD-5DC17BA3389B_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F051477_83F3_48A8_90FD_5DC17BA3389B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_7F051477-83F3-48A8-90FD-5DC17BA3389B_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F051477_83F3_48A8_90FD_5DC17BA3389B_2 {
            get {
                return ResourceManager.GetString("PARAM_7F051477-83F3-48A8-90FD-5DC17BA3389B_2", resourceCulture);
            }
        }
        
        public static string PARAM_7F051477_83F3_48A8_90FD_5DC17BA3389B_2_1 {
            get {
                return ResourceManager.GetString("PARAM_7F051477-83F3-48A8-90FD-5DC17BA3389B_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_0_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_1_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_10_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_11_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_12_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_13_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_14_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_15_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_16_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_17_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_18_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_19_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_2 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_2", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_2_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_20_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_21_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_22_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_23_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_24_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_25_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_26_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_27_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_28_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_29_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_3_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_30_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_31_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_32_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_33_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_34_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_35_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_36_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_37_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_38_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_39_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_4_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_40_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_41_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_42_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_43_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_44_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_45_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_46_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_47_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_48_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_49_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_5_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_50_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_51_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_52_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_53_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_53_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_54_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_54_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_55_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_56_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_57_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_58_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_58_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_59_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_59_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_6_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_60_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_60_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_61_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_61_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_62_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_62_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_63_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_63_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_64_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_64_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_65_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_65_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_66_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_66_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_67_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_67_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_68_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_68_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_69_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_69_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_7_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_70_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_70_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_71_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_71_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_8_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F0BEAC7_6197_4935_84F9_4F14EC86184D_9_1 {
            get {
                return ResourceManager.GetString("PARAM_7F0BEAC7-6197-4935-84F9-4F14EC86184D_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F77C94D_1841_4529_8D5C_66584335EAB1_1 {
            get {
                return ResourceManager.GetString("PARAM_7F77C94D-1841-4529-8D5C-66584335EAB1_1", resourceCulture);
            }
        }
        
        public static string PARAM_7F77C94D_1841_4529_8D5C_66584335EAB1_2 {
            get {
                return ResourceManager.GetString("PARAM_7F77C94D-1841-4529-8D5C-66584335EAB1_2", resourceCulture);
            }
        }
        
        public static string PARAM_7FF26577_0886_4899_9877_300B821CDDCC_1 {
            get {
                return ResourceManager.GetString("PARAM_7FF26577-0886-4899-9877-300B821CDDCC_1", resourceCulture);
            }
        }
        
        public static string PARAM_7FF26577_0886_4899_9877_300B821CDDCC_2 {
            get {
                return ResourceManager.GetString("PARAM_7FF26577-0886-4899-9877-300B821CDDCC_2", resourceCulture);
            }
        }
        
        public static string PARAM_80418FDD_EF2E_4710_811D_B8339D7E3F79_1 {
            get {
                return ResourceManager.GetString("PARAM_80418FDD-EF2E-4710-811D-B8339D7E3F79_1", resourceCulture);
            }
        }
        
        public static string PARAM_80418FDD_EF2E_4710_811D_B8339D7E3F79_2 {
            get {
                return ResourceManager.GetString("PARAM_80418FDD-EF2E-4710-811D-B8339D7E3F79_2", resourceCulture);
            }
        }
        
        public static string PARAM_8211685B_ECC6_4D63_B6AD_849CC84D8672_1 {
            get {
                return ResourceManager.GetString("PARAM_8211685B-ECC6-4D63-B6AD-849CC84D8672_1", resourceCulture);
            }
        }
        
        public static string PARAM_8211685B_ECC6_4D63_B6AD_849CC84D8672_2 {
            get {
                return ResourceManager.GetString("PARAM_8211685B-ECC6-4D63-B6AD-849CC84D8672_2", resourceCulture);
            }
        }
        
        public static string PARAM_822D14B8_B1F9_403A_9E8E_4DE2F9B99D26_1 {
            get {
                return ResourceManager.GetString("PARAM_822D14B8-B1F9-403A-9E8E-4DE2F9B99D26_1", resourceCulture);
            }
        }
        
        public static string PARAM_822D14B8_B1F9_403A_9E8E_4DE2F9B99D26_2 {
            get {
                return ResourceManager.GetString("PARAM_822D14B8-B1F9-403A-9E8E-4DE2F9B99D26_2", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_10_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_11_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_12_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_13_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_14_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_15_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_16_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_17_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_18_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_19_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_2 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_2", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_2_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_20_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_21_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_22_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_23_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_24_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_25_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_26_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_27_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_28_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_29_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_3_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_30_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_31_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_32_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_33_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_82ED3AC8_FEDC_446B_99C4_3003201347A8_34_1 {
            get {
                return ResourceManager.GetString("PARAM_82ED3AC8-FEDC-446B-99C4-3003201347A8_34_1", resourceCulture);
            }
        }
    }
}
