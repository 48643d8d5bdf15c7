namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Nachschlagen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde automatisch von der StronglyTypedResourceBuilder
    // -Klasse über ein Tool wie ResGen oder Visual Studio generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_30_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_30_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-120/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_31_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_31_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-180/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_32_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_32_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-240/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_33_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_33_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-360/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_34_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-480/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_35_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_35_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-600/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_36_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_36_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-720/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_37_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_37_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-840/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_38_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_38_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-960/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_39_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_39_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA&gt;__-60/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_4_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-1080/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_40_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_40_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;3-120-30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_41_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_41_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-1140/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_42_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_42_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-1200/60% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_43_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_43_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;__-2160/60% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_44_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_44_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator (necked-down) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_45_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_45_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator (upright) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_46_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_46_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator with data ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_47_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_47_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator with leverhandle ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_48_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_48_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator without data ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_49_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_49_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA&gt;__-120/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_5_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator without leverhandle ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_50_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_50_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Steuereinheit konnte nicht identifiziert werden ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_51_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_51_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;{0}&quot; Daten aus Datei &quot;{1}&quot; gelesen ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_52_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_52_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die &quot;{0}&quot; Daten in Datei gespeichert für Typ &quot;{1}&quot; ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_53_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_53_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric actuator with data ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_54_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_54_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric rotary actuator with data ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_55_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_55_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric rotary actuator with leverhandle ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_56_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_56_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric rotary actuator without data ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_57_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_57_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Electric rotary actuator without leverhandle ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_58_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_58_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference: KU ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_59_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_59_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA&gt;__-180/30% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_6_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_6_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference: OPTIMAX 7.2 plus ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_60_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_60_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Assist. device linear ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_61_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_61_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Assist. device rotary ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_62_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_62_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Control unit CP 520(9620) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_63_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_63_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_64_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_64_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference: OPTIMAX 7.2 plus ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_65_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_65_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Control unit CP 550 (9650) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_66_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_66_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_67_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_67_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control STM-AC/2 ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_68_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_68_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control STM-AC/3 ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_69_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_69_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA(B)&gt;03-240/60% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_7_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_7_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Controls geometry: NORM ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_70_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_70_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Controls geometry: inverse ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_71_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_71_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA&gt;_-240/60% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_8_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_8_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Valve axial like SA&gt;_-360/60% ähnelt.
        /// </summary>
        public static string PARAM_E6F97D3D_7EEB_42E2_BF9E_11EA8E740197_9_1 {
            get {
                return ResourceManager.GetString("PARAM_E6F97D3D-7EEB-42E2-BF9E-11EA8E740197_9_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E77549E4_9195_4E47_96DA_45F7DD16BC56_1 {
            get {
                return ResourceManager.GetString("PARAM_E77549E4-9195-4E47-96DA-45F7DD16BC56_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E77549E4_9195_4E47_96DA_45F7DD16BC56_2 {
            get {
                return ResourceManager.GetString("PARAM_E77549E4-9195-4E47-96DA-45F7DD16BC56_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control (normal) ähnelt.
        /// </summary>
        public static string PARAM_E7897BFD_0156_4A4A_8DBB_04E441CBE2CC_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E7897BFD-0156-4A4A-8DBB-04E441CBE2CC_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Limit torque switch(ES) ähnelt.
        /// </summary>
        public static string PARAM_E7897BFD_0156_4A4A_8DBB_04E441CBE2CC_1 {
            get {
                return ResourceManager.GetString("PARAM_E7897BFD-0156-4A4A-8DBB-04E441CBE2CC_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control (PWM) ähnelt.
        /// </summary>
        public static string PARAM_E7897BFD_0156_4A4A_8DBB_04E441CBE2CC_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E7897BFD-0156-4A4A-8DBB-04E441CBE2CC_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E7897BFD_0156_4A4A_8DBB_04E441CBE2CC_2 {
            get {
                return ResourceManager.GetString("PARAM_E7897BFD-0156-4A4A-8DBB-04E441CBE2CC_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C1_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C1_2 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C1_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C2_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C2_2 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C2_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control STM-A ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C3_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C3_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Limit torque switch(ES) ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C3_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control STM-A adv. ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C3_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C3_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C3_2 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C3_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Sequence control STM-AC apz ähnelt.
        /// </summary>
        public static string PARAM_E851781F_B5F0_4AC6_BBAB_EA67F39E14C3_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E851781F-B5F0-4AC6-BBAB-EA67F39E14C3_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GA Außenmantel ASX400+ ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GA Außenmantel AMF400+ ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_2 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_3_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts SESP ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_4_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E891A0E1_3ACC_4A68_8BED_BAF25873C6C5_5_1 {
            get {
                return ResourceManager.GetString("PARAM_E891A0E1-3ACC-4A68-8BED-BAF25873C6C5_5_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Blockschieber ähnelt.
        /// </summary>
        public static string PARAM_E8AA100A_74AE_4746_A0A4_B21D86F82B62_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E8AA100A-74AE-4746-A0A4-B21D86F82B62_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GA Außenmantel ASR400+ ähnelt.
        /// </summary>
        public static string PARAM_E8AA100A_74AE_4746_A0A4_B21D86F82B62_1 {
            get {
                return ResourceManager.GetString("PARAM_E8AA100A-74AE-4746-A0A4-B21D86F82B62_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die GA Außenmantel AMR400+ ähnelt.
        /// </summary>
        public static string PARAM_E8AA100A_74AE_4746_A0A4_B21D86F82B62_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E8AA100A-74AE-4746-A0A4-B21D86F82B62_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E8AA100A_74AE_4746_A0A4_B21D86F82B62_2 {
            get {
                return ResourceManager.GetString("PARAM_E8AA100A-74AE-4746-A0A4-B21D86F82B62_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E8AA100A_74AE_4746_A0A4_B21D86F82B62_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E8AA100A-74AE-4746-A0A4-B21D86F82B62_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reference ähnelt.
        /// </summary>
        public static string PARAM_E9558206_9DF3_42F1_A3D6_3A55E153940F_1 {
            get {
                return ResourceManager.GetString("PARAM_E9558206-9DF3-42F1-A3D6-3A55E153940F_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Actuator microswitch contacts BTA(B) ähnelt.
        /// </summary>
        public static string PARAM_E9558206_9DF3_42F1_A3D6_3A55E153940F_2 {
            get {
                return ResourceManager.GetString("PARAM_E9558206-9DF3-42F1-A3D6-3A55E153940F_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ALRINIA MATIC standard ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_0_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_0_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Motor controls ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Control switch ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_1_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_1_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Dynamic model ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_10_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_10_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Off behaviour ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_11_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_11_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Potentiometer adjustment ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_12_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_12_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Physical model ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_13_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_13_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay OUT 1 ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_14_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_14_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Released ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_15_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_15_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Assignment input signals DCS ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_16_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_16_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Assignment status signals DCS ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_17_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_17_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_18_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_18_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reached ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_19_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_19_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close direction positive ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_2 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Relay OUT 2 ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_2_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_2_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Signals: left ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_20_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_20_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Below range ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_21_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_21_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Above range ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_22_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_22_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position start ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_23_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_23_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Position end ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_24_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_24_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Function relay FR ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_25_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_25_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Function relay episodic (only for feedback via analog module) ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_26_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_26_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Function relay frequency ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_27_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_27_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Function relay pulse (only for feedback via analog module) ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_28_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_28_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Fault ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_29_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_29_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Close direction negative ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_3_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_3_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Message ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_30_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_30_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Info ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_31_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_31_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die DA lamp ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_32_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_32_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Power failed ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_33_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_33_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ALRINIA MATIC not optimal ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_34_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_34_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Mains failed ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_35_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_35_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Phase failed ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_36_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_36_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Temperature failed ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_37_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_37_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Power failure phase 1 ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_38_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_38_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Power failure phase 2 ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_39_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_39_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Reset blockage ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_4_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_4_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die Power failure phase 3 ähnelt.
        /// </summary>
        public static string PARAM_E9A5573A_C2BE_498B_BC78_FC3D850512AB_40_1 {
            get {
                return ResourceManager.GetString("PARAM_E9A5573A-C2BE-498B-BC78-FC3D850512AB_40_1", resourceCulture);
            }
        }
    }
}
