namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_1 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_1", resourceCulture);
            }
        }
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_2 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_2", resourceCulture);
            }
        }
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_2E3B78DC_5271_45D5_849B_9C5C77FB7FAC_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2E3B78DC-5271-45D5-849B-9C5C77FB7FAC_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_2F3B86BE_852B_4E40_B855_3930066CC42E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2F3B86BE-852B-4E40-B855-3930066CC42E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2F3B86BE_852B_4E40_B855_3930066CC42E_1 {
            get {
                return ResourceManager.GetString("PARAM_2F3B86BE-852B-4E40-B855-3930066CC42E_1", resourceCulture);
            }
        }
        
        public static string PARAM_2F3B86BE_852B_4E40_B855_3930066CC42E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2F3B86BE-852B-4E40-B855-3930066CC42E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2F3B86BE_852B_4E40_B855_3930066CC42E_2 {
            get {
                return ResourceManager.GetString("PARAM_2F3B86BE-852B-4E40-B855-3930066CC42E_2", resourceCulture);
            }
        }
        
        public static string PARAM_2FC78607_4D34_4D74_B4D9_748BCF0512CE_1 {
            get {
                return ResourceManager.GetString("PARAM_2FC78607-4D34-4D74-B4D9-748BCF0512CE_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FC78607_4D34_4D74_B4D9_748BCF0512CE_2 {
            get {
                return ResourceManager.GetString("PARAM_2FC78607-4D34-4D74-B4D9-748BCF0512CE_2", resourceCulture);
            }
        }
        
        public static string PARAM_2FCF9E94_9CBA_4988_923D_5D60EE173FB5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2FCF9E94-9CBA-4988-923D-5D60EE173FB5_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FCF9E94_9CBA_4988_923D_5D60EE173FB5_1 {
            get {
                return ResourceManager.GetString("PARAM_2FCF9E94-9CBA-4988-923D-5D60EE173FB5_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FCF9E94_9CBA_4988_923D_5D60EE173FB5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2FCF9E94-9CBA-4988-923D-5D60EE173FB5_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FCF9E94_9CBA_4988_923D_5D60EE173FB5_2 {
            get {
                return ResourceManager.GetString("PARAM_2FCF9E94-9CBA-4988-923D-5D60EE173FB5_2", resourceCulture);
            }
        }
        
        public static string PARAM_2FFFE061_C70D_4958_B844_0F11DCAC0F2B_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2FFFE061-C70D-4958-B844-0F11DCAC0F2B_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FFFE061_C70D_4958_B844_0F11DCAC0F2B_1 {
            get {
                return ResourceManager.GetString("PARAM_2FFFE061-C70D-4958-B844-0F11DCAC0F2B_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FFFE061_C70D_4958_B844_0F11DCAC0F2B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2FFFE061-C70D-4958-B844-0F11DCAC0F2B_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_2FFFE061_C70D_4958_B844_0F11DCAC0F2B_2 {
            get {
                return ResourceManager.GetString("PARAM_2FFFE061-C70D-4958-B844-0F11DCAC0F2B_2", resourceCulture);
            }
        }
        
        public static string PARAM_3001F97C_67D1_4B27_9EFE_FE4DD054493C_1 {
            get {
                return ResourceManager.GetString("PARAM_3001F97C-67D1-4B27-9EFE-FE4DD054493C_1", resourceCulture);
            }
        }
        
        public static string PARAM_3001F97C_67D1_4B27_9EFE_FE4DD054493C_2 {
            get {
                return ResourceManager.GetString("PARAM_3001F97C-67D1-4B27-9EFE-FE4DD054493C_2", resourceCulture);
            }
        }
        
        public static string PARAM_309A3CE7_8758_4562_967A_C5B49641B097_1 {
            get {
                return ResourceManager.GetString("PARAM_309A3CE7-8758-4562-967A-C5B49641B097_1", resourceCulture);
            }
        }
        
        public static string PARAM_309A3CE7_8758_4562_967A_C5B49641B097_2 {
            get {
                return ResourceManager.GetString("PARAM_309A3CE7-8758-4562-967A-C5B49641B097_2", resourceCulture);
            }
        }
        
        public static string PARAM_30FD6AB6_D4AA_4569_9BD0_7291818CB11B_1 {
            get {
                return ResourceManager.GetString("PARAM_30FD6AB6-D4AA-4569-9BD0-7291818CB11B_1", resourceCulture);
            }
        }
        
        public static string PARAM_30FD6AB6_D4AA_4569_9BD0_7291818CB11B_2 {
            get {
                return ResourceManager.GetString("PARAM_30FD6AB6-D4AA-4569-9BD0-7291818CB11B_2", resourceCulture);
            }
        }
        
        public static string PARAM_31711A4C_FFF6_41AE_B3E6_519B73F53697_1 {
            get {
                return ResourceManager.GetString("PARAM_31711A4C-FFF6-41AE-B3E6-519B73F53697_1", resourceCulture);
            }
        }
        
        public static string PARAM_31711A4C_FFF6_41AE_B3E6_519B73F53697_2 {
            get {
                return ResourceManager.GetString("PARAM_31711A4C-FFF6-41AE-B3E6-519B73F53697_2", resourceCulture);
            }
        }
        
        public static string PARAM_318CF4D9_CA8E_45F9_9086_105BAAB1E208_0_1 {
            get {
                return ResourceManager.GetString("PARAM_318CF4D9-CA8E-45F9-9086-105BAAB1E208_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_318CF4D9_CA8E_45F9_9086_105BAAB1E208_1 {
            get {
                return ResourceManager.GetString("PARAM_318CF4D9-CA8E-45F9-9086-105BAAB1E208_1", resourceCulture);
            }
        }
        
        public static string PARAM_318CF4D9_CA8E_45F9_9086_105BAAB1E208_1_1 {
            get {
                return ResourceManager.GetString("PARAM_318CF4D9-CA8E-45F9-9086-105BAAB1E208_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_318CF4D9_CA8E_45F9_9086_105BAAB1E208_2 {
            get {
                return ResourceManager.GetString("PARAM_318CF4D9-CA8E-45F9-9086-105BAAB1E208_2", resourceCulture);
            }
        }
        
        public static string PARAM_31E02735_7E61_41B7_ABE6_4A5F91F318E7_0_1 {
            get {
                return ResourceManager.GetString("PARAM_31E02735-7E61-41B7-ABE6-4A5F91F318E7_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_31E02735_7E61_41B7_ABE6_4A5F91F318E7_1 {
            get {
                return ResourceManager.GetString("PARAM_31E02735-7E61-41B7-ABE6-4A5F91F318E7_1", resourceCulture);
            }
        }
        
        public static string PARAM_31E02735_7E61_41B7_ABE6_4A5F91F318E7_1_1 {
            get {
                return ResourceManager.GetString("PARAM_31E02735-7E61-41B7-ABE6-4A5F91F318E7_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_31E02735_7E61_41B7_ABE6_4A5F91F318E7_2 {
            get {
                return ResourceManager.GetString("PARAM_31E02735-7E61-41B7-ABE6-4A5F91F318E7_2", resourceCulture);
            }
        }
        
        public static string PARAM_327722A5_D18A_4A19_95C3_F70FAB72A53C_1 {
            get {
                return ResourceManager.GetString("PARAM_327722A5-D18A-4A19-95C3-F70FAB72A53C_1", resourceCulture);
            }
        }
        
        public static string PARAM_327722A5_D18A_4A19_95C3_F70FAB72A53C_2 {
            get {
                return ResourceManager.GetString("PARAM_327722A5-D18A-4A19-95C3-F70FAB72A53C_2", resourceCulture);
            }
        }
        
        public static string PARAM_32E6145C_76B3_4124_94BA_278B616FAABE_1 {
            get {
                return ResourceManager.GetString("PARAM_32E6145C-76B3-4124-94BA-278B616FAABE_1", resourceCulture);
            }
        }
        
        public static string PARAM_32E6145C_76B3_4124_94BA_278B616FAABE_2 {
            get {
                return ResourceManager.GetString("PARAM_32E6145C-76B3-4124-94BA-278B616FAABE_2", resourceCulture);
            }
        }
        
        public static string PARAM_32E6145C_88B3_4124_94AC_278B324FAABE_1 {
            get {
                return ResourceManager.GetString("PARAM_32E6145C-88B3-4124-94AC-278B324FAABE_1", resourceCulture);
            }
        }
        
        public static string PARAM_32E6145C_88B3_4124_94AC_278B324FAABE_2 {
            get {
                return ResourceManager.GetString("PARAM_32E6145C-88B3-4124-94AC-278B324FAABE_2", resourceCulture);
            }
        }
        
        public static string PARAM_32E8245C_55B3_4544_94AC_642B324FCCBE_1 {
            get {
                return ResourceManager.GetString("PARAM_32E8245C-55B3-4544-94AC-642B324FCCBE_1", resourceCulture);
            }
        }
        
        public static string PARAM_32E8245C_55B3_4544_94AC_642B324FCCBE_2 {
            get {
                return ResourceManager.GetString("PARAM_32E8245C-55B3-4544-94AC-642B324FCCBE_2", resourceCulture);
            }
        }
        
        public static string PARAM_32E8545C_55B3_4144_94AC_278B324FCCBE_1 {
            get {
                return ResourceManager.GetString("PARAM_32E8545C-55B3-4144-94AC-278B324FCCBE_1", resourceCulture);
            }
        }
        
        public static string PARAM_32E8545C_55B3_4144_94AC_278B324FCCBE_2 {
            get {
                return ResourceManager.GetString("PARAM_32E8545C-55B3-4144-94AC-278B324FCCBE_2", resourceCulture);
            }
        }
        
        public static string PARAM_337A014D_F11F_4C6D_A049_9C0403549A37_1 {
            get {
                return ResourceManager.GetString("PARAM_337A014D-F11F-4C6D-A049-9C0403549A37_1", resourceCulture);
            }
        }
        
        public static string PARAM_337A014D_F11F_4C6D_A049_9C0403549A37_2 {
            get {
                return ResourceManager.GetString("PARAM_337A014D-F11F-4C6D-A049-9C0403549A37_2", resourceCulture);
            }
        }
        
        public static string PARAM_33B57486_62E2_46C1_AE2F_8BDC0642A482_0_1 {
            get {
                return ResourceManager.GetString("PARAM_33B57486-62E2-46C1-AE2F-8BDC0642A482_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_33B57486_62E2_46C1_AE2F_8BDC0642A482_1 {
            get {
                return ResourceManager.GetString("PARAM_33B57486-62E2-46C1-AE2F-8BDC0642A482_1", resourceCulture);
            }
        }
        
        public static string PARAM_33B57486_62E2_46C1_AE2F_8BDC0642A482_1_1 {
            get {
                return ResourceManager.GetString("PARAM_33B57486-62E2-46C1-AE2F-8BDC0642A482_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_33B57486_62E2_46C1_AE2F_8BDC0642A482_2 {
            get {
                return ResourceManager.GetString("PARAM_33B57486-62E2-46C1-AE2F-8BDC0642A482_2", resourceCulture);
            }
        }
        
        public static string PARAM_344C7F3F_BA69_4038_9946_ADDA03BD6234_1 {
            get {
                return ResourceManager.GetString("PARAM_344C7F3F-BA69-4038-9946-ADDA03BD6234_1", resourceCulture);
            }
        }
        
        public static string PARAM_344C7F3F_BA69_4038_9946_ADDA03BD6234_2 {
            get {
                return ResourceManager.GetString("PARAM_344C7F3F-BA69-4038-9946-ADDA03BD6234_2", resourceCulture);
            }
        }
        
        public static string PARAM_34D1CBD9_A580_4E2F_818F_161D19415681_1 {
            get {
                return ResourceManager.GetString("PARAM_34D1CBD9-A580-4E2F-818F-161D19415681_1", resourceCulture);
            }
        }
        
        public static string PARAM_34D1CBD9_A580_4E2F_818F_161D19415681_2 {
            get {
                return ResourceManager.GetString("PARAM_34D1CBD9-A580-4E2F-818F-161D19415681_2", resourceCulture);
            }
        }
        
        public static string PARAM_357A99E8_69A2_480F_AC51_F1C22D8120A8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_357A99E8-69A2-480F-AC51-F1C22D8120A8_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_357A99E8_69A2_480F_AC51_F1C22D8120A8_1 {
            get {
                return ResourceManager.GetString("PARAM_357A99E8-69A2-480F-AC51-F1C22D8120A8_1", resourceCulture);
            }
        }
        
        public static string PARAM_357A99E8_69A2_480F_AC51_F1C22D8120A8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_357A99E8-69A2-480F-AC51-F1C22D8120A8_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_357A99E8_69A2_480F_AC51_F1C22D8120A8_2 {
            get {
                return ResourceManager.GetString("PARAM_357A99E8-69A2-480F-AC51-F1C22D8120A8_2", resourceCulture);
            }
        }
        
        public static string PARAM_35C026A6_40A5_4EF4_949A_3245B6F4589E_1 {
            get {
                return ResourceManager.GetString("PARAM_35C026A6-40A5-4EF4-949A-3245B6F4589E_1", resourceCulture);
            }
        }
        
        public static string PARAM_35C026A6_40A5_4EF4_949A_3245B6F4589E_2 {
            get {
                return ResourceManager.GetString("PARAM_35C026A6-40A5-4EF4-949A-3245B6F4589E_2", resourceCulture);
            }
        }
        
        public static string PARAM_35D0EF4D_ED00_4B97_A234_BA07CD3528FA_1 {
            get {
                return ResourceManager.GetString("PARAM_35D0EF4D-ED00-4B97-A234-BA07CD3528FA_1", resourceCulture);
            }
        }
        
        public static string PARAM_35D0EF4D_ED00_4B97_A234_BA07CD3528FA_2 {
            get {
                return ResourceManager.GetString("PARAM_35D0EF4D-ED00-4B97-A234-BA07CD3528FA_2", resourceCulture);
            }
        }
        
        public static string PARAM_35D828A3_AABE_4BC4_B6C3_69E018D13A51_1 {
            get {
                return ResourceManager.GetString("PARAM_35D828A3-AABE-4BC4-B6C3-69E018D13A51_1", resourceCulture);
            }
        }
        
        public static string PARAM_35D828A3_AABE_4BC4_B6C3_69E018D13A51_2 {
            get {
                return ResourceManager.GetString("PARAM_35D828A3-AABE-4BC4-B6C3-69E018D13A51_2", resourceCulture);
            }
        }
        
        public static string PARAM_36471717_F98A_4CFE_8887_27E48C5CECDB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_36471717-F98A-4CFE-8887-27E48C5CECDB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_36471717_F98A_4CFE_8887_27E48C5CECDB_1 {
            get {
                return ResourceManager.GetString("PARAM_36471717-F98A-4CFE-8887-27E48C5CECDB_1", resourceCulture);
            }
        }
        
        public static string PARAM_36471717_F98A_4CFE_8887_27E48C5CECDB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_36471717-F98A-4CFE-8887-27E48C5CECDB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_36471717_F98A_4CFE_8887_27E48C5CECDB_2 {
            get {
                return ResourceManager.GetString("PARAM_36471717-F98A-4CFE-8887-27E48C5CECDB_2", resourceCulture);
            }
        }
        
        public static string PARAM_364EA13B_A1E0_4894_B8D2_A076C5574D7E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_364EA13B-A1E0-4894-B8D2-A076C5574D7E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_364EA13B_A1E0_4894_B8D2_A076C5574D7E_1 {
            get {
                return ResourceManager.GetString("PARAM_364EA13B-A1E0-4894-B8D2-A076C5574D7E_1", resourceCulture);
            }
        }
        
        public static string PARAM_364EA13B_A1E0_4894_B8D2_A076C5574D7E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_364EA13B-A1E0-4894-B8D2-A076C5574D7E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_364EA13B_A1E0_4894_B8D2_A076C5574D7E_2 {
            get {
                return ResourceManager.GetString("PARAM_364EA13B-A1E0-4894-B8D2-A076C5574D7E_2", resourceCulture);
            }
        }
        
        public static string PARAM_36E10FC7_B412_4154_BC14_8EB2F2176D6A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_36E10FC7-B412-4154-BC14-8EB2F2176D6A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_36E10FC7_B412_4154_BC14_8EB2F2176D6A_1 {
            get {
                return ResourceManager.GetString("PARAM_36E10FC7-B412-4154-BC14-8EB2F2176D6A_1", resourceCulture);
            }
        }
        
        public static string PARAM_36E10FC7_B412_4154_BC14_8EB2F2176D6A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_36E10FC7-B412-4154-BC14-8EB2F2176D6A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_36E10FC7_B412_4154_BC14_8EB2F2176D6A_2 {
            get {
                return ResourceManager.GetString("PARAM_36E10FC7-B412-4154-BC14-8EB2F2176D6A_2", resourceCulture);
            }
        }
        
        public static string PARAM_374EEB26_89A2_4661_8E5A_72553609CCC6_0_1 {
            get {
                return ResourceManager.GetString("PARAM_374EEB26-89A2-4661-8E5A-72553609CCC6_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_374EEB26_89A2_4661_8E5A_72553609CCC6_1 {
            get {
                return ResourceManager.GetString("PARAM_374EEB26-89A2-4661-8E5A-72553609CCC6_1", resourceCulture);
            }
        }
        
        public static string PARAM_374EEB26_89A2_4661_8E5A_72553609CCC6_1_1 {
            get {
                return ResourceManager.GetString("PARAM_374EEB26-89A2-4661-8E5A-72553609CCC6_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_374EEB26_89A2_4661_8E5A_72553609CCC6_2 {
            get {
                return ResourceManager.GetString("PARAM_374EEB26-89A2-4661-8E5A-72553609CCC6_2", resourceCulture);
            }
        }
        
        public static string PARAM_37FAFC5E_DA29_4E2D_A1FF_E4D755F5CB1C_1 {
            get {
                return ResourceManager.GetString("PARAM_37FAFC5E-DA29-4E2D-A1FF-E4D755F5CB1C_1", resourceCulture);
            }
        }
        
        public static string PARAM_37FAFC5E_DA29_4E2D_A1FF_E4D755F5CB1C_2 {
            get {
                return ResourceManager.GetString("PARAM_37FAFC5E-DA29-4E2D-A1FF-E4D755F5CB1C_2", resourceCulture);
            }
        }
        
        public static string PARAM_38D8CAB6_B779_4289_AE5A_5BDF8EDE88D6_1 {
            get {
                return ResourceManager.GetString("PARAM_38D8CAB6-B779-4289-AE5A-5BDF8EDE88D6_1", resourceCulture);
            }
        }
        
        public static string PARAM_38D8CAB6_B779_4289_AE5A_5BDF8EDE88D6_2 {
            get {
                return ResourceManager.GetString("PARAM_38D8CAB6-B779-4289-AE5A-5BDF8EDE88D6_2", resourceCulture);
            }
        }
        
        public static string PARAM_38E7DD99_9995_4803_95D1_4F12D91D4576_1 {
            get {
                return ResourceManager.GetString("PARAM_38E7DD99-9995-4803-95D1-4F12D91D4576_1", resourceCulture);
            }
        }
        
        public static string PARAM_38E7DD99_9995_4803_95D1_4F12D91D4576_2 {
            get {
                return ResourceManager.GetString("PARAM_38E7DD99-9995-4803-95D1-4F12D91D4576_2", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_0_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_1", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_1_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_2 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_2", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_2_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_3_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_39D0793C_835E_4520_AAB2_8B94310FDBE7_4_1 {
            get {
                return ResourceManager.GetString("PARAM_39D0793C-835E-4520-AAB2-8B94310FDBE7_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_3A591361_566B_4B91_B3B2_8CD309234216_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3A591361-566B-4B91-B3B2-8CD309234216_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_3A591361_566B_4B91_B3B2_8CD309234216_1 {
            get {
                return ResourceManager.GetString("PARAM_3A591361-566B-4B91-B3B2-8CD309234216_1", resourceCulture);
            }
        }
        
        public static string PARAM_3A591361_566B_4B91_B3B2_8CD309234216_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3A591361-566B-4B91-B3B2-8CD309234216_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_3A591361_566B_4B91_B3B2_8CD309234216_2 {
            get {
                return ResourceManager.GetString("PARAM_3A591361-566B-4B91-B3B2-8CD309234216_2", resourceCulture);
            }
        }
        
        public static string PARAM_3AEC1819_9097_4297_A0FC_61C97B1C9748_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3AEC1819-9097-4297-A0FC-61C97B1C9748_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_3AEC1819_9097_4297_A0FC_61C97B1C9748_1 {
            get {
                return ResourceManager.GetString("PARAM_3AEC1819-9097-4297-A0FC-61C97B1C9748_1", resourceCulture);
            }
        }
        
        public static string PARAM_3AEC1819_9097_4297_A0FC_61C97B1C9748_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3AEC1819-9097-4297-A0FC-61C97B1C9748_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_3AEC1819_9097_4297_A0FC_61C97B1C9748_2 {
            get {
                return ResourceManager.GetString("PARAM_3AEC1819-9097-4297-A0FC-61C97B1C9748_2", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_10_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_11_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_12_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_13_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_14_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_15_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_16_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_17_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_18_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_19_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_2 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_2", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_2_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_20_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_21_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_21_1", resourceCulture);
            }
        }
    }
}
