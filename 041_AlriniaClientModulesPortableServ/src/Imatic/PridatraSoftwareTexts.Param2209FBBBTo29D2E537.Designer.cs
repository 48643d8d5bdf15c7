namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_13_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_13_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_14_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_14_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_15_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_15_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_16_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_16_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_17_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_17_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_18_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_18_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_19_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_19_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_2 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_2", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_2_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_20_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_20_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_21_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_21_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_22_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_22_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_23_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_23_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_24_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_24_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_25_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_25_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_26_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_26_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_27_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_27_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_28_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_28_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_29_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_29_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_3_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_30_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_30_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_31_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_31_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_32_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_32_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_33_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_33_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_34_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_34_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_35_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_35_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_36_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_36_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_37_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_37_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_38_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_38_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_39_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_39_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_4_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_4_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_40_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_40_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_41_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_41_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_42_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_42_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_43_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_43_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_44_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_44_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_45_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_45_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_46_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_46_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_47_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_47_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_48_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_48_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_49_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_49_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_5_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_5_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_6_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_6_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_7_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_7_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_8_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_8_1", resourceCulture);
            }
        }

        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_9_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_9_1", resourceCulture);
            }
        }

        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_1 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_1", resourceCulture);
            }
        }
        
        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_2 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_2", resourceCulture);
            }
        }
        
        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_2228479C_FDF1_4344_86AA_2FCD6BC86BCB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2228479C-FDF1-4344-86AA-2FCD6BC86BCB_3_1", resourceCulture);
            }
        }

        public static string PARAM_232678F7_DD28_4AC1_9492_A258B747B1EF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_232678F7-DD28-4AC1-9492-A258B747B1EF_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_232678F7_DD28_4AC1_9492_A258B747B1EF_1 {
            get {
                return ResourceManager.GetString("PARAM_232678F7-DD28-4AC1-9492-A258B747B1EF_1", resourceCulture);
            }
        }
        
        public static string PARAM_232678F7_DD28_4AC1_9492_A258B747B1EF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_232678F7-DD28-4AC1-9492-A258B747B1EF_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_232678F7_DD28_4AC1_9492_A258B747B1EF_2 {
            get {
                return ResourceManager.GetString("PARAM_232678F7-DD28-4AC1-9492-A258B747B1EF_2", resourceCulture);
            }
        }
        
        public static string PARAM_235E0728_DD3B_41AD_9BC9_19E50085B941_0_1 {
            get {
                return ResourceManager.GetString("PARAM_235E0728-DD3B-41AD-9BC9-19E50085B941_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_235E0728_DD3B_41AD_9BC9_19E50085B941_1 {
            get {
                return ResourceManager.GetString("PARAM_235E0728-DD3B-41AD-9BC9-19E50085B941_1", resourceCulture);
            }
        }
        
        public static string PARAM_235E0728_DD3B_41AD_9BC9_19E50085B941_1_1 {
            get {
                return ResourceManager.GetString("PARAM_235E0728-DD3B-41AD-9BC9-19E50085B941_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_235E0728_DD3B_41AD_9BC9_19E50085B941_2 {
            get {
                return ResourceManager.GetString("PARAM_235E0728-DD3B-41AD-9BC9-19E50085B941_2", resourceCulture);
            }
        }

        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_0_1 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_1 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_1", resourceCulture);
            }
        }
        
        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_1_1 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_2 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_2", resourceCulture);
            }
        }
        
        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_2_1 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_23AECBA7_C384_AB2C_82EB_DF5E73336392_3_1 {
            get {
                return ResourceManager.GetString("PARAM_23AECBA7-C384-AB2C-82EB-DF5E73336392_3_1", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_1 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_1", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_1_1", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_2 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_2", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_2_1", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_3_1", resourceCulture);
            }
        }

        public static string PARAM_2443C722_1603_4405_AEA7_3AA0938909AC_4_1 {
            get {
                return ResourceManager.GetString("PARAM_2443C722-1603-4405-AEA7-3AA0938909AC_4_1", resourceCulture);
            }
        }

        public static string PARAM_2498BE87_7E66_47FE_8F97_60AE2A2C6063_1 {
            get {
                return ResourceManager.GetString("PARAM_2498BE87-7E66-47FE-8F97-60AE2A2C6063_1", resourceCulture);
            }
        }

        public static string PARAM_2498BE87_7E66_47FE_8F97_60AE2A2C6063_2 {
            get {
                return ResourceManager.GetString("PARAM_2498BE87-7E66-47FE-8F97-60AE2A2C6063_2", resourceCulture);
            }
        }

        public static string PARAM_2515D473_B9CF_4824_B2D4_EEF4A1BBC68B_1 {
            get {
                return ResourceManager.GetString("PARAM_2515D473-B9CF-4824-B2D4-EEF4A1BBC68B_1", resourceCulture);
            }
        }

        public static string PARAM_2515D473_B9CF_4824_B2D4_EEF4A1BBC68B_2 {
            get {
                return ResourceManager.GetString("PARAM_2515D473-B9CF-4824-B2D4-EEF4A1BBC68B_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356293_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356293_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356293_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356293_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356294_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356294_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356294_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356294_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356295_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356295_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356295_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356295_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356296_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356296_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356296_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356296_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356297_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356297_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356297_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356297_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356298_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356298_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356298_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356298_2", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356299_1 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356299_1", resourceCulture);
            }
        }

        public static string PARAM_258A5400_37E2_4E03_B28E_4D01FF356299_2 {
            get {
                return ResourceManager.GetString("PARAM_258A5400-37E2-4E03-B28E-4D01FF356299_2", resourceCulture);
            }
        }

        public static string PARAM_26B4B9B9_3D7C_4F54_AB67_1FB982888087_1 {
            get {
                return ResourceManager.GetString("PARAM_26B4B9B9-3D7C-4F54-AB67-1FB982888087_1", resourceCulture);
            }
        }

        public static string PARAM_26B4B9B9_3D7C_4F54_AB67_1FB982888087_2 {
            get {
                return ResourceManager.GetString("PARAM_26B4B9B9-3D7C-4F54-AB67-1FB982888087_2", resourceCulture);
            }
        }

        public static string PARAM_26E52DC9_FBC3_49B7_B621_9A63F1F18A69_0_1 {
            get {
                return ResourceManager.GetString("PARAM_26E52DC9-FBC3-49B7-B621-9A63F1F18A69_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_26E52DC9_FBC3_49B7_B621_9A63F1F18A69_1 {
            get {
                return ResourceManager.GetString("PARAM_26E52DC9-FBC3-49B7-B621-9A63F1F18A69_1", resourceCulture);
            }
        }
        
        public static string PARAM_26E52DC9_FBC3_49B7_B621_9A63F1F18A69_1_1 {
            get {
                return ResourceManager.GetString("PARAM_26E52DC9-FBC3-49B7-B621-9A63F1F18A69_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_26E52DC9_FBC3_49B7_B621_9A63F1F18A69_2 {
            get {
                return ResourceManager.GetString("PARAM_26E52DC9-FBC3-49B7-B621-9A63F1F18A69_2", resourceCulture);
            }
        }

        public static string PARAM_27A34D2A_1234_46FF_9EC1_CC707C86AV48_1 {
            get {
                return ResourceManager.GetString("PARAM_27A34D2A-1234-46FF-9EC1-CC707C86AV48_1", resourceCulture);
            }
        }

        public static string PARAM_27A34D2A_1234_46FF_9EC1_CC707C86AV48_2 {
            get {
                return ResourceManager.GetString("PARAM_27A34D2A-1234-46FF-9EC1-CC707C86AV48_2", resourceCulture);
            }
        }
        
        public static string PARAM_27A34D2A_9884_46FF_9EC1_AF707C86CE48_1 {
            get {
                return ResourceManager.GetString("PARAM_27A34D2A-9884-46FF-9EC1-AF707C86CE48_1", resourceCulture);
            }
        }

        public static string PARAM_27A34D2A_9884_46FF_9EC1_AF707C86CE48_2 {
            get {
                return ResourceManager.GetString("PARAM_27A34D2A-9884-46FF-9EC1-AF707C86CE48_2", resourceCulture);
            }
        }

        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_0_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_1_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_10_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_11_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_11_1", resourceCulture);
            }
        }

        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_12_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_13_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_14_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_15_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_15_1", resourceCulture);
            }
        }

        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_16_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_17_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_18_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_19_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_19_1", resourceCulture);
            }
        }

        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_2 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_2", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_2_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_2_1", resourceCulture);
            }
        }

        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_20_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_21_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_22_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_22_1", resourceCulture);
            }
        }
    }
}
