namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_22_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_22_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_23_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_23_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_24_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_24_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_25_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_25_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_26_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_26_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_27_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_27_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_28_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_28_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_29_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_29_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_3_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_3_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_30_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_30_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_31_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_31_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_32_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_32_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_33_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_33_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_34_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_34_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_35_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_35_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_36_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_36_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_37_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_37_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_38_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_38_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_39_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_39_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_4_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_4_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_40_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_40_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_41_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_41_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_42_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_42_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_43_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_43_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_44_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_44_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_45_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_45_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_46_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_46_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_47_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_47_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_48_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_48_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_49_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_49_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_5_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_5_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_6_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_6_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_7_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_7_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_8_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_8_1", resourceCulture);
            }
        }
        public static string PARAM_3B6FC4ED_E3BE_4ADF_BD09_BA302273F4E2_9_1 {
            get {
                return ResourceManager.GetString("PARAM_3B6FC4ED-E3BE-4ADF-BD09-BA302273F4E2_9_1", resourceCulture);
            }
        }
        public static string PARAM_3B993F9E_63D5_4903_87CE_C52501978A61_1 {
            get {
                return ResourceManager.GetString("PARAM_3B993F9E-63D5-4903-87CE-C52501978A61_1", resourceCulture);
            }
        }
        public static string PARAM_3B993F9E_63D5_4903_87CE_C52501978A61_2 {
            get {
                return ResourceManager.GetString("PARAM_3B993F9E-63D5-4903-87CE-C52501978A61_2", resourceCulture);
            }
        }
        public static string PARAM_3BD12B5C_CCE3_4ADC_A168_2BFB47E3CBDA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3BD12B5C-CCE3-4ADC-A168-2BFB47E3CBDA_0_1", resourceCulture);
            }
        }
        public static string PARAM_3BD12B5C_CCE3_4ADC_A168_2BFB47E3CBDA_1 {
            get {
                return ResourceManager.GetString("PARAM_3BD12B5C-CCE3-4ADC-A168-2BFB47E3CBDA_1", resourceCulture);
            }
        }
        public static string PARAM_3BD12B5C_CCE3_4ADC_A168_2BFB47E3CBDA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3BD12B5C-CCE3-4ADC-A168-2BFB47E3CBDA_1_1", resourceCulture);
            }
        }
        public static string PARAM_3BD12B5C_CCE3_4ADC_A168_2BFB47E3CBDA_2 {
            get {
                return ResourceManager.GetString("PARAM_3BD12B5C-CCE3-4ADC-A168-2BFB47E3CBDA_2", resourceCulture);
            }
        }
        public static string PARAM_3D37E63C_09FF_4CAA_BF7C_8A266C063FD5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3D37E63C-09FF-4CAA-BF7C-8A266C063FD5_0_1", resourceCulture);
            }
        }
        public static string PARAM_3D37E63C_09FF_4CAA_BF7C_8A266C063FD5_1 {
            get {
                return ResourceManager.GetString("PARAM_3D37E63C-09FF-4CAA-BF7C-8A266C063FD5_1", resourceCulture);
            }
        }
        public static string PARAM_3D37E63C_09FF_4CAA_BF7C_8A266C063FD5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3D37E63C-09FF-4CAA-BF7C-8A266C063FD5_1_1", resourceCulture);
            }
        }
        public static string PARAM_3D37E63C_09FF_4CAA_BF7C_8A266C063FD5_2 {
            get {
                return ResourceManager.GetString("PARAM_3D37E63C-09FF-4CAA-BF7C-8A266C063FD5_2", resourceCulture);
            }
        }
        public static string PARAM_3D6BEE2E_B13B_4D51_A6AC_3F97803D294F_1 {
            get {
                return ResourceManager.GetString("PARAM_3D6BEE2E-B13B-4D51-A6AC-3F97803D294F_1", resourceCulture);
            }
        }
        public static string PARAM_3D6BEE2E_B13B_4D51_A6AC_3F97803D294F_2 {
            get {
                return ResourceManager.GetString("PARAM_3D6BEE2E-B13B-4D51-A6AC-3F97803D294F_2", resourceCulture);
            }
        }
        public static string PARAM_3DCF341E_57DB_4E74_B33A_37F08854D6CD_1 {
            get {
                return ResourceManager.GetString("PARAM_3DCF341E-57DB-4E74-B33A-37F08854D6CD_1", resourceCulture);
            }
        }
        public static string PARAM_3DCF341E_57DB_4E74_B33A_37F08854D6CD_2 {
            get {
                return ResourceManager.GetString("PARAM_3DCF341E-57DB-4E74-B33A-37F08854D6CD_2", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17BC323_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17BC323_0_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17BC323_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17BC323_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17BC323_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17BC323_1_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17BC323_2 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17BC323_2", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17DD246_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17DD246_0_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17DD246_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17DD246_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17DD246_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17DD246_1_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_448C_4343_A7DD_3CAAA17DD246_2 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-448C-4343-A7DD-3CAAA17DD246_2", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_0_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_0_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_1_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_1_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_2 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_2", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_2_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_2_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_3_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_3_1", resourceCulture);
            }
        }
        public static string PARAM_3DE3DBA3_7766_4343_A7AA_3CABC17BC323_4_1 {
            get {
                return ResourceManager.GetString("PARAM_3DE3DBA3-7766-4343-A7AA-3CABC17BC323_4_1", resourceCulture);
            }
        }
        public static string PARAM_3E6BCC1E_E9D9_4A48_9B8E_FE28DDB5A678_1 {
            get {
                return ResourceManager.GetString("PARAM_3E6BCC1E-E9D9-4A48-9B8E-FE28DDB5A678_1", resourceCulture);
            }
        }
        public static string PARAM_3E6BCC1E_E9D9_4A48_9B8E_FE28DDB5A678_2 {
            get {
                return ResourceManager.GetString("PARAM_3E6BCC1E-E9D9-4A48-9B8E-FE28DDB5A678_2", resourceCulture);
            }
        }
        public static string PARAM_3E7F5FDC_1810_4B89_922C_1EDB48593CE3_1 {
            get {
                return ResourceManager.GetString("PARAM_3E7F5FDC-1810-4B89-922C-1EDB48593CE3_1", resourceCulture);
            }
        }
        public static string PARAM_3E7F5FDC_1810_4B89_922C_1EDB48593CE3_2 {
            get {
                return ResourceManager.GetString("PARAM_3E7F5FDC-1810-4B89-922C-1EDB48593CE3_2", resourceCulture);
            }
        }
        public static string PARAM_3FB21E63_2CA4_4D87_AC50_BFFC350C58F8_1 {
            get {
                return ResourceManager.GetString("PARAM_3FB21E63-2CA4-4D87-AC50-BFFC350C58F8_1", resourceCulture);
            }
        }
        public static string PARAM_3FB21E63_2CA4_4D87_AC50_BFFC350C58F8_2 {
            get {
                return ResourceManager.GetString("PARAM_3FB21E63-2CA4-4D87-AC50-BFFC350C58F8_2", resourceCulture);
            }
        }
        public static string PARAM_3FB83BE6_AA46_4B7A_A31D_C564B0BA64AC_1 {
            get {
                return ResourceManager.GetString("PARAM_3FB83BE6-AA46-4B7A-A31D-C564B0BA64AC_1", resourceCulture);
            }
        }
        public static string PARAM_3FB83BE6_AA46_4B7A_A31D_C564B0BA64AC_2 {
            get {
                return ResourceManager.GetString("PARAM_3FB83BE6-AA46-4B7A-A31D-C564B0BA64AC_2", resourceCulture);
            }
        }
        public static string PARAM_3FF786C9_6F6B_4EE3_A5B1_9867BAC38AAD_1 {
            get {
                return ResourceManager.GetString("PARAM_3FF786C9-6F6B-4EE3-A5B1-9867BAC38AAD_1", resourceCulture);
            }
        }
        public static string PARAM_3FF786C9_6F6B_4EE3_A5B1_9867BAC38AAD_2 {
            get {
                return ResourceManager.GetString("PARAM_3FF786C9-6F6B-4EE3-A5B1-9867BAC38AAD_2", resourceCulture);
            }
        }
        public static string PARAM_40A4ACA8_48C7_4A84_96F7_C3F2CB05EC76_1 {
            get {
                return ResourceManager.GetString("PARAM_40A4ACA8-48C7-4A84-96F7-C3F2CB05EC76_1", resourceCulture);
            }
        }
        public static string PARAM_40A4ACA8_48C7_4A84_96F7_C3F2CB05EC76_2 {
            get {
                return ResourceManager.GetString("PARAM_40A4ACA8-48C7-4A84-96F7-C3F2CB05EC76_2", resourceCulture);
            }
        }
        public static string PARAM_40D33E2E_7F80_4BDC_9774_24C7C563E2E4_0_1 {
            get {
                return ResourceManager.GetString("PARAM_40D33E2E-7F80-4BDC-9774-24C7C563E2E4_0_1", resourceCulture);
            }
        }
        public static string PARAM_40D33E2E_7F80_4BDC_9774_24C7C563E2E4_1 {
            get {
                return ResourceManager.GetString("PARAM_40D33E2E-7F80-4BDC-9774-24C7C563E2E4_1", resourceCulture);
            }
        }
        public static string PARAM_40D33E2E_7F80_4BDC_9774_24C7C563E2E4_1_1 {
            get {
                return ResourceManager.GetString("PARAM_40D33E2E-7F80-4BDC-9774-24C7C563E2E4_1_1", resourceCulture);
            }
        }
        public static string PARAM_40D33E2E_7F80_4BDC_9774_24C7C563E2E4_2 {
            get {
                return ResourceManager.GetString("PARAM_40D33E2E-7F80-4BDC-9774-24C7C563E2E4_2", resourceCulture);
            }
        }
        public static string PARAM_40E8AB4C_EFE7_461C_8CC8_1469172CE4C5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_40E8AB4C-EFE7-461C-8CC8-1469172CE4C5_0_1", resourceCulture);
            }
        }
        public static string PARAM_40E8AB4C_EFE7_461C_8CC8_1469172CE4C5_1 {
            get {
                return ResourceManager.GetString("PARAM_40E8AB4C-EFE7-461C-8CC8-1469172CE4C5_1", resourceCulture);
            }
        }
        public static string PARAM_40E8AB4C_EFE7_461C_8CC8_1469172CE4C5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_40E8AB4C-EFE7-461C-8CC8-1469172CE4C5_1_1", resourceCulture);
            }
        }
        public static string PARAM_40E8AB4C_EFE7_461C_8CC8_1469172CE4C5_2 {
            get {
                return ResourceManager.GetString("PARAM_40E8AB4C-EFE7-461C-8CC8-1469172CE4C5_2", resourceCulture);
            }
        }
        public static string PARAM_411A9770_0EFF_408B_8E96_30070DBD90E0_0_1 {
            get {
                return ResourceManager.GetString("PARAM_411A9770-0EFF-408B-8E96-30070DBD90E0_0_1", resourceCulture);
            }
        }
        public static string PARAM_411A9770_0EFF_408B_8E96_30070DBD90E0_1 {
            get {
                return ResourceManager.GetString("PARAM_411A9770-0EFF-408B-8E96-30070DBD90E0_1", resourceCulture);
            }
        }
        public static string PARAM_411A9770_0EFF_408B_8E96_30070DBD90E0_1_1 {
            get {
                return ResourceManager.GetString("PARAM_411A9770-0EFF-408B-8E96-30070DBD90E0_1_1", resourceCulture);
            }
        }
        public static string PARAM_411A9770_0EFF_408B_8E96_30070DBD90E0_2 {
            get {
                return ResourceManager.GetString("PARAM_411A9770-0EFF-408B-8E96-30070DBD90E0_2", resourceCulture);
            }
        }
        public static string PARAM_4192D769_E504_4088_99FC_3D4576D2DCCA_1 {
            get {
                return ResourceManager.GetString("PARAM_4192D769-E504-4088-99FC-3D4576D2DCCA_1", resourceCulture);
            }
        }
        public static string PARAM_4192D769_E504_4088_99FC_3D4576D2DCCA_2 {
            get {
                return ResourceManager.GetString("PARAM_4192D769-E504-4088-99FC-3D4576D2DCCA_2", resourceCulture);
            }
        }
        public static string PARAM_41EC1D5A_56F7_41AF_87D3_CC018C890881_0_1 {
            get {
                return ResourceManager.GetString("PARAM_41EC1D5A-56F7-41AF-87D3-CC018C890881_0_1", resourceCulture);
            }
        }
        public static string PARAM_41EC1D5A_56F7_41AF_87D3_CC018C890881_1 {
            get {
                return ResourceManager.GetString("PARAM_41EC1D5A-56F7-41AF-87D3-CC018C890881_1", resourceCulture);
            }
        }
        public static string PARAM_41EC1D5A_56F7_41AF_87D3_CC018C890881_1_1 {
            get {
                return ResourceManager.GetString("PARAM_41EC1D5A-56F7-41AF-87D3-CC018C890881_1_1", resourceCulture);
            }
        }
        public static string PARAM_41EC1D5A_56F7_41AF_87D3_CC018C890881_2 {
            get {
                return ResourceManager.GetString("PARAM_41EC1D5A-56F7-41AF-87D3-CC018C890881_2", resourceCulture);
            }
        }
        public static string PARAM_41EC1D5A_56F7_41AF_87D3_CC018C890881_2_1 {
            get {
                return ResourceManager.GetString("PARAM_41EC1D5A-56F7-41AF-87D3-CC018C890881_2_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_0_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_1_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_10_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_10_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_11_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_11_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_12_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_12_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_13_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_13_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_14_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_14_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_15_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_15_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_16_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_16_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_17_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_17_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_18_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_18_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_19_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_19_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_2 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_2", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_2_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_2_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_20_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_20_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_21_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_21_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_22_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_22_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_23_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_23_1", resourceCulture);
            }
        }
        public static string PARAM_41EF0AB7_6CC1_4546_A0EA_435CA079E93E_24_1 {
            get {
                return ResourceManager.GetString("PARAM_41EF0AB7-6CC1-4546-A0EA-435CA079E93E_24_1", resourceCulture);
            }
        }
    }
}
