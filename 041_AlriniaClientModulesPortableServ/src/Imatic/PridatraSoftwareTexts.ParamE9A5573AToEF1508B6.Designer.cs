#pragma warning disable 1591

namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_41_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_41_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_42_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_42_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_43_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_43_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_44_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_44_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_45_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_45_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_46_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_46_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_47_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_47_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_48_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_48_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_49_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_49_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_5_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_5_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_6_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_6_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_7_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_7_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_8_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_8_1", resourceCulture);
            }
        }

        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_9_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_9_1", resourceCulture);
            }
        }

        public static string PARAM_E9C4B7D2_E8B7_433F_A92A_4EB1F4D960B9_1 {
            get {
                return ResourceManager.GetString("PARAM_E9C4B7D2-E8B7-433F-A92A-4EB1F4D960B9_1", resourceCulture);
            }
        }

        public static string PARAM_E9C4B7D2_E8B7_433F_A92A_4EB1F4D960B9_2 {
            get {
                return ResourceManager.GetString("PARAM_E9C4B7D2-E8B7-433F-A92A-4EB1F4D960B9_2", resourceCulture);
            }
        }

        public static string PARAM_E9E73337_DE47_42C0_8B59_1A2769DEDAB7_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E9E73337-DE47-42C0-8B59-1A2769DEDAB7_0_1", resourceCulture);
            }
        }

        public static string PARAM_E9E73337_DE47_42C0_8B59_1A2769DEDAB7_1 {
            get {
                return ResourceManager.GetString("PARAM_E9E73337-DE47-42C0-8B59-1A2769DEDAB7_1", resourceCulture);
            }
        }

        public static string PARAM_E9E73337_DE47_42C0_8B59_1A2769DEDAB7_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E9E73337-DE47-42C0-8B59-1A2769DEDAB7_1_1", resourceCulture);
            }
        }

        public static string PARAM_E9E73337_DE47_42C0_8B59_1A2769DEDAB7_2 {
            get {
                return ResourceManager.GetString("PARAM_E9E73337-DE47-42C0-8B59-1A2769DEDAB7_2", resourceCulture);
            }
        }

        public static string PARAM_EA17668B_1E20_4F26_BFB0_80FC9B527DA9_1 {
            get {
                return ResourceManager.GetString("PARAM_EA17668B-1E20-4F26-BFB0-80FC9B527DA9_1", resourceCulture);
            }
        }

        public static string PARAM_EA17668B_1E20_4F26_BFB0_80FC9B527DA9_2 {
            get {
                return ResourceManager.GetString("PARAM_EA17668B-1E20-4F26-BFB0-80FC9B527DA9_2", resourceCulture);
            }
        }

        public static string PARAM_EA26170D_07DC_4DFF_9700_E71E69C972FF_1 {
            get {
                return ResourceManager.GetString("PARAM_EA26170D-07DC-4DFF-9700-E71E69C972FF_1", resourceCulture);
            }
        }

        public static string PARAM_EA26170D_07DC_4DFF_9700_E71E69C972FF_2 {
            get {
                return ResourceManager.GetString("PARAM_EA26170D-07DC-4DFF-9700-E71E69C972FF_2", resourceCulture);
            }
        }

        public static string PARAM_EA56E5EF_44BC_4DE5_B580_F1CB535E16BF_1 {
            get {
                return ResourceManager.GetString("PARAM_EA56E5EF-44BC-4DE5-B580-F1CB535E16BF_1", resourceCulture);
            }
        }

        public static string PARAM_EA56E5EF_44BC_4DE5_B580_F1CB535E16BF_2 {
            get {
                return ResourceManager.GetString("PARAM_EA56E5EF-44BC-4DE5-B580-F1CB535E16BF_2", resourceCulture);
            }
        }

        public static string PARAM_EAA6C178_D6C8_4659_A043_D2AD510DCB13_1 {
            get {
                return ResourceManager.GetString("PARAM_EAA6C178-D6C8-4659-A043-D2AD510DCB13_1", resourceCulture);
            }
        }

        public static string PARAM_EAA6C178_D6C8_4659_A043_D2AD510DCB13_2 {
            get {
                return ResourceManager.GetString("PARAM_EAA6C178-D6C8-4659-A043-D2AD510DCB13_2", resourceCulture);
            }
        }

        public static string PARAM_EAAAD6FE_02DD_4F1D_8C42_21FB7118C965_0_1 {
            get {
                return ResourceManager.GetString("PARAM_EAAAD6FE-02DD-4F1D-8C42-21FB7118C965_0_1", resourceCulture);
            }
        }

        public static string PARAM_EAAAD6FE_02DD_4F1D_8C42_21FB7118C965_1 {
            get {
                return ResourceManager.GetString("PARAM_EAAAD6FE-02DD-4F1D-8C42-21FB7118C965_1", resourceCulture);
            }
        }

        public static string PARAM_EAAAD6FE_02DD_4F1D_8C42_21FB7118C965_1_1 {
            get {
                return ResourceManager.GetString("PARAM_EAAAD6FE-02DD-4F1D-8C42-21FB7118C965_1_1", resourceCulture);
            }
        }

        public static string PARAM_EAAAD6FE_02DD_4F1D_8C42_21FB7118C965_2 {
            get {
                return ResourceManager.GetString("PARAM_EAAAD6FE-02DD-4F1D-8C42-21FB7118C965_2", resourceCulture);
            }
        }

        public static string PARAM_EAB88417_4770_4254_8407_EFAEA059C842_1 {
            get {
                return ResourceManager.GetString("PARAM_EAB88417-4770-4254-8407-EFAEA059C842_1", resourceCulture);
            }
        }

        public static string PARAM_EAB88417_4770_4254_8407_EFAEA059C842_2 {
            get {
                return ResourceManager.GetString("PARAM_EAB88417-4770-4254-8407-EFAEA059C842_2", resourceCulture);
            }
        }

        public static string PARAM_EAD72482_DFF7_40EE_9061_762BF4884C55_1 {
            get {
                return ResourceManager.GetString("PARAM_EAD72482-DFF7-40EE-9061-762BF4884C55_1", resourceCulture);
            }
        }

        public static string PARAM_EAD72482_DFF7_40EE_9061_762BF4884C55_2 {
            get {
                return ResourceManager.GetString("PARAM_EAD72482-DFF7-40EE-9061-762BF4884C55_2", resourceCulture);
            }
        }

        public static string PARAM_EAE62DC9_529A_4F3C_B925_9DE5894768F8_1 {
            get {
                return ResourceManager.GetString("PARAM_EAE62DC9-529A-4F3C-B925-9DE5894768F8_1", resourceCulture);
            }
        }

        public static string PARAM_EAE62DC9_529A_4F3C_B925_9DE5894768F8_2 {
            get {
                return ResourceManager.GetString("PARAM_EAE62DC9-529A-4F3C-B925-9DE5894768F8_2", resourceCulture);
            }
        }

        public static string PARAM_EB15ADB7_D381_4507_A103_227CFD4D98FA_1 {
            get {
                return ResourceManager.GetString("PARAM_EB15ADB7-D381-4507-A103-227CFD4D98FA_1", resourceCulture);
            }
        }

        public static string PARAM_EB15ADB7_D381_4507_A103_227CFD4D98FA_2 {
            get {
                return ResourceManager.GetString("PARAM_EB15ADB7-D381-4507-A103-227CFD4D98FA_2", resourceCulture);
            }
        }

        public static string PARAM_EB1BCFE7_C96E_41DD_A34B_9909E40C609D_1 {
            get {
                return ResourceManager.GetString("PARAM_EB1BCFE7-C96E-41DD-A34B-9909E40C609D_1", resourceCulture);
            }
        }

        public static string PARAM_EB1BCFE7_C96E_41DD_A34B_9909E40C609D_2 {
            get {
                return ResourceManager.GetString("PARAM_EB1BCFE7-C96E-41DD-A34B-9909E40C609D_2", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_0_1", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_1 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_1", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_1_1", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_2 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_2", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_2_1 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_2_1", resourceCulture);
            }
        }

        public static string PARAM_ECF9691E_1B71_4DE8_9423_81D55DEADCA8_3_1 {
            get {
                return ResourceManager.GetString("PARAM_ECF9691E-1B71-4DE8-9423-81D55DEADCA8_3_1", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_0_1 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_0_1", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_1 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_1", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_1_1 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_1_1", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_2 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_2", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_2_1 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_2_1", resourceCulture);
            }
        }

        public static string PARAM_ED18C26B_AF82_4BE1_A8A5_A3705A2AEE11_3_1 {
            get {
                return ResourceManager.GetString("PARAM_ED18C26B-AF82-4BE1-A8A5-A3705A2AEE11_3_1", resourceCulture);
            }
        }

        public static string PARAM_ED5FF4B8_44B5_4F24_BF07_2DC3D7A33EC5_1 {
            get {
                return ResourceManager.GetString("PARAM_ED5FF4B8-44B5-4F24-BF07-2DC3D7A33EC5_1", resourceCulture);
            }
        }

        public static string PARAM_ED5FF4B8_44B5_4F24_BF07_2DC3D7A33EC5_2 {
            get {
                return ResourceManager.GetString("PARAM_ED5FF4B8-44B5-4F24-BF07-2DC3D7A33EC5_2", resourceCulture);
            }
        }

        public static string PARAM_EDBD0699_6E0D_46CA_80BF_D9593DBBFD75_0_1 {
            get {
                return ResourceManager.GetString("PARAM_EDBD0699-6E0D-46CA-80BF-D9593DBBFD75_0_1", resourceCulture);
            }
        }

        public static string PARAM_EDBD0699_6E0D_46CA_80BF_D9593DBBFD75_1 {
            get {
                return ResourceManager.GetString("PARAM_EDBD0699-6E0D-46CA-80BF-D9593DBBFD75_1", resourceCulture);
            }
        }

        public static string PARAM_EDBD0699_6E0D_46CA_80BF_D9593DBBFD75_1_1 {
            get {
                return ResourceManager.GetString("PARAM_EDBD0699-6E0D-46CA-80BF-D9593DBBFD75_1_1", resourceCulture);
            }
        }

        public static string PARAM_EDBD0699_6E0D_46CA_80BF_D9593DBBFD75_2 {
            get {
                return ResourceManager.GetString("PARAM_EDBD0699-6E0D-46CA-80BF-D9593DBBFD75_2", resourceCulture);
            }
        }

        public static string PARAM_EDD980FE_3DEE_4DE3_9DFE_1C25E98B6543_1 {
            get {
                return ResourceManager.GetString("PARAM_EDD980FE-3DEE-4DE3-9DFE-1C25E98B6543_1", resourceCulture);
            }
        }

        public static string PARAM_EDD980FE_3DEE_4DE3_9DFE_1C25E98B6543_2 {
            get {
                return ResourceManager.GetString("PARAM_EDD980FE-3DEE-4DE3-9DFE-1C25E98B6543_2", resourceCulture);
            }
        }

        public static string PARAM_EE048723_6FE3_42BC_8C79_1B897D8E7E25_1 {
            get {
                return ResourceManager.GetString("PARAM_EE048723-6FE3-42BC-8C79-1B897D8E7E25_1", resourceCulture);
            }
        }

        public static string PARAM_EE048723_6FE3_42BC_8C79_1B897D8E7E25_2 {
            get {
                return ResourceManager.GetString("PARAM_EE048723-6FE3-42BC-8C79-1B897D8E7E25_2", resourceCulture);
            }
        }

        public static string PARAM_EE9526A3_CDE3_4E9D_B293_12FF03305867_0_1 {
            get {
                return ResourceManager.GetString("PARAM_EE9526A3-CDE3-4E9D-B293-12FF03305867_0_1", resourceCulture);
            }
        }

        public static string PARAM_EE9526A3_CDE3_4E9D_B293_12FF03305867_1 {
            get {
                return ResourceManager.GetString("PARAM_EE9526A3-CDE3-4E9D-B293-12FF03305867_1", resourceCulture);
            }
        }

        public static string PARAM_EE9526A3_CDE3_4E9D_B293_12FF03305867_1_1 {
            get {
                return ResourceManager.GetString("PARAM_EE9526A3-CDE3-4E9D-B293-12FF03305867_1_1", resourceCulture);
            }
        }

        public static string PARAM_EE9526A3_CDE3_4E9D_B293_12FF03305867_2 {
            get {
                return ResourceManager.GetString("PARAM_EE9526A3-CDE3-4E9D-B293-12FF03305867_2", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_0_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_0_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_1_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_1_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_10_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_10_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_11_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_11_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_12_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_12_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_13_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_13_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_14_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_14_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_15_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_15_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_16_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_16_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_17_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_17_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_18_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_18_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_19_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_19_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_2 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_2", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_2_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_2_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_20_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_20_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_21_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_21_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_22_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_22_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_23_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_23_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_24_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_24_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_25_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_25_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_26_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_26_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_27_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_27_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_28_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_28_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_29_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_29_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_3_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_3_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_30_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_30_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_31_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_31_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_32_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_32_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_33_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_33_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_34_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_34_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_35_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_35_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_36_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_36_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_37_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_37_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_38_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_38_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_39_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_39_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_4_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_4_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_40_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_40_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_41_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_41_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_42_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_42_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_43_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_43_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_44_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_44_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_45_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_45_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_46_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_46_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_47_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_47_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_48_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_48_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_49_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_49_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_5_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_5_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_50_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_50_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_51_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_51_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_52_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_52_1", resourceCulture);
            }
        }

        public static string PARAM_EF1508B6_1D39_40B8_82DE_035302AF4144_53_1 {
            get {
                return ResourceManager.GetString("PARAM_EF1508B6-1D39-40B8-82DE-035302AF4144_53_1", resourceCulture);
            }
        }
    }
}
#pragma warning restore 1591
