namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_185CAC1F_1D0F_4FE7_A7B3_0E85BA7D3DC5_1 {
            get {
                return ResourceManager.GetString("PARAM_185CAC1F-1D0F-4FE7-A7B3-0E85BA7D3DC5_1", resourceCulture);
            }
        }
        
        public static string PARAM_185CAC1F_1D0F_4FE7_A7B3_0E85BA7D3DC5_2 {
            get {
                return ResourceManager.GetString("PARAM_185CAC1F-1D0F-4FE7-A7B3-0E85BA7D3DC5_2", resourceCulture);
            }
        }
        
        public static string PARAM_185CAC1F_ADEF_4FE7_A7B3_0E8732573DC5_1 {
            get {
                return ResourceManager.GetString("PARAM_185CAC1F-ADEF-4FE7-A7B3-0E8732573DC5_1", resourceCulture);
            }
        }
        
        public static string PARAM_185CAC1F_ADEF_4FE7_A7B3_0E8732573DC5_2 {
            get {
                return ResourceManager.GetString("PARAM_185CAC1F-ADEF-4FE7-A7B3-0E8732573DC5_2", resourceCulture);
            }
        }
        
        public static string PARAM_191EF8E4_49B8_45D6_9CE6_324B24C10145_1 {
            get {
                return ResourceManager.GetString("PARAM_191EF8E4-49B8-45D6-9CE6-324B24C10145_1", resourceCulture);
            }
        }
        
        public static string PARAM_191EF8E4_49B8_45D6_9CE6_324B24C10145_2 {
            get {
                return ResourceManager.GetString("PARAM_191EF8E4-49B8-45D6-9CE6-324B24C10145_2", resourceCulture);
            }
        }
        
        public static string PARAM_192DFB70_E9F6_4C07_9A85_0DBD0272FAB0_0_1 {
            get {
                return ResourceManager.GetString("PARAM_192DFB70-E9F6-4C07-9A85-0DBD0272FAB0_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_192DFB70_E9F6_4C07_9A85_0DBD0272FAB0_1 {
            get {
                return ResourceManager.GetString("PARAM_192DFB70-E9F6-4C07-9A85-0DBD0272FAB0_1", resourceCulture);
            }
        }
        
        public static string PARAM_192DFB70_E9F6_4C07_9A85_0DBD0272FAB0_1_1 {
            get {
                return ResourceManager.GetString("PARAM_192DFB70-E9F6-4C07-9A85-0DBD0272FAB0_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_192DFB70_E9F6_4C07_9A85_0DBD0272FAB0_2 {
            get {
                return ResourceManager.GetString("PARAM_192DFB70-E9F6-4C07-9A85-0DBD0272FAB0_2", resourceCulture);
            }
        }
        
        public static string PARAM_19A528A6_C06D_405D_8C93_81FB41E8E585_1 {
            get {
                return ResourceManager.GetString("PARAM_19A528A6-C06D-405D-8C93-81FB41E8E585_1", resourceCulture);
            }
        }
        
        public static string PARAM_19A528A6_C06D_405D_8C93_81FB41E8E585_2 {
            get {
                return ResourceManager.GetString("PARAM_19A528A6-C06D-405D-8C93-81FB41E8E585_2", resourceCulture);
            }
        }
        
        public static string PARAM_1A68D523_3FF5_4DC7_A915_691FBAEE2816_1 {
            get {
                return ResourceManager.GetString("PARAM_1A68D523-3FF5-4DC7-A915-691FBAEE2816_1", resourceCulture);
            }
        }
        
        public static string PARAM_1A68D523_3FF5_4DC7_A915_691FBAEE2816_2 {
            get {
                return ResourceManager.GetString("PARAM_1A68D523-3FF5-4DC7-A915-691FBAEE2816_2", resourceCulture);
            }
        }
        
        public static string PARAM_1A703011_8F6D_48BA_9E42_473B338E4487_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1A703011-8F6D-48BA-9E42-473B338E4487_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1A703011_8F6D_48BA_9E42_473B338E4487_1 {
            get {
                return ResourceManager.GetString("PARAM_1A703011-8F6D-48BA-9E42-473B338E4487_1", resourceCulture);
            }
        }
        
        public static string PARAM_1A703011_8F6D_48BA_9E42_473B338E4487_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1A703011-8F6D-48BA-9E42-473B338E4487_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1A703011_8F6D_48BA_9E42_473B338E4487_2 {
            get {
                return ResourceManager.GetString("PARAM_1A703011-8F6D-48BA-9E42-473B338E4487_2", resourceCulture);
            }
        }
        
        public static string PARAM_1BDB20ED_646C_42AE_A12D_8620DFAA88B0_1 {
            get {
                return ResourceManager.GetString("PARAM_1BDB20ED-646C-42AE-A12D-8620DFAA88B0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1BDB20ED_646C_42AE_A12D_8620DFAA88B0_2 {
            get {
                return ResourceManager.GetString("PARAM_1BDB20ED-646C-42AE-A12D-8620DFAA88B0_2", resourceCulture);
            }
        }
        
        public static string PARAM_1CB94C85_C0CA_4495_8A80_1440B1F36FE4_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1CB94C85-C0CA-4495-8A80-1440B1F36FE4_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1CB94C85_C0CA_4495_8A80_1440B1F36FE4_1 {
            get {
                return ResourceManager.GetString("PARAM_1CB94C85-C0CA-4495-8A80-1440B1F36FE4_1", resourceCulture);
            }
        }
        
        public static string PARAM_1CB94C85_C0CA_4495_8A80_1440B1F36FE4_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1CB94C85-C0CA-4495-8A80-1440B1F36FE4_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1CB94C85_C0CA_4495_8A80_1440B1F36FE4_2 {
            get {
                return ResourceManager.GetString("PARAM_1CB94C85-C0CA-4495-8A80-1440B1F36FE4_2", resourceCulture);
            }
        }
        
        public static string PARAM_1CF36DC6_035A_4A7C_BCDA_7290E9AD2855_1 {
            get {
                return ResourceManager.GetString("PARAM_1CF36DC6-035A-4A7C-BCDA-7290E9AD2855_1", resourceCulture);
            }
        }
        
        public static string PARAM_1CF36DC6_035A_4A7C_BCDA_7290E9AD2855_2 {
            get {
                return ResourceManager.GetString("PARAM_1CF36DC6-035A-4A7C-BCDA-7290E9AD2855_2", resourceCulture);
            }
        }
        
        public static string PARAM_1F632971_9052_402D_8609_BFD15661E4BA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1F632971-9052-402D-8609-BFD15661E4BA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F632971_9052_402D_8609_BFD15661E4BA_1 {
            get {
                return ResourceManager.GetString("PARAM_1F632971-9052-402D-8609-BFD15661E4BA_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F632971_9052_402D_8609_BFD15661E4BA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1F632971-9052-402D-8609-BFD15661E4BA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F632971_9052_402D_8609_BFD15661E4BA_2 {
            get {
                return ResourceManager.GetString("PARAM_1F632971-9052-402D-8609-BFD15661E4BA_2", resourceCulture);
            }
        }
        
        public static string PARAM_1F74FB3E_2E1A_4DDA_8AE0_4D8136A6EE7C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1F74FB3E-2E1A-4DDA-8AE0-4D8136A6EE7C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F74FB3E_2E1A_4DDA_8AE0_4D8136A6EE7C_1 {
            get {
                return ResourceManager.GetString("PARAM_1F74FB3E-2E1A-4DDA-8AE0-4D8136A6EE7C_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F74FB3E_2E1A_4DDA_8AE0_4D8136A6EE7C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1F74FB3E-2E1A-4DDA-8AE0-4D8136A6EE7C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1F74FB3E_2E1A_4DDA_8AE0_4D8136A6EE7C_2 {
            get {
                return ResourceManager.GetString("PARAM_1F74FB3E-2E1A-4DDA-8AE0-4D8136A6EE7C_2", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_10_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_11_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_12_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_13_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_14_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_15_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_16_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_17_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_18_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_19_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_2 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_2", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_2_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_20_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_21_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_22_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_23_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_24_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_25_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_26_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_27_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_28_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_29_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_3_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_30_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_31_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_32_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_33_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_34_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_35_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_36_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_37_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_38_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_39_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_4_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_40_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_41_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_42_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_43_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_44_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_45_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_46_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_47_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_48_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_49_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_5_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_50_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_50_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_51_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_51_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_52_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_52_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_53_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_53_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_54_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_54_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_55_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_55_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_56_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_56_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_57_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_57_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_58_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_58_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_59_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_59_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_6_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_60_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_60_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_61_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_61_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_62_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_62_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_63_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_63_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_64_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_64_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_65_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_65_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_66_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_66_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_67_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_67_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_68_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_68_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_69_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_69_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_7_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_70_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_70_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_71_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_71_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_8_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FE64210_347D_483C_B118_4B87E5F62545_9_1 {
            get {
                return ResourceManager.GetString("PARAM_1FE64210-347D-483C-B118-4B87E5F62545_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FF47ED3_038D_4C1E_AA33_8019460A4362_1 {
            get {
                return ResourceManager.GetString("PARAM_1FF47ED3-038D-4C1E-AA33-8019460A4362_1", resourceCulture);
            }
        }
        
        public static string PARAM_1FF47ED3_038D_4C1E_AA33_8019460A4362_2 {
            get {
                return ResourceManager.GetString("PARAM_1FF47ED3-038D-4C1E-AA33-8019460A4362_2", resourceCulture);
            }
        }
        
        public static string PARAM_20B10CAB_511E_48BA_A5E2_39DD0161889A_1 {
            get {
                return ResourceManager.GetString("PARAM_20B10CAB-511E-48BA-A5E2-39DD0161889A_1", resourceCulture);
            }
        }
        
        public static string PARAM_20B10CAB_511E_48BA_A5E2_39DD0161889A_2 {
            get {
                return ResourceManager.GetString("PARAM_20B10CAB-511E-48BA-A5E2-39DD0161889A_2", resourceCulture);
            }
        }
        
        public static string PARAM_216E7990_7F79_4FD4_9210_FA069044C35F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_216E7990-7F79-4FD4-9210-FA069044C35F_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_216E7990_7F79_4FD4_9210_FA069044C35F_1 {
            get {
                return ResourceManager.GetString("PARAM_216E7990-7F79-4FD4-9210-FA069044C35F_1", resourceCulture);
            }
        }
        
        public static string PARAM_216E7990_7F79_4FD4_9210_FA069044C35F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_216E7990-7F79-4FD4-9210-FA069044C35F_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_216E7990_7F79_4FD4_9210_FA069044C35F_2 {
            get {
                return ResourceManager.GetString("PARAM_216E7990-7F79-4FD4-9210-FA069044C35F_2", resourceCulture);
            }
        }
        
        public static string PARAM_21D5FDC2_9B20_4A59_A2CF_2E160C68629F_1 {
            get {
                return ResourceManager.GetString("PARAM_21D5FDC2-9B20-4A59-A2CF-2E160C68629F_1", resourceCulture);
            }
        }
        
        public static string PARAM_21D5FDC2_9B20_4A59_A2CF_2E160C68629F_2 {
            get {
                return ResourceManager.GetString("PARAM_21D5FDC2-9B20-4A59-A2CF-2E160C68629F_2", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_1", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_10_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_11_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_2209FBBB_84DF_4A5F_AE0A_38AF7D804D1B_12_1 {
            get {
                return ResourceManager.GetString("PARAM_2209FBBB-84DF-4A5F-AE0A-38AF7D804D1B_12_1", resourceCulture);
            }
        }
    }
}
