namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
    
        public static string PARAM_D1EA7199_11C3_493F_BFC2_C10B16A62902_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D1EA7199-11C3-493F-BFC2-C10B16A62902_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D1EA7199_11C3_493F_BFC2_C10B16A62902_1 {
            get {
                return ResourceManager.GetString("PARAM_D1EA7199-11C3-493F-BFC2-C10B16A62902_1", resourceCulture);
            }
        }
    
        public static string PARAM_D1EA7199_11C3_493F_BFC2_C10B16A62902_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D1EA7199-11C3-493F-BFC2-C10B16A62902_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D1EA7199_11C3_493F_BFC2_C10B16A62902_2 {
            get {
                return ResourceManager.GetString("PARAM_D1EA7199-11C3-493F-BFC2-C10B16A62902_2", resourceCulture);
            }
        }
    
        public static string PARAM_D2301C25_511D_4D4E_B2E9_D3064F368307_1 {
            get {
                return ResourceManager.GetString("PARAM_D2301C25-511D-4D4E-B2E9-D3064F368307_1", resourceCulture);
            }
        }
    
        public static string PARAM_D2301C25_511D_4D4E_B2E9_D3064F368307_2 {
            get {
                return ResourceManager.GetString("PARAM_D2301C25-511D-4D4E-B2E9-D3064F368307_2", resourceCulture);
            }
        }
    
        public static string PARAM_D2E3D91C_8ADA_4602_8445_41EB96A8EA06_1 {
            get {
                return ResourceManager.GetString("PARAM_D2E3D91C-8ADA-4602-8445-41EB96A8EA06_1", resourceCulture);
            }
        }
    
        public static string PARAM_D2E3D91C_8ADA_4602_8445_41EB96A8EA06_2 {
            get {
                return ResourceManager.GetString("PARAM_D2E3D91C-8ADA-4602-8445-41EB96A8EA06_2", resourceCulture);
            }
        }
    
        public static string PARAM_D30C2C2E_268C_4B42_8713_71879CE91C9E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D30C2C2E-268C-4B42-8713-71879CE91C9E_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D30C2C2E_268C_4B42_8713_71879CE91C9E_1 {
            get {
                return ResourceManager.GetString("PARAM_D30C2C2E-268C-4B42-8713-71879CE91C9E_1", resourceCulture);
            }
        }
    
        public static string PARAM_D30C2C2E_268C_4B42_8713_71879CE91C9E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D30C2C2E-268C-4B42-8713-71879CE91C9E_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D30C2C2E_268C_4B42_8713_71879CE91C9E_2 {
            get {
                return ResourceManager.GetString("PARAM_D30C2C2E-268C-4B42-8713-71879CE91C9E_2", resourceCulture);
            }
        }
    
        public static string PARAM_D379B0DD_2451_4FD9_BA74_622B796AFB7A_1 {
            get {
                return ResourceManager.GetString("PARAM_D379B0DD-2451-4FD9-BA74-622B796AFB7A_1", resourceCulture);
            }
        }
    
        public static string PARAM_D379B0DD_2451_4FD9_BA74_622B796AFB7A_2 {
            get {
                return ResourceManager.GetString("PARAM_D379B0DD-2451-4FD9-BA74-622B796AFB7A_2", resourceCulture);
            }
        }
    
        public static string PARAM_D3D94AEC_738F_4209_8852_4DCF1DD0E75C_1 {
            get {
                return ResourceManager.GetString("PARAM_D3D94AEC-738F-4209-8852-4DCF1DD0E75C_1", resourceCulture);
            }
        }
    
        public static string PARAM_D3D94AEC_738F_4209_8852_4DCF1DD0E75C_2 {
            get {
                return ResourceManager.GetString("PARAM_D3D94AEC-738F-4209-8852-4DCF1DD0E75C_2", resourceCulture);
            }
        }
    
        public static string PARAM_D4D822FF_1E60_4371_9804_866520C7F867_1 {
            get {
                return ResourceManager.GetString("PARAM_D4D822FF-1E60-4371-9804-866520C7F867_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4D822FF_1E60_4371_9804_866520C7F867_2 {
            get {
                return ResourceManager.GetString("PARAM_D4D822FF-1E60-4371-9804-866520C7F867_2", resourceCulture);
            }
        }
    
        public static string PARAM_D4EB62F1_B853_43D1_8A8C_B545C2089684_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D4EB62F1-B853-43D1-8A8C-B545C2089684_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4EB62F1_B853_43D1_8A8C_B545C2089684_1 {
            get {
                return ResourceManager.GetString("PARAM_D4EB62F1-B853-43D1-8A8C-B545C2089684_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4EB62F1_B853_43D1_8A8C_B545C2089684_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D4EB62F1-B853-43D1-8A8C-B545C2089684_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4EB62F1_B853_43D1_8A8C_B545C2089684_2 {
            get {
                return ResourceManager.GetString("PARAM_D4EB62F1-B853-43D1-8A8C-B545C2089684_2", resourceCulture);
            }
        }
    
        public static string PARAM_D4F3CB30_E686_48AC_908E_A4950A15616C_1 {
            get {
                return ResourceManager.GetString("PARAM_D4F3CB30-E686-48AC-908E-A4950A15616C_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4F3CB30_E686_48AC_908E_A4950A15616C_2 {
            get {
                return ResourceManager.GetString("PARAM_D4F3CB30-E686-48AC-908E-A4950A15616C_2", resourceCulture);
            }
        }
    
        public static string PARAM_D4F8DB65_FC58_4D96_A040_24F88BB1E600_1 {
            get {
                return ResourceManager.GetString("PARAM_D4F8DB65-FC58-4D96-A040-24F88BB1E600_1", resourceCulture);
            }
        }
    
        public static string PARAM_D4F8DB65_FC58_4D96_A040_24F88BB1E600_2 {
            get {
                return ResourceManager.GetString("PARAM_D4F8DB65-FC58-4D96-A040-24F88BB1E600_2", resourceCulture);
            }
        }
    
        public static string PARAM_D5F7F792_F15A_4A31_BD59_A5A4ED6FA28A_1 {
            get {
                return ResourceManager.GetString("PARAM_D5F7F792-F15A-4A31-BD59-A5A4ED6FA28A_1", resourceCulture);
            }
        }
    
        public static string PARAM_D5F7F792_F15A_4A31_BD59_A5A4ED6FA28A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D5F7F792-F15A-4A31-BD59-A5A4ED6FA28A_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D5F7F792_F15A_4A31_BD59_A5A4ED6FA28A_2 {
            get {
                return ResourceManager.GetString("PARAM_D5F7F792-F15A-4A31-BD59-A5A4ED6FA28A_2", resourceCulture);
            }
        }
    
        public static string PARAM_D5F7F792_F15A_4A31_BD59_A5A4ED6FA28A_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D5F7F792-F15A-4A31-BD59-A5A4ED6FA28A_2_1", resourceCulture);
            }
        }
    
        public static string PARAM_D63344C2_5C1F_41B5_B21C_341E484078F8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D63344C2-5C1F-41B5-B21C-341E484078F8_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D63344C2_5C1F_41B5_B21C_341E484078F8_1 {
            get {
                return ResourceManager.GetString("PARAM_D63344C2-5C1F-41B5-B21C-341E484078F8_1", resourceCulture);
            }
        }
    
        public static string PARAM_D63344C2_5C1F_41B5_B21C_341E484078F8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D63344C2-5C1F-41B5-B21C-341E484078F8_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D63344C2_5C1F_41B5_B21C_341E484078F8_2 {
            get {
                return ResourceManager.GetString("PARAM_D63344C2-5C1F-41B5-B21C-341E484078F8_2", resourceCulture);
            }
        }
    
        public static string PARAM_D6C425BB_6D26_44C2_9416_F287C890D601_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D6C425BB-6D26-44C2-9416-F287C890D601_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D6C425BB_6D26_44C2_9416_F287C890D601_1 {
            get {
                return ResourceManager.GetString("PARAM_D6C425BB-6D26-44C2-9416-F287C890D601_1", resourceCulture);
            }
        }
    
        public static string PARAM_D6C425BB_6D26_44C2_9416_F287C890D601_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D6C425BB-6D26-44C2-9416-F287C890D601_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D6C425BB_6D26_44C2_9416_F287C890D601_2 {
            get {
                return ResourceManager.GetString("PARAM_D6C425BB-6D26-44C2-9416-F287C890D601_2", resourceCulture);
            }
        }
    
        public static string PARAM_D76A4969_884D_4675_97F7_57CA27AF29BE_1 {
            get {
                return ResourceManager.GetString("PARAM_D76A4969-884D-4675-97F7-57CA27AF29BE_1", resourceCulture);
            }
        }
    
        public static string PARAM_D76A4969_884D_4675_97F7_57CA27AF29BE_2 {
            get {
                return ResourceManager.GetString("PARAM_D76A4969-884D-4675-97F7-57CA27AF29BE_2", resourceCulture);
            }
        }
    
        public static string PARAM_D7EF0854_5203_41AC_B92E_DA25BD2F1098_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D7EF0854-5203-41AC-B92E-DA25BD2F1098_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D7EF0854_5203_41AC_B92E_DA25BD2F1098_1 {
            get {
                return ResourceManager.GetString("PARAM_D7EF0854-5203-41AC-B92E-DA25BD2F1098_1", resourceCulture);
            }
        }
    
        public static string PARAM_D7EF0854_5203_41AC_B92E_DA25BD2F1098_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D7EF0854-5203-41AC-B92E-DA25BD2F1098_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D7EF0854_5203_41AC_B92E_DA25BD2F1098_2 {
            get {
                return ResourceManager.GetString("PARAM_D7EF0854-5203-41AC-B92E-DA25BD2F1098_2", resourceCulture);
            }
        }
    
        public static string PARAM_D7FC5B20_0B7E_4A76_924E_02318D4FAE0E_1 {
            get {
                return ResourceManager.GetString("PARAM_D7FC5B20-0B7E-4A76-924E-02318D4FAE0E_1", resourceCulture);
            }
        }
    
        public static string PARAM_D7FC5B20_0B7E_4A76_924E_02318D4FAE0E_2 {
            get {
                return ResourceManager.GetString("PARAM_D7FC5B20-0B7E-4A76-924E-02318D4FAE0E_2", resourceCulture);
            }
        }
    
        public static string PARAM_D800ED1C_AFEB_43E7_B62F_588FA1C55B5D_1 {
            get {
                return ResourceManager.GetString("PARAM_D800ED1C-AFEB-43E7-B62F-588FA1C55B5D_1", resourceCulture);
            }
        }
    
        public static string PARAM_D800ED1C_AFEB_43E7_B62F_588FA1C55B5D_2 {
            get {
                return ResourceManager.GetString("PARAM_D800ED1C-AFEB-43E7-B62F-588FA1C55B5D_2", resourceCulture);
            }
        }
    
        public static string PARAM_D81D288A_3E30_4E68_877E_0D7C2E8A6D90_1 {
            get {
                return ResourceManager.GetString("PARAM_D81D288A-3E30-4E68-877E-0D7C2E8A6D90_1", resourceCulture);
            }
        }
    
        public static string PARAM_D81D288A_3E30_4E68_877E_0D7C2E8A6D90_2 {
            get {
                return ResourceManager.GetString("PARAM_D81D288A-3E30-4E68-877E-0D7C2E8A6D90_2", resourceCulture);
            }
        }
    
        public static string PARAM_D857999D_DABB_4C41_82DB_4D90BBFAB2A5_1 {
            get {
                return ResourceManager.GetString("PARAM_D857999D-DABB-4C41-82DB-4D90BBFAB2A5_1", resourceCulture);
            }
        }
    
        public static string PARAM_D857999D_DABB_4C41_82DB_4D90BBFAB2A5_2 {
            get {
                return ResourceManager.GetString("PARAM_D857999D-DABB-4C41-82DB-4D90BBFAB2A5_2", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_2 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_2", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_2_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_3_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_3_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_4_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_4_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_5_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_5_1", resourceCulture);
            }
        }
    
        public static string PARAM_D8855187_C5F6_44AA_844D_C38B159B88D1_6_1 {
            get {
                return ResourceManager.GetString("PARAM_D8855187-C5F6-44AA-844D-C38B159B88D1_6_1", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_0_1 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_1 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_1", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_1_1 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_2 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_2", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_2_1 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_2_1", resourceCulture);
            }
        }
    
        public static string PARAM_D98F5A21_56B1_46DD_9784_1CBBF17F1517_3_1 {
            get {
                return ResourceManager.GetString("PARAM_D98F5A21-56B1-46DD-9784-1CBBF17F1517_3_1", resourceCulture);
            }
        }
    
        public static string PARAM_D9C4045B_1B54_46CF_A501_02C5FA2F6F4D_1 {
            get {
                return ResourceManager.GetString("PARAM_D9C4045B-1B54-46CF-A501-02C5FA2F6F4D_1", resourceCulture);
            }
        }
    
        public static string PARAM_D9C4045B_1B54_46CF_A501_02C5FA2F6F4D_2 {
            get {
                return ResourceManager.GetString("PARAM_D9C4045B-1B54-46CF-A501-02C5FA2F6F4D_2", resourceCulture);
            }
        }
    
        public static string PARAM_DA2AEBD8_3533_4946_9D85_DCA0D0B5DBB2_1 {
            get {
                return ResourceManager.GetString("PARAM_DA2AEBD8-3533-4946-9D85-DCA0D0B5DBB2_1", resourceCulture);
            }
        }
    
        public static string PARAM_DA2AEBD8_3533_4946_9D85_DCA0D0B5DBB2_2 {
            get {
                return ResourceManager.GetString("PARAM_DA2AEBD8-3533-4946-9D85-DCA0D0B5DBB2_2", resourceCulture);
            }
        }
    
        public static string PARAM_DA732AD5_2089_4CE0_8C3B_D91DF981881C_1 {
            get {
                return ResourceManager.GetString("PARAM_DA732AD5-2089-4CE0-8C3B-D91DF981881C_1", resourceCulture);
            }
        }
    
        public static string PARAM_DA732AD5_2089_4CE0_8C3B_D91DF981881C_2 {
            get {
                return ResourceManager.GetString("PARAM_DA732AD5-2089-4CE0-8C3B-D91DF981881C_2", resourceCulture);
            }
        }
    
        public static string PARAM_DACB58DA_9593_417E_AC8B_45637EABA45F_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DACB58DA-9593-417E-AC8B-45637EABA45F_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DACB58DA_9593_417E_AC8B_45637EABA45F_1 {
            get {
                return ResourceManager.GetString("PARAM_DACB58DA-9593-417E-AC8B-45637EABA45F_1", resourceCulture);
            }
        }
    
        public static string PARAM_DACB58DA_9593_417E_AC8B_45637EABA45F_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DACB58DA-9593-417E-AC8B-45637EABA45F_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DACB58DA_9593_417E_AC8B_45637EABA45F_2 {
            get {
                return ResourceManager.GetString("PARAM_DACB58DA-9593-417E-AC8B-45637EABA45F_2", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_2 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_2", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_2_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_2_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_3_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_3_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_4_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_4_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBBAB3E8_E1B8_4596_8A1D_731A549A7701_5_1 {
            get {
                return ResourceManager.GetString("PARAM_DBBAB3E8-E1B8-4596-8A1D-731A549A7701_5_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBC9C673_60B9_46E0_9CE1_DBCCCC52C8D8_1 {
            get {
                return ResourceManager.GetString("PARAM_DBC9C673-60B9-46E0-9CE1-DBCCCC52C8D8_1", resourceCulture);
            }
        }
    
        public static string PARAM_DBC9C673_60B9_46E0_9CE1_DBCCCC52C8D8_2 {
            get {
                return ResourceManager.GetString("PARAM_DBC9C673-60B9-46E0-9CE1-DBCCCC52C8D8_2", resourceCulture);
            }
        }
    
        public static string PARAM_DD3C87E9_53E0_4B4B_BC69_B691E21CD766_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DD3C87E9-53E0-4B4B-BC69-B691E21CD766_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DD3C87E9_53E0_4B4B_BC69_B691E21CD766_1 {
            get {
                return ResourceManager.GetString("PARAM_DD3C87E9-53E0-4B4B-BC69-B691E21CD766_1", resourceCulture);
            }
        }
    
        public static string PARAM_DD3C87E9_53E0_4B4B_BC69_B691E21CD766_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DD3C87E9-53E0-4B4B-BC69-B691E21CD766_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DD3C87E9_53E0_4B4B_BC69_B691E21CD766_2 {
            get {
                return ResourceManager.GetString("PARAM_DD3C87E9-53E0-4B4B-BC69-B691E21CD766_2", resourceCulture);
            }
        }
    
        public static string PARAM_DD40CAC7_277C_4816_B9B7_0A73F51BA37D_1 {
            get {
                return ResourceManager.GetString("PARAM_DD40CAC7-277C-4816-B9B7-0A73F51BA37D_1", resourceCulture);
            }
        }
    
        public static string PARAM_DD40CAC7_277C_4816_B9B7_0A73F51BA37D_2 {
            get {
                return ResourceManager.GetString("PARAM_DD40CAC7-277C-4816-B9B7-0A73F51BA37D_2", resourceCulture);
            }
        }
    
        public static string PARAM_DDB939E1_50ED_4B01_B711_C5BE8EE1D701_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DDB939E1-50ED-4B01-B711-C5BE8EE1D701_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDB939E1_50ED_4B01_B711_C5BE8EE1D701_1 {
            get {
                return ResourceManager.GetString("PARAM_DDB939E1-50ED-4B01-B711-C5BE8EE1D701_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDB939E1_50ED_4B01_B711_C5BE8EE1D701_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DDB939E1-50ED-4B01-B711-C5BE8EE1D701_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDB939E1_50ED_4B01_B711_C5BE8EE1D701_2 {
            get {
                return ResourceManager.GetString("PARAM_DDB939E1-50ED-4B01-B711-C5BE8EE1D701_2", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_1 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_2 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_2", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_2_1 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_2_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDCD6635_51BB_419B_AD0F_1A1D593FAE92_3_1 {
            get {
                return ResourceManager.GetString("PARAM_DDCD6635-51BB-419B-AD0F-1A1D593FAE92_3_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDD4EF04_6670_4155_8E06_014A6D9A7DD4_1 {
            get {
                return ResourceManager.GetString("PARAM_DDD4EF04-6670-4155-8E06-014A6D9A7DD4_1", resourceCulture);
            }
        }
    
        public static string PARAM_DDD4EF04_6670_4155_8E06_014A6D9A7DD4_2 {
            get {
                return ResourceManager.GetString("PARAM_DDD4EF04-6670-4155-8E06-014A6D9A7DD4_2", resourceCulture);
            }
        }
    
        public static string PARAM_DE0F5A06_22DF_43AB_9E51_35B4CA901DA7_1 {
            get {
                return ResourceManager.GetString("PARAM_DE0F5A06-22DF-43AB-9E51-35B4CA901DA7_1", resourceCulture);
            }
        }
    
        public static string PARAM_DE0F5A06_22DF_43AB_9E51_35B4CA901DA7_2 {
            get {
                return ResourceManager.GetString("PARAM_DE0F5A06-22DF-43AB-9E51-35B4CA901DA7_2", resourceCulture);
            }
        }
    
        public static string PARAM_DF7786F8_0355_41EB_9C38_06649D39D800_0_1 {
            get {
                return ResourceManager.GetString("PARAM_DF7786F8-0355-41EB-9C38-06649D39D800_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_DF7786F8_0355_41EB_9C38_06649D39D800_1 {
            get {
                return ResourceManager.GetString("PARAM_DF7786F8-0355-41EB-9C38-06649D39D800_1", resourceCulture);
            }
        }
    
        public static string PARAM_DF7786F8_0355_41EB_9C38_06649D39D800_1_1 {
            get {
                return ResourceManager.GetString("PARAM_DF7786F8-0355-41EB-9C38-06649D39D800_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_DF7786F8_0355_41EB_9C38_06649D39D800_2 {
            get {
                return ResourceManager.GetString("PARAM_DF7786F8-0355-41EB-9C38-06649D39D800_2", resourceCulture);
            }
        }
    
        public static string PARAM_E004C2DD_6847_4B7F_B996_A55FEE2E7CD8_1 {
            get {
                return ResourceManager.GetString("PARAM_E004C2DD-6847-4B7F-B996-A55FEE2E7CD8_1", resourceCulture);
            }
        }
    
        public static string PARAM_E004C2DD_6847_4B7F_B996_A55FEE2E7CD8_2 {
            get {
                return ResourceManager.GetString("PARAM_E004C2DD-6847-4B7F-B996-A55FEE2E7CD8_2", resourceCulture);
            }
        }
    
        public static string PARAM_E14C641E_834E_42A0_B444_F96C9F813498_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E14C641E-834E-42A0-B444-F96C9F813498_0_1", resourceCulture);
            }
        }
    
        public static string PARAM_E14C641E_834E_42A0_B444_F96C9F813498_1 {
            get {
                return ResourceManager.GetString("PARAM_E14C641E-834E-42A0-B444-F96C9F813498_1", resourceCulture);
            }
        }
    
        public static string PARAM_E14C641E_834E_42A0_B444_F96C9F813498_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E14C641E-834E-42A0-B444-F96C9F813498_1_1", resourceCulture);
            }
        }
    
        public static string PARAM_E14C641E_834E_42A0_B444_F96C9F813498_2 {
            get {
                return ResourceManager.GetString("PARAM_E14C641E-834E-42A0-B444-F96C9F813498_2", resourceCulture);
            }
        }
    
        public static string PARAM_E18DC900_8DAA_407B_9C2F_2C892D46B3A2_1 {
            get {
                return ResourceManager.GetString("PARAM_E18DC900-8DAA-407B-9C2F-2C892D46B3A2_1", resourceCulture);
            }
        }
    
        public static string PARAM_E18DC900_8DAA_407B_9C2F_2C892D46B3A2_2 {
            get {
                return ResourceManager.GetString("PARAM_E18DC900-8DAA-407B-9C2F-2C892D46B3A2_2", resourceCulture);
            }
        }
    
        public static string PARAM_E1B89F57_AFBE_4D86_BBDF_263F7A6D13E5_1 {
            get {
                return ResourceManager.GetString("PARAM_E1B89F57-AFBE-4D86-BBDF-263F7A6D13E5_1", resourceCulture);
            }
        }
    
        public static string PARAM_E1B89F57_AFBE_4D86_BBDF_263F7A6D13E5_2 {
            get {
                return ResourceManager.GetString("PARAM_E1B89F57-AFBE-4D86-BBDF-263F7A6D13E5_2", resourceCulture);
            }
        }
    }
}
