namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von einem Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // erneut aus, oder erstellen Sie Ihr VS-Projekt neu.
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_563A113D_FB8F_4CE6_8088_C5FFBAAA6BF8_1 {
            get {
                return ResourceManager.GetString("PARAM_563A113D-FB8F-4CE6-8088-C5FFBAAA6BF8_1", resourceCulture);
            }
        }
        
        public static string PARAM_563A113D_FB8F_4CE6_8088_C5FFBAAA6BF8_2 {
            get {
                return ResourceManager.GetString("PARAM_563A113D-FB8F-4CE6-8088-C5FFBAAA6BF8_2", resourceCulture);
            }
        }
        
        public static string PARAM_56B4B9B9_3D7C_4F54_AB67_1FB982888087_1 {
            get {
                return ResourceManager.GetString("PARAM_56B4B9B9-3D7C-4F54-AB67-1FB982888087_1", resourceCulture);
            }
        }
        
        public static string PARAM_56B4B9B9_3D7C_4F54_AB67_1FB982888087_2 {
            get {
                return ResourceManager.GetString("PARAM_56B4B9B9-3D7C-4F54-AB67-1FB982888087_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D00919_1AB9_484E_8010_3AA0B9401D31_1 {
            get {
                return ResourceManager.GetString("PARAM_56D00919-1AB9-484E-8010-3AA0B9401D31_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D00919_1AB9_484E_8010_3AA0B9401D31_2 {
            get {
                return ResourceManager.GetString("PARAM_56D00919-1AB9-484E-8010-3AA0B9401D31_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82110DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82110DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82120DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82120DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82130DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82130DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82140DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82140DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82156DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82156DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82170DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82170DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_82190DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-82190DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_2 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_2", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_56D10790_C6AE_4018_8538_821A0DF7AECB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_56D10790-C6AE-4018-8538-821A0DF7AECB_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_56E660EA_0EFE_471D_8C4F_A7CB8D42BD5C_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56E660EA-0EFE-471D-8C4F-A7CB8D42BD5C_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56E660EA_0EFE_471D_8C4F_A7CB8D42BD5C_1 {
            get {
                return ResourceManager.GetString("PARAM_56E660EA-0EFE-471D-8C4F-A7CB8D42BD5C_1", resourceCulture);
            }
        }
        
        public static string PARAM_56E660EA_0EFE_471D_8C4F_A7CB8D42BD5C_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56E660EA-0EFE-471D-8C4F-A7CB8D42BD5C_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56E660EA_0EFE_471D_8C4F_A7CB8D42BD5C_2 {
            get {
                return ResourceManager.GetString("PARAM_56E660EA-0EFE-471D-8C4F-A7CB8D42BD5C_2", resourceCulture);
            }
        }
        
        public static string PARAM_56EFF306_BBF8_4495_98C4_2A79BB3ADD44_0_1 {
            get {
                return ResourceManager.GetString("PARAM_56EFF306-BBF8-4495-98C4-2A79BB3ADD44_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_56EFF306_BBF8_4495_98C4_2A79BB3ADD44_1 {
            get {
                return ResourceManager.GetString("PARAM_56EFF306-BBF8-4495-98C4-2A79BB3ADD44_1", resourceCulture);
            }
        }
        
        public static string PARAM_56EFF306_BBF8_4495_98C4_2A79BB3ADD44_1_1 {
            get {
                return ResourceManager.GetString("PARAM_56EFF306-BBF8-4495-98C4-2A79BB3ADD44_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_56EFF306_BBF8_4495_98C4_2A79BB3ADD44_2 {
            get {
                return ResourceManager.GetString("PARAM_56EFF306-BBF8-4495-98C4-2A79BB3ADD44_2", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_0_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_1", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_1_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_2 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_2", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_2_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_3_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_579BAF2C_17DF_4249_A8E4_145845DEAD25_4_1 {
            get {
                return ResourceManager.GetString("PARAM_579BAF2C-17DF-4249-A8E4-145845DEAD25_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_5847F042_6C13_4E7D_8E22_3313EA01A930_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5847F042-6C13-4E7D-8E22-3313EA01A930_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5847F042_6C13_4E7D_8E22_3313EA01A930_1 {
            get {
                return ResourceManager.GetString("PARAM_5847F042-6C13-4E7D-8E22-3313EA01A930_1", resourceCulture);
            }
        }
        
        public static string PARAM_5847F042_6C13_4E7D_8E22_3313EA01A930_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5847F042-6C13-4E7D-8E22-3313EA01A930_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5847F042_6C13_4E7D_8E22_3313EA01A930_2 {
            get {
                return ResourceManager.GetString("PARAM_5847F042-6C13-4E7D-8E22-3313EA01A930_2", resourceCulture);
            }
        }
        
        public static string PARAM_5968F259_DA8D_4415_BB33_27986130E456_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5968F259-DA8D-4415-BB33-27986130E456_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5968F259_DA8D_4415_BB33_27986130E456_1 {
            get {
                return ResourceManager.GetString("PARAM_5968F259-DA8D-4415-BB33-27986130E456_1", resourceCulture);
            }
        }
        
        public static string PARAM_5968F259_DA8D_4415_BB33_27986130E456_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5968F259-DA8D-4415-BB33-27986130E456_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5968F259_DA8D_4415_BB33_27986130E456_2 {
            get {
                return ResourceManager.GetString("PARAM_5968F259-DA8D-4415-BB33-27986130E456_2", resourceCulture);
            }
        }
        
        public static string PARAM_59B8DBED_5C23_4535_8FF2_047D1CE0696D_0_1 {
            get {
                return ResourceManager.GetString("PARAM_59B8DBED-5C23-4535-8FF2-047D1CE0696D_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_59B8DBED_5C23_4535_8FF2_047D1CE0696D_1 {
            get {
                return ResourceManager.GetString("PARAM_59B8DBED-5C23-4535-8FF2-047D1CE0696D_1", resourceCulture);
            }
        }
        
        public static string PARAM_59B8DBED_5C23_4535_8FF2_047D1CE0696D_1_1 {
            get {
                return ResourceManager.GetString("PARAM_59B8DBED-5C23-4535-8FF2-047D1CE0696D_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_59B8DBED_5C23_4535_8FF2_047D1CE0696D_2 {
            get {
                return ResourceManager.GetString("PARAM_59B8DBED-5C23-4535-8FF2-047D1CE0696D_2", resourceCulture);
            }
        }
        
        public static string PARAM_59D2694A_981D_4427_8B17_D488647968A3_1 {
            get {
                return ResourceManager.GetString("PARAM_59D2694A-981D-4427-8B17-D488647968A3_1", resourceCulture);
            }
        }
        
        public static string PARAM_59D2694A_981D_4427_8B17_D488647968A3_2 {
            get {
                return ResourceManager.GetString("PARAM_59D2694A-981D-4427-8B17-D488647968A3_2", resourceCulture);
            }
        }
        
        public static string PARAM_5AA65984_F959_44D6_A092_541C109DE078_1 {
            get {
                return ResourceManager.GetString("PARAM_5AA65984-F959-44D6-A092-541C109DE078_1", resourceCulture);
            }
        }
        
        public static string PARAM_5AA65984_F959_44D6_A092_541C109DE078_2 {
            get {
                return ResourceManager.GetString("PARAM_5AA65984-F959-44D6-A092-541C109DE078_2", resourceCulture);
            }
        }
        
        public static string PARAM_5B440604_D6CC_42DD_80D8_CD359D87A7E7_1 {
            get {
                return ResourceManager.GetString("PARAM_5B440604-D6CC-42DD-80D8-CD359D87A7E7_1", resourceCulture);
            }
        }
        
        public static string PARAM_5B440604_D6CC_42DD_80D8_CD359D87A7E7_2 {
            get {
                return ResourceManager.GetString("PARAM_5B440604-D6CC-42DD-80D8-CD359D87A7E7_2", resourceCulture);
            }
        }
        
        public static string PARAM_5B4912C4_9F75_4548_8D2E_F7F5E9949CBC_1 {
            get {
                return ResourceManager.GetString("PARAM_5B4912C4-9F75-4548-8D2E-F7F5E9949CBC_1", resourceCulture);
            }
        }
        
        public static string PARAM_5B4912C4_9F75_4548_8D2E_F7F5E9949CBC_2 {
            get {
                return ResourceManager.GetString("PARAM_5B4912C4-9F75-4548-8D2E-F7F5E9949CBC_2", resourceCulture);
            }
        }
        
        public static string PARAM_5B750604_D6CC_42AC_80D8_CDDE9D87A9E7_1 {
            get {
                return ResourceManager.GetString("PARAM_5B750604-D6CC-42AC-80D8-CDDE9D87A9E7_1", resourceCulture);
            }
        }
        
        public static string PARAM_5B750604_D6CC_42AC_80D8_CDDE9D87A9E7_2 {
            get {
                return ResourceManager.GetString("PARAM_5B750604-D6CC-42AC-80D8-CDDE9D87A9E7_2", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_1 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_1", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_2 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_2", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5BAE8234_8CB4_4137_BBE9_BF9C5581CCB5_3_1 {
            get {
                return ResourceManager.GetString("PARAM_5BAE8234-8CB4-4137-BBE9-BF9C5581CCB5_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_5C194B94_3327_4BDA_9F0A_92663301B4E1_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5C194B94-3327-4BDA-9F0A-92663301B4E1_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5C194B94_3327_4BDA_9F0A_92663301B4E1_1 {
            get {
                return ResourceManager.GetString("PARAM_5C194B94-3327-4BDA-9F0A-92663301B4E1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5C194B94_3327_4BDA_9F0A_92663301B4E1_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5C194B94-3327-4BDA-9F0A-92663301B4E1_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5C194B94_3327_4BDA_9F0A_92663301B4E1_2 {
            get {
                return ResourceManager.GetString("PARAM_5C194B94-3327-4BDA-9F0A-92663301B4E1_2", resourceCulture);
            }
        }
        
        public static string PARAM_5CB62EB0_7E97_415C_9209_DD90B7A48885_1 {
            get {
                return ResourceManager.GetString("PARAM_5CB62EB0-7E97-415C-9209-DD90B7A48885_1", resourceCulture);
            }
        }
        
        public static string PARAM_5CB62EB0_7E97_415C_9209_DD90B7A48885_2 {
            get {
                return ResourceManager.GetString("PARAM_5CB62EB0-7E97-415C-9209-DD90B7A48885_2", resourceCulture);
            }
        }
        
        public static string PARAM_5CB62EB0_7E97_415C_9209_DDB7B7A84885_1 {
            get {
                return ResourceManager.GetString("PARAM_5CB62EB0-7E97-415C-9209-DDB7B7A84885_1", resourceCulture);
            }
        }
        
        public static string PARAM_5CB62EB0_7E97_415C_9209_DDB7B7A84885_2 {
            get {
                return ResourceManager.GetString("PARAM_5CB62EB0-7E97-415C-9209-DDB7B7A84885_2", resourceCulture);
            }
        }
        
        public static string PARAM_5DE81229_EF66_497B_8CBA_12D5EDC07DF3_1 {
            get {
                return ResourceManager.GetString("PARAM_5DE81229-EF66-497B-8CBA-12D5EDC07DF3_1", resourceCulture);
            }
        }
        
        public static string PARAM_5DE81229_EF66_497B_8CBA_12D5EDC07DF3_2 {
            get {
                return ResourceManager.GetString("PARAM_5DE81229-EF66-497B-8CBA-12D5EDC07DF3_2", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_10_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_11_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_12_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_13_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_14_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_15_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_16_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_17_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_18_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_19_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_2 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_2", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_2_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_20_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_20_1", resourceCulture);
            }
        }
    }
}
