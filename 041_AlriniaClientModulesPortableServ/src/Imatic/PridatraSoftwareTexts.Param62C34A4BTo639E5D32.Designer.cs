namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_13_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_14_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_15_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_16_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_17_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_18_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_19_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_2 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_2", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_2_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_20_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_21_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_22_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_23_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_24_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_25_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_26_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_27_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_28_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_29_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_3_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_30_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_31_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_32_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_33_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_34_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_35_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_36_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_37_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_38_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_39_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_4_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_40_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_41_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_42_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_43_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_44_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_45_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_46_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_47_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_48_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_49_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_5_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_50_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_51_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_52_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_53_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_53_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_54_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_54_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_55_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_56_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_57_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_58_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_58_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_59_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_59_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_6_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_60_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_60_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_61_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_61_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_62_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_62_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_63_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_63_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_64_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_64_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_65_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_65_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_66_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_66_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_67_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_67_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_68_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_68_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_69_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_69_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_7_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_70_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_70_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_71_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_71_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_72_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_72_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_73_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_73_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_74_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_74_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_75_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_75_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_76_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_76_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_77_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_77_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_78_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_78_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_79_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_79_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_8_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_80_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_80_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_81_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_81_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_82_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_82_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_83_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_83_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_84_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_84_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_85_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_85_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_86_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_86_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_87_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_87_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_88_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_88_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_89_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_89_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_9_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_90_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_90_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_91_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_91_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_92_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_92_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_93_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_93_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_94_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_94_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_95_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_95_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_96_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_96_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_97_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_97_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_98_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_98_1", resourceCulture);
            }
        }
        
        public static string PARAM_62C34A4B_F938_437A_9D5D_AB02DDB8F57F_99_1 {
            get {
                return ResourceManager.GetString("PARAM_62C34A4B-F938-437A-9D5D-AB02DDB8F57F_99_1", resourceCulture);
            }
        }
        
        public static string PARAM_62DBA9D_3B98_4A72_8BD8_CD5A4983A5EC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_62DBA9D-3B98-4A72-8BD8-CD5A4983A5EC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_62DBA9D_3B98_4A72_8BD8_CD5A4983A5EC_1 {
            get {
                return ResourceManager.GetString("PARAM_62DBA9D-3B98-4A72-8BD8-CD5A4983A5EC_1", resourceCulture);
            }
        }
        
        public static string PARAM_62DBA9D_3B98_4A72_8BD8_CD5A4983A5EC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_62DBA9D-3B98-4A72-8BD8-CD5A4983A5EC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_62DBA9D_3B98_4A72_8BD8_CD5A4983A5EC_2 {
            get {
                return ResourceManager.GetString("PARAM_62DBA9D-3B98-4A72-8BD8-CD5A4983A5EC_2", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_10_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_11_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_12_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_13_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_14_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_15_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_16_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_17_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_18_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_19_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_2 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_2", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_2_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_20_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_21_1 {
            get {
                return ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_21_1", resourceCulture);
            }
        }
    }
}
