namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    using System;
    
    
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class PridatraSoftwareTexts {

        /// <summary>
        ///   overwrites inch with 1/10 inch
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_58_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_58_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in / s = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_59_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_59_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites inch/s with 1/10 inch/s
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_59_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_59_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ft·lb ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_6_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites ft·lb with inch:lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_6_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_6_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_60_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_60_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites inch·lb with 1/10 inch lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_60_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_60_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb of / DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_61_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_61_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites ft·lb of/DEG with ft·lb/RAD
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_61_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_61_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb of / DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_62_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_62_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb of/DEG with 1/10 inch·lb/RAD
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_62_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_62_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb of / DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_63_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_63_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb of/DEG with 1/10 inch·lb/RAD
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_63_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_63_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [rev/min = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_64_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_64_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites rey/min with RAD/s
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_64_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_64_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ft ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_65_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_65_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites ft·lb of/RAD with in·lb of/rev
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_65_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_65_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb / DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_66_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_66_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb of/RAD with in·lb for DEG
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_66_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_66_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb of / DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_67_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_67_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb of/RAD with 1/10 in·lb for DEG
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_67_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_67_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_68_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_68_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [btu/min = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_68_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_68_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites btu/min with btu/s
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_69_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_69_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb/s = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_69_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_69_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [RAD = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_7_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites RAD with revs
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_7_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_7_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb·/DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_70_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_70_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites ft·lb·/DEG with ft·lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_70_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_70_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb·/DEG = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_71_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_71_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb·/DEG with 1/10 inch·lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_71_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_71_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb·/rev = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_8_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites ft·lb·/rev with ft·lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_8_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_8_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb·/rev = ] ähnelt.
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_9_1 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites in·lb·/rev with 1/10 inch·lb
        /// </summary>
        public static string PARAM_AFC49E33_D252_4A62_A9E0_C18355B79D94_9_2 {
            get {
                return ResourceManager.GetString("PARAM_AFC49E33-D252-4A62-A9E0-C18355B79D94_9_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_0_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [inch/s = ] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1/10 inch/s ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_1_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as INT ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_10_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [rpm] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_11_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_12_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_13_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_14_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die m ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_15_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ft ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_16_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [RAD=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_17_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_18_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_19_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites [inch] with [1/10 in]
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_2 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_2_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_20_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_20_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_21_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_21_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb/RAD=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_22_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_22_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [inch/s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_23_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [1/10 inch=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_24_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_24_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die V ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_25_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_25_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ms ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_26_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_26_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [A] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_27_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die °C ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_28_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_28_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die °C ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_29_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites [° C]
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_3_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lx2 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_30_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_30_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Lx3 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_31_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_31_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_32_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_32_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rev ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_33_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_33_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die RI-XX ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_34_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb/s] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_35_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_35_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [bar] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_36_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_36_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 0 ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_37_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_37_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [psi] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_38_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_38_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [inch] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_39_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_39_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites 1/10 inch with inch
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_4_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [mm] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_40_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_40_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die rad ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_41_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_41_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [inch·lb/RAD=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_42_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_42_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_43_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_43_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [mm] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_44_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_44_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in/s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_45_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_45_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [mm/s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_46_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_47_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_47_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [mm] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_48_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_48_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [Nm] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_49_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_49_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [DEG=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_5_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [RAD/s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_6_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [DEG/s=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_7_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [rpm=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_8_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [rev/min=] ähnelt.
        /// </summary>
        public static string PARAM_B033C46C_D45A_4710_B4D1_3E195ED9D1AE_9_1 {
            get {
                return ResourceManager.GetString("PARAM_B033C46C-D45A-4710-B4D1-3E195ED9D1AE_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B08C36C5_96E8_4245_A30B_067046A6EE3C_1 {
            get {
                return ResourceManager.GetString("PARAM_B08C36C5-96E8-4245-A30B-067046A6EE3C_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites [rpm] mit [1/10 rpm]
        /// </summary>
        public static string PARAM_B08C36C5_96E8_4245_A30B_067046A6EE3C_2 {
            get {
                return ResourceManager.GetString("PARAM_B08C36C5-96E8-4245-A30B-067046A6EE3C_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as BYTE ähnelt.
        /// </summary>
        public static string PARAM_B08C76C5_96E8_4245_B30A_067046A6CC3C_1 {
            get {
                return ResourceManager.GetString("PARAM_B08C76C5-96E8-4245-B30A-067046A6CC3C_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites running counter (Int16) to (UInt32)
        /// </summary>
        public static string PARAM_B08C76C5_96E8_4245_B30A_067046A6CC3C_2 {
            get {
                return ResourceManager.GetString("PARAM_B08C76C5-96E8-4245-B30A-067046A6CC3C_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B1D2F694_7E9E_4023_BDDB_332340D62D69_0_1 {
            get {
                return ResourceManager.GetString("PARAM_B1D2F694-7E9E-4023-BDDB-332340D62D69_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B1D2F694_7E9E_4023_BDDB_332340D62D69_1 {
            get {
                return ResourceManager.GetString("PARAM_B1D2F694-7E9E-4023-BDDB-332340D62D69_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1/10 inch ähnelt.
        /// </summary>
        public static string PARAM_B1D2F694_7E9E_4023_BDDB_332340D62D69_1_1 {
            get {
                return ResourceManager.GetString("PARAM_B1D2F694-7E9E-4023-BDDB-332340D62D69_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites inch with 1/10 inch
        /// </summary>
        public static string PARAM_B1D2F694_7E9E_4023_BDDB_332340D62D69_2 {
            get {
                return ResourceManager.GetString("PARAM_B1D2F694-7E9E-4023-BDDB-332340D62D69_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B204BC61_4F3C_4219_ADC3_3412C858E9D4_1 {
            get {
                return ResourceManager.GetString("PARAM_B204BC61-4F3C-4219-ADC3-3412C858E9D4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites [s] mit [1/100 s]
        /// </summary>
        public static string PARAM_B204BC61_4F3C_4219_ADC3_3412C858E9D4_2 {
            get {
                return ResourceManager.GetString("PARAM_B204BC61-4F3C-4219-ADC3-3412C858E9D4_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb of/DEG] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb of/DEG] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_10_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_11_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [rev/min] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_12_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 1 ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_13_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_14_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_15_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_16_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die 168 ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_2 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb/RAD] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_2_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb/RAD] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_3_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_4_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_5_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [in·lb] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_6_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ft·lb] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_7_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [V] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_8_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die [ms] ähnelt.
        /// </summary>
        public static string PARAM_B2A38B00_5831_45DF_AF1D_91A2211FF3C5_9_1 {
            get {
                return ResourceManager.GetString("PARAM_B2A38B00-5831-45DF-AF1D-91A2211FF3C5_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die as UINT ähnelt.
        /// </summary>
        public static string PARAM_B2CD6B1F_5B44_4564_976C_96316667AD1A_1 {
            get {
                return ResourceManager.GetString("PARAM_B2CD6B1F-5B44-4564-976C-96316667AD1A_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   overwrites [RAD / s] with [rpm]
        /// </summary>
        public static string PARAM_B2CD6B1F_5B44_4564_976C_96316667AD1A_2 {
            get {
                return ResourceManager.GetString("PARAM_B2CD6B1F-5B44-4564-976C-96316667AD1A_2", resourceCulture);
            }
        }
    }
}
