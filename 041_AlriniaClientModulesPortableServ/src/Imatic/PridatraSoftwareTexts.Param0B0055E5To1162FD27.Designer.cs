namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    public partial class PridatraSoftwareTexts {

        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B838_47B5BCDF73DF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B838-47B5BCDF73DF_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_2 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_2", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B0055E5_216A_4D13_B877_47B5BCDF73DF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_0B0055E5-216A-4D13-B877-47B5BCDF73DF_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B27D585_84C3_4D59_931E_FABDFE685819_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0B27D585-84C3-4D59-931E-FABDFE685819_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B27D585_84C3_4D59_931E_FABDFE685819_1 {
            get {
                return ResourceManager.GetString("PARAM_0B27D585-84C3-4D59-931E-FABDFE685819_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B27D585_84C3_4D59_931E_FABDFE685819_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0B27D585-84C3-4D59-931E-FABDFE685819_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_0B27D585_84C3_4D59_931E_FABDFE685819_2 {
            get {
                return ResourceManager.GetString("PARAM_0B27D585-84C3-4D59-931E-FABDFE685819_2", resourceCulture);
            }
        }
        
        public static string PARAM_0B8BAB0D_F564_4D20_B061_9C8B4CA31611_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0B8BAB0D-F564-4D20-B061-9C8B4CA31611_0_1", resourceCulture);
            }
        }

        public static string PARAM_0B8BAB0D_F564_4D20_B061_9C8B4CA31611_1 {
            get {
                return ResourceManager.GetString("PARAM_0B8BAB0D-F564-4D20-B061-9C8B4CA31611_1", resourceCulture);
            }
        }

        public static string PARAM_0B8BAB0D_F564_4D20_B061_9C8B4CA31611_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0B8BAB0D-F564-4D20-B061-9C8B4CA31611_1_1", resourceCulture);
            }
        }

        public static string PARAM_0B8BAB0D_F564_4D20_B061_9C8B4CA31611_2 {
            get {
                return ResourceManager.GetString("PARAM_0B8BAB0D-F564-4D20-B061-9C8B4CA31611_2", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_0_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_1", resourceCulture);
            }
        }
        
        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_1_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_2 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_2", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_2_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_3_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_4_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_5_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_6_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_216A_4D13_B838_47B5BCDF73DF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-216A-4D13-B838-47B5BCDF73DF_7_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_0_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_1_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_2 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_2", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_2_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_3_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_4_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_5_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_6_1", resourceCulture);
            }
        }

        public static string PARAM_0BAA55E5_446A_4D13_B838_47B5BCDF73DF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_0BAA55E5-446A-4D13-B838-47B5BCDF73DF_7_1", resourceCulture);
            }
        }

        public static string PARAM_0C531233_5209_4B71_BBBD_2F4307E6D330_1 {
            get {
                return ResourceManager.GetString("PARAM_0C531233-5209-4B71-BBBD-2F4307E6D330_1", resourceCulture);
            }
        }

        public static string PARAM_0C531233_5209_4B71_BBBD_2F4307E6D330_2 {
            get {
                return ResourceManager.GetString("PARAM_0C531233-5209-4B71-BBBD-2F4307E6D330_2", resourceCulture);
            }
        }

        public static string PARAM_0C6CB45B_9EAB_43D7_AA62_6D48263B62BA_1 {
            get {
                return ResourceManager.GetString("PARAM_0C6CB45B-9EAB-43D7-AA62-6D48263B62BA_1", resourceCulture);
            }
        }
        
        public static string PARAM_0C6CB45B_9EAB_43D7_AA62_6D48263B62BA_2 {
            get {
                return ResourceManager.GetString("PARAM_0C6CB45B-9EAB-43D7-AA62-6D48263B62BA_2", resourceCulture);
            }
        }

        public static string PARAM_0C706D1A_2C39_432B_843D_7FB8C8B044FA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0C706D1A-2C39-432B-843D-7FB8C8B044FA_0_1", resourceCulture);
            }
        }

        public static string PARAM_0C706D1A_2C39_432B_843D_7FB8C8B044FA_1 {
            get {
                return ResourceManager.GetString("PARAM_0C706D1A-2C39-432B-843D-7FB8C8B044FA_1", resourceCulture);
            }
        }

        public static string PARAM_0C706D1A_2C39_432B_843D_7FB8C8B044FA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0C706D1A-2C39-432B-843D-7FB8C8B044FA_1_1", resourceCulture);
            }
        }

        public static string PARAM_0C706D1A_2C39_432B_843D_7FB8C8B044FA_2 {
            get {
                return ResourceManager.GetString("PARAM_0C706D1A-2C39-432B-843D-7FB8C8B044FA_2", resourceCulture);
            }
        }

        public static string PARAM_0C706D1A_2C39_432B_843D_7FB8C8B044FA_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0C706D1A-2C39-432B-843D-7FB8C8B044FA_2_1", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_0_1", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_1 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_1", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_1_1", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_2 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_2", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_2_1 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_2_1", resourceCulture);
            }
        }

        public static string PARAM_0C707D1A_2C79_432B_843D_4BF8C9B044FA_3_1 {
            get {
                return ResourceManager.GetString("PARAM_0C707D1A-2C79-432B-843D-4BF8C9B044FA_3_1", resourceCulture);
            }
        }

        public static string PARAM_0CD9D1E9_8EC8_46B9_A3B4_AD5A7B1DA960_1 {
            get {
                return ResourceManager.GetString("PARAM_0CD9D1E9-8EC8-46B9-A3B4-AD5A7B1DA960_1", resourceCulture);
            }
        }
        
        public static string PARAM_0CD9D1E9_8EC8_46B9_A3B4_AD5A7B1DA960_2 {
            get {
                return ResourceManager.GetString("PARAM_0CD9D1E9-8EC8-46B9-A3B4-AD5A7B1DA960_2", resourceCulture);
            }
        }

        public static string PARAM_0D775F65_6EE9_49C0_8A0E_324B3BFB8AC0_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0D775F65-6EE9-49C0-8A0E-324B3BFB8AC0_0_1", resourceCulture);
            }
        }

        public static string PARAM_0D775F65_6EE9_49C0_8A0E_324B3BFB8AC0_1 {
            get {
                return ResourceManager.GetString("PARAM_0D775F65-6EE9-49C0-8A0E-324B3BFB8AC0_1", resourceCulture);
            }
        }

        public static string PARAM_0D775F65_6EE9_49C0_8A0E_324B3BFB8AC0_2 {
            get {
                return ResourceManager.GetString("PARAM_0D775F65-6EE9-49C0-8A0E-324B3BFB8AC0_2", resourceCulture);
            }
        }

        public static string PARAM_108C66C5_96A8_4542_B30A_067046A6BB3C_1 {
            get {
                return ResourceManager.GetString("PARAM_108C66C5-96A8-4542-B30A-067046A6BB3C_1", resourceCulture);
            }
        }

        public static string PARAM_108C66C5_96A8_4542_B30A_067046A6BB3C_2 {
            get {
                return ResourceManager.GetString("PARAM_108C66C5-96A8-4542-B30A-067046A6BB3C_2", resourceCulture);
            }
        }
        
        public static string PARAM_10A68F58_E435_46CA_BCA4_6936C29E6C26_0_1 {
            get {
                return ResourceManager.GetString("PARAM_10A68F58-E435-46CA-BCA4-6936C29E6C26_0_1", resourceCulture);
            }
        }

        public static string PARAM_10A68F58_E435_46CA_BCA4_6936C29E6C26_1 {
            get {
                return ResourceManager.GetString("PARAM_10A68F58-E435-46CA-BCA4-6936C29E6C26_1", resourceCulture);
            }
        }

        public static string PARAM_10A68F58_E435_46CA_BCA4_6936C29E6C26_1_1 {
            get {
                return ResourceManager.GetString("PARAM_10A68F58-E435-46CA-BCA4-6936C29E6C26_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_10A68F58_E435_46CA_BCA4_6936C29E6C26_2 {
            get {
                return ResourceManager.GetString("PARAM_10A68F58-E435-46CA-BCA4-6936C29E6C26_2", resourceCulture);
            }
        }

        public static string PARAM_10ADA468_1592_45C7_AA67_E620B4FBE5E9_1 {
            get {
                return ResourceManager.GetString("PARAM_10ADA468-1592-45C7-AA67-E620B4FBE5E9_1", resourceCulture);
            }
        }

        public static string PARAM_10ADA468_1592_45C7_AA67_E620B4FBE5E9_2 {
            get {
                return ResourceManager.GetString("PARAM_10ADA468-1592-45C7-AA67-E620B4FBE5E9_2", resourceCulture);
            }
        }
        
        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_0_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_0_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_1", resourceCulture);
            }
        }
        
        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_1_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_1_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_10_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_10_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_11_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_11_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_12_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_12_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_13_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_13_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_14_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_14_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_15_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_15_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_16_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_16_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_17_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_17_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_18_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_18_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_19_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_19_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_2 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_2", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_2_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_2_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_20_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_20_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_21_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_21_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_22_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_22_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_23_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_23_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_24_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_24_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_25_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_3_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_3_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_4_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_5_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_5_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_6_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_6_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_7_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_7_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_8_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_8_1", resourceCulture);
            }
        }

        public static string PARAM_10BDAC63_9FF2_459C_A68E_4FE08F493F71_9_1 {
            get {
                return ResourceManager.GetString("PARAM_10BDAC63-9FF2-459C-A68E-4FE08F493F71_9_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_0_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_0_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_1_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_1_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_10_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_10_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_11_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_11_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_12_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_12_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_13_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_13_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_14_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_14_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_15_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_15_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_16_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_16_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_17_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_17_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_18_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_18_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_19_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_19_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_2 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_2", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_2_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_2_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_20_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_20_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_21_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_21_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_22_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_22_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_23_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_23_1", resourceCulture);
            }
        }

        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_24_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_1162FD27_9734_4BDD_93EE_6CF81EE44242_25_1 {
            get {
                return ResourceManager.GetString("PARAM_1162FD27-9734-4BDD-93EE-6CF81EE44242_25_1", resourceCulture);
            }
        }
    }
}
