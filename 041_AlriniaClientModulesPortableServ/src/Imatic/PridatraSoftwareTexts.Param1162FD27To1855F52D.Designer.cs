namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_3_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_4_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_5_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_6_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_7_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_8_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_9_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_2 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_2", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_2_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_3_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_4_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_5_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_6_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_117FEE76_0738_4AD2_852B_290CDD8B3F5E_7_1 {
            get {
                return ResourceManager.GetString("PARAM_117FEE76-0738-4AD2-852B-290CDD8B3F5E_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_11BEC7F6_10F8_4EF3_B39A_C009B9F7E6B8_1 {
            get {
                return ResourceManager.GetString("PARAM_11BEC7F6-10F8-4EF3-B39A-C009B9F7E6B8_1", resourceCulture);
            }
        }
        
        public static string PARAM_11BEC7F6_10F8_4EF3_B39A_C009B9F7E6B8_2 {
            get {
                return ResourceManager.GetString("PARAM_11BEC7F6-10F8-4EF3-B39A-C009B9F7E6B8_2", resourceCulture);
            }
        }
        
        public static string PARAM_1210E1C1_3DDA_4944_9D64_1FBDD5549925_1 {
            get {
                return ResourceManager.GetString("PARAM_1210E1C1-3DDA-4944-9D64-1FBDD5549925_1", resourceCulture);
            }
        }
        
        public static string PARAM_1210E1C1_3DDA_4944_9D64_1FBDD5549925_2 {
            get {
                return ResourceManager.GetString("PARAM_1210E1C1-3DDA-4944-9D64-1FBDD5549925_2", resourceCulture);
            }
        }
        
        public static string PARAM_127144FC_A36D_4793_AEF9_283A72CAFBDF_1 {
            get {
                return ResourceManager.GetString("PARAM_127144FC-A36D-4793-AEF9-283A72CAFBDF_1", resourceCulture);
            }
        }
        
        public static string PARAM_127144FC_A36D_4793_AEF9_283A72CAFBDF_2 {
            get {
                return ResourceManager.GetString("PARAM_127144FC-A36D-4793-AEF9-283A72CAFBDF_2", resourceCulture);
            }
        }
        
        public static string PARAM_128AA54E_4B76_4555_8622_1B4DEFCC3492_0_1 {
            get {
                return ResourceManager.GetString("PARAM_128AA54E-4B76-4555-8622-1B4DEFCC3492_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_128AA54E_4B76_4555_8622_1B4DEFCC3492_1 {
            get {
                return ResourceManager.GetString("PARAM_128AA54E-4B76-4555-8622-1B4DEFCC3492_1", resourceCulture);
            }
        }
        
        public static string PARAM_128AA54E_4B76_4555_8622_1B4DEFCC3492_1_1 {
            get {
                return ResourceManager.GetString("PARAM_128AA54E-4B76-4555-8622-1B4DEFCC3492_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_128AA54E_4B76_4555_8622_1B4DEFCC3492_2 {
            get {
                return ResourceManager.GetString("PARAM_128AA54E-4B76-4555-8622-1B4DEFCC3492_2", resourceCulture);
            }
        }
        
        public static string PARAM_128DC54E_4B76_45A6_8638_1B4DEF0D3492_0_1 {
            get {
                return ResourceManager.GetString("PARAM_128DC54E-4B76-45A6-8638-1B4DEF0D3492_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_128DC54E_4B76_45A6_8638_1B4DEF0D3492_1 {
            get {
                return ResourceManager.GetString("PARAM_128DC54E-4B76-45A6-8638-1B4DEF0D3492_1", resourceCulture);
            }
        }
        
        public static string PARAM_128DC54E_4B76_45A6_8638_1B4DEF0D3492_1_1 {
            get {
                return ResourceManager.GetString("PARAM_128DC54E-4B76-45A6-8638-1B4DEF0D3492_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_128DC54E_4B76_45A6_8638_1B4DEF0D3492_2 {
            get {
                return ResourceManager.GetString("PARAM_128DC54E-4B76-45A6-8638-1B4DEF0D3492_2", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_0_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_1_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_10_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_11_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_12_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_13_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_14_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_15_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_16_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_17_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_18_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_19_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_2 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_2", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_2_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_20_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_21_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_22_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_23_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_24_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_25_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_3_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_4_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_5_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_6_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_7_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_8_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_138D3626_B2B2_45A0_8134_4ED3A5539C10_9_1 {
            get {
                return ResourceManager.GetString("PARAM_138D3626-B2B2-45A0-8134-4ED3A5539C10_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_1399C28E_5AC2_4D61_A2B1_0EF1C9EF5BEC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1399C28E-5AC2-4D61-A2B1-0EF1C9EF5BEC_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1399C28E_5AC2_4D61_A2B1_0EF1C9EF5BEC_1 {
            get {
                return ResourceManager.GetString("PARAM_1399C28E-5AC2-4D61-A2B1-0EF1C9EF5BEC_1", resourceCulture);
            }
        }
        
        public static string PARAM_1399C28E_5AC2_4D61_A2B1_0EF1C9EF5BEC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1399C28E-5AC2-4D61-A2B1-0EF1C9EF5BEC_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1399C28E_5AC2_4D61_A2B1_0EF1C9EF5BEC_2 {
            get {
                return ResourceManager.GetString("PARAM_1399C28E-5AC2-4D61-A2B1-0EF1C9EF5BEC_2", resourceCulture);
            }
        }
        
        public static string PARAM_139BE25F_934F_4A88_9BA7_08F21780DBCA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_139BE25F-934F-4A88-9BA7-08F21780DBCA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_139BE25F_934F_4A88_9BA7_08F21780DBCA_1 {
            get {
                return ResourceManager.GetString("PARAM_139BE25F-934F-4A88-9BA7-08F21780DBCA_1", resourceCulture);
            }
        }
        
        public static string PARAM_139BE25F_934F_4A88_9BA7_08F21780DBCA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_139BE25F-934F-4A88-9BA7-08F21780DBCA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_139BE25F_934F_4A88_9BA7_08F21780DBCA_2 {
            get {
                return ResourceManager.GetString("PARAM_139BE25F-934F-4A88-9BA7-08F21780DBCA_2", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370ABCA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370ABCA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370ABCA_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370ABCA_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370ABCA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370ABCA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370ABCA_2 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370ABCA_2", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370C1DA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370C1DA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370C1DA_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370C1DA_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370C1DA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370C1DA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_314C_99AB_B4E10370C1DA_2 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-314C-99AB-B4E10370C1DA_2", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_4C31_99AB_B4E10370C1DA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-4C31-99AB-B4E10370C1DA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_4C31_99AB_B4E10370C1DA_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-4C31-99AB-B4E10370C1DA_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_4C31_99AB_B4E10370C1DA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-4C31-99AB-B4E10370C1DA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_13A5AA8A_E920_4C31_99AB_B4E10370C1DA_2 {
            get {
                return ResourceManager.GetString("PARAM_13A5AA8A-E920-4C31-99AB-B4E10370C1DA_2", resourceCulture);
            }
        }
        
        public static string PARAM_1404DB79_F90F_4637_9BB2_5FDAE5E4E02F_1 {
            get {
                return ResourceManager.GetString("PARAM_1404DB79-F90F-4637-9BB2-5FDAE5E4E02F_1", resourceCulture);
            }
        }
        
        public static string PARAM_1404DB79_F90F_4637_9BB2_5FDAE5E4E02F_2 {
            get {
                return ResourceManager.GetString("PARAM_1404DB79-F90F-4637-9BB2-5FDAE5E4E02F_2", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_0_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_1_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_2 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_2", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_2_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_3_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_4_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_5_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_6_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_7_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_8_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_14110AEF_3C66_456F_BCCC_BB6EC38955A6_9_1 {
            get {
                return ResourceManager.GetString("PARAM_14110AEF-3C66-456F-BCCC-BB6EC38955A6_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_14AFBA7A_808B_7832_95EE_E5DCB4A9E494_1 {
            get {
                return ResourceManager.GetString("PARAM_14AFBA7A-808B-7832-95EE-E5DCB4A9E494_1", resourceCulture);
            }
        }
        
        public static string PARAM_14AFBA7A_808B_7832_95EE_E5DCB4A9E494_2 {
            get {
                return ResourceManager.GetString("PARAM_14AFBA7A-808B-7832-95EE-E5DCB4A9E494_2", resourceCulture);
            }
        }
        
        public static string PARAM_14AFCA7A_1234_7832_95EE_E5DCB4A9E494_1 {
            get {
                return ResourceManager.GetString("PARAM_14AFCA7A-1234-7832-95EE-E5DCB4A9E494_1", resourceCulture);
            }
        }
        
        public static string PARAM_14AFCA7A_1234_7832_95EE_E5DCB4A9E494_2 {
            get {
                return ResourceManager.GetString("PARAM_14AFCA7A-1234-7832-95EE-E5DCB4A9E494_2", resourceCulture);
            }
        }
        
        public static string PARAM_14CE88EE_D2F0_4CCF_BA91_F09AFFFB774A_1 {
            get {
                return ResourceManager.GetString("PARAM_14CE88EE-D2F0-4CCF-BA91-F09AFFFB774A_1", resourceCulture);
            }
        }
        
        public static string PARAM_14CE88EE_D2F0_4CCF_BA91_F09AFFFB774A_2 {
            get {
                return ResourceManager.GetString("PARAM_14CE88EE-D2F0-4CCF-BA91-F09AFFFB774A_2", resourceCulture);
            }
        }
        
        public static string PARAM_15A32B0C_6ECC_4D3C_8FBC_FAEE71B4BE3C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_15A32B0C-6ECC-4D3C-8FBC-FAEE71B4BE3C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_15A32B0C_6ECC_4D3C_8FBC_FAEE71B4BE3C_1 {
            get {
                return ResourceManager.GetString("PARAM_15A32B0C-6ECC-4D3C-8FBC-FAEE71B4BE3C_1", resourceCulture);
            }
        }
        
        public static string PARAM_15A32B0C_6ECC_4D3C_8FBC_FAEE71B4BE3C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_15A32B0C-6ECC-4D3C-8FBC-FAEE71B4BE3C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_15A32B0C_6ECC_4D3C_8FBC_FAEE71B4BE3C_2 {
            get {
                return ResourceManager.GetString("PARAM_15A32B0C-6ECC-4D3C-8FBC-FAEE71B4BE3C_2", resourceCulture);
            }
        }
        
        public static string PARAM_15C34959_3AC3_4440_B8CF_312EFD50A76F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_15C34959-3AC3-4440-B8CF-312EFD50A76F_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_15C34959_3AC3_4440_B8CF_312EFD50A76F_1 {
            get {
                return ResourceManager.GetString("PARAM_15C34959-3AC3-4440-B8CF-312EFD50A76F_1", resourceCulture);
            }
        }
        
        public static string PARAM_15C34959_3AC3_4440_B8CF_312EFD50A76F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_15C34959-3AC3-4440-B8CF-312EFD50A76F_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_15C34959_3AC3_4440_B8CF_312EFD50A76F_2 {
            get {
                return ResourceManager.GetString("PARAM_15C34959-3AC3-4440-B8CF-312EFD50A76F_2", resourceCulture);
            }
        }
        
        public static string PARAM_175B128E_66AB_4445_8621_3FDA4C350147_1 {
            get {
                return ResourceManager.GetString("PARAM_175B128E-66AB-4445-8621-3FDA4C350147_1", resourceCulture);
            }
        }
        
        public static string PARAM_175B128E_66AB_4445_8621_3FDA4C350147_2 {
            get {
                return ResourceManager.GetString("PARAM_175B128E-66AB-4445-8621-3FDA4C350147_2", resourceCulture);
            }
        }
        
        public static string PARAM_17D0B19C_D93B_41C3_AEF2_0865E17D8EB5_1 {
            get {
                return ResourceManager.GetString("PARAM_17D0B19C-D93B-41C3-AEF2-0865E17D8EB5_1", resourceCulture);
            }
        }
        
        public static string PARAM_17D0B19C_D93B_41C3_AEF2_0865E17D8EB5_2 {
            get {
                return ResourceManager.GetString("PARAM_17D0B19C-D93B-41C3-AEF2-0865E17D8EB5_2", resourceCulture);
            }
        }
        
        public static string PARAM_17D0B19C_D93B_ABCD_AEF2_0877E17D8EB5_1 {
            get {
                return ResourceManager.GetString("PARAM_17D0B19C-D93B-ABCD-AEF2-0877E17D8EB5_1", resourceCulture);
            }
        }
        
        public static string PARAM_17D0B19C_D93B_ABCD_AEF2_0877E17D8EB5_2 {
            get {
                return ResourceManager.GetString("PARAM_17D0B19C-D93B-ABCD-AEF2-0877E17D8EB5_2", resourceCulture);
            }
        }
        
        public static string PARAM_181DB183_73BC_444F_A17B_E3C009D5448C_1 {
            get {
                return ResourceManager.GetString("PARAM_181DB183-73BC-444F-A17B-E3C009D5448C_1", resourceCulture);
            }
        }
        
        public static string PARAM_181DB183_73BC_444F_A17B_E3C009D5448C_2 {
            get {
                return ResourceManager.GetString("PARAM_181DB183-73BC-444F-A17B-E3C009D5448C_2", resourceCulture);
            }
        }
        
        public static string PARAM_1855F52D_583B_46F5_B3EA_E0EAE528EC9A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1855F52D-583B-46F5-B3EA-E0EAE528EC9A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_1855F52D_583B_46F5_B3EA_E0EAE528EC9A_1 {
            get {
                return ResourceManager.GetString("PARAM_1855F52D-583B-46F5-B3EA-E0EAE528EC9A_1", resourceCulture);
            }
        }
        
        public static string PARAM_1855F52D_583B_46F5_B3EA_E0EAE528EC9A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1855F52D-583B-46F5-B3EA-E0EAE528EC9A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_1855F52D_583B_46F5_B3EA_E0EAE528EC9A_2 {
            get {
                return ResourceManager.GetString("PARAM_1855F52D-583B-46F5-B3EA-E0EAE528EC9A_2", resourceCulture);
            }
        }
    }
}
