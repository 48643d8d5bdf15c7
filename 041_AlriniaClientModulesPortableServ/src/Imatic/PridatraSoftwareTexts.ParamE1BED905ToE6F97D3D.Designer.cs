#pragma warning disable 1591

namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_10_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_11_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_12_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_13_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_14_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_15_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_16_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_17_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_18_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_19_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_2 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_2", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_20_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_21_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_22_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_23_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_24_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_25_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_26_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_27_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_28_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_29_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_3_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_30_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_30_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_31_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_31_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_32_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_32_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_33_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_33_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_34_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_34_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_35_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_35_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_36_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_36_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_37_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_37_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_38_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_38_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_39_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_39_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_4_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_40_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_40_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_41_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_41_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_42_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_42_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_43_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_43_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_44_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_44_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_45_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_45_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_46_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_46_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_47_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_47_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_48_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_48_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_49_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_49_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_5_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_6_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_7_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_8_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_E1BED905_2577_4BE5_9112_91DB7B072630_9_1 {
            get {
                return ResourceManager.GetString("PARAM_E1BED905-2577-4BE5-9112-91DB7B072630_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_E2CC0EA5_451B_4BD1_AC5D_7065A238545A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E2CC0EA5-451B-4BD1-AC5D-7065A238545A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E2CC0EA5_451B_4BD1_AC5D_7065A238545A_1 {
            get {
                return ResourceManager.GetString("PARAM_E2CC0EA5-451B-4BD1-AC5D-7065A238545A_1", resourceCulture);
            }
        }
        
        public static string PARAM_E2CC0EA5_451B_4BD1_AC5D_7065A238545A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E2CC0EA5-451B-4BD1-AC5D-7065A238545A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E2CC0EA5_451B_4BD1_AC5D_7065A238545A_2 {
            get {
                return ResourceManager.GetString("PARAM_E2CC0EA5-451B-4BD1-AC5D-7065A238545A_2", resourceCulture);
            }
        }
        
        public static string PARAM_E2CC0EA5_451B_4BD1_AC5D_7065A238545A_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E2CC0EA5-451B-4BD1-AC5D-7065A238545A_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_E3501343_1F5B_4E42_A885_31E3FAA9A388_1 {
            get {
                return ResourceManager.GetString("PARAM_E3501343-1F5B-4E42-A885-31E3FAA9A388_1", resourceCulture);
            }
        }
        
        public static string PARAM_E3501343_1F5B_4E42_A885_31E3FAA9A388_2 {
            get {
                return ResourceManager.GetString("PARAM_E3501343-1F5B-4E42-A885-31E3FAA9A388_2", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_10_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_11_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_2 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_2", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_3_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_4_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_5_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_6_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_7_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_8_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_E376106A_8CB7_404A_8576_FD75191238FF_9_1 {
            get {
                return ResourceManager.GetString("PARAM_E376106A-8CB7-404A-8576-FD75191238FF_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_E393962E_1755_49E9_9D03_8731C16AE6B0_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E393962E-1755-49E9-9D03-8731C16AE6B0_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E393962E_1755_49E9_9D03_8731C16AE6B0_1 {
            get {
                return ResourceManager.GetString("PARAM_E393962E-1755-49E9-9D03-8731C16AE6B0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E393962E_1755_49E9_9D03_8731C16AE6B0_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E393962E-1755-49E9-9D03-8731C16AE6B0_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E393962E_1755_49E9_9D03_8731C16AE6B0_2 {
            get {
                return ResourceManager.GetString("PARAM_E393962E-1755-49E9-9D03-8731C16AE6B0_2", resourceCulture);
            }
        }
        
        public static string PARAM_E4613018_1A9A_465C_A02F_95A568D9F212_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E4613018-1A9A-465C-A02F-95A568D9F212_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4613018_1A9A_465C_A02F_95A568D9F212_1 {
            get {
                return ResourceManager.GetString("PARAM_E4613018-1A9A-465C-A02F-95A568D9F212_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4613018_1A9A_465C_A02F_95A568D9F212_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E4613018-1A9A-465C-A02F-95A568D9F212_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4613018_1A9A_465C_A02F_95A568D9F212_2 {
            get {
                return ResourceManager.GetString("PARAM_E4613018-1A9A-465C-A02F-95A568D9F212_2", resourceCulture);
            }
        }
        
        public static string PARAM_E4AEE215_0C79_4098_A4DD_BB34ABCC3C57_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E4AEE215-0C79-4098-A4DD-BB34ABCC3C57_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4AEE215_0C79_4098_A4DD_BB34ABCC3C57_1 {
            get {
                return ResourceManager.GetString("PARAM_E4AEE215-0C79-4098-A4DD-BB34ABCC3C57_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4AEE215_0C79_4098_A4DD_BB34ABCC3C57_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E4AEE215-0C79-4098-A4DD-BB34ABCC3C57_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E4AEE215_0C79_4098_A4DD_BB34ABCC3C57_2 {
            get {
                return ResourceManager.GetString("PARAM_E4AEE215-0C79-4098-A4DD-BB34ABCC3C57_2", resourceCulture);
            }
        }
        
        public static string PARAM_E5194B62_88C5_4E98_8241_3A8BE48C3828_1 {
            get {
                return ResourceManager.GetString("PARAM_E5194B62-88C5-4E98-8241-3A8BE48C3828_1", resourceCulture);
            }
        }
        
        public static string PARAM_E5194B62_88C5_4E98_8241_3A8BE48C3828_2 {
            get {
                return ResourceManager.GetString("PARAM_E5194B62-88C5-4E98-8241-3A8BE48C3828_2", resourceCulture);
            }
        }
        
        public static string PARAM_E6955CB4_3614_4567_86EF_DB324EC892A2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E6955CB4-3614-4567-86EF-DB324EC892A2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6955CB4_3614_4567_86EF_DB324EC892A2_1 {
            get {
                return ResourceManager.GetString("PARAM_E6955CB4-3614-4567-86EF-DB324EC892A2_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6955CB4_3614_4567_86EF_DB324EC892A2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E6955CB4-3614-4567-86EF-DB324EC892A2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6955CB4_3614_4567_86EF_DB324EC892A2_2 {
            get {
                return ResourceManager.GetString("PARAM_E6955CB4-3614-4567-86EF-DB324EC892A2_2", resourceCulture);
            }
        }
        
        public static string PARAM_E6CF8661_8A3E_49C5_A185_630234F89375_1 {
            get {
                return ResourceManager.GetString("PARAM_E6CF8661-8A3E-49C5-A185-630234F89375_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6CF8661_8A3E_49C5_A185_630234F89375_2 {
            get {
                return ResourceManager.GetString("PARAM_E6CF8661-8A3E-49C5-A185-630234F89375_2", resourceCulture);
            }
        }
        
        public static string PARAM_E6D976B6_E8E1_42A2_88EA_9A4B05EF0DF5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E6D976B6-E8E1-42A2-88EA-9A4B05EF0DF5_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6D976B6_E8E1_42A2_88EA_9A4B05EF0DF5_1 {
            get {
                return ResourceManager.GetString("PARAM_E6D976B6-E8E1-42A2-88EA-9A4B05EF0DF5_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6D976B6_E8E1_42A2_88EA_9A4B05EF0DF5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E6D976B6-E8E1-42A2-88EA-9A4B05EF0DF5_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6D976B6_E8E1_42A2_88EA_9A4B05EF0DF5_2 {
            get {
                return ResourceManager.GetString("PARAM_E6D976B6-E8E1-42A2-88EA-9A4B05EF0DF5_2", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_10_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_11_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_12_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_13_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_14_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_15_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_16_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_17_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_18_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_19_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_2 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_2", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_20_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_21_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_22_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_23_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_24_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_25_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_26_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_26_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_27_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_27_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_28_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_28_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_29_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_29_1", resourceCulture);
            }
        }
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_3_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_3_1", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
