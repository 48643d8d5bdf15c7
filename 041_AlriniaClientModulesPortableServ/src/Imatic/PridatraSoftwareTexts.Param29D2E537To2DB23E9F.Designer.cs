namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class PridatraSoftwareTexts {

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_23_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_23_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_24_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_24_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_25_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_25_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_26_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_26_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_27_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_27_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_28_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_28_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_29_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_29_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_3_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_3_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_30_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_30_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_31_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_31_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_32_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_32_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_33_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_33_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_34_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_34_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_4_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_4_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_5_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_5_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_6_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_6_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_7_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_7_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_8_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_8_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_29D2E537_A612_4DC1_8233_3CD04BA8C760_9_1 {
            get {
                return ResourceManager.GetString("PARAM_29D2E537-A612-4DC1-8233-3CD04BA8C760_9_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A1F514E_7EEF_4062_BF7A_5EEAE0DFF355_1 {
            get {
                return ResourceManager.GetString("PARAM_2A1F514E-7EEF-4062-BF7A-5EEAE0DFF355_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A1F514E_7EEF_4062_BF7A_5EEAE0DFF355_2 {
            get {
                return ResourceManager.GetString("PARAM_2A1F514E-7EEF-4062-BF7A-5EEAE0DFF355_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A8241E5_9746_429C_BC84_5F8A9CEF6171_1 {
            get {
                return ResourceManager.GetString("PARAM_2A8241E5-9746-429C-BC84-5F8A9CEF6171_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A8241E5_9746_429C_BC84_5F8A9CEF6171_2 {
            get {
                return ResourceManager.GetString("PARAM_2A8241E5-9746-429C-BC84-5F8A9CEF6171_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A9D2744_48E2_459F_815E_8BB704E0E045_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2A9D2744-48E2-459F-815E-8BB704E0E045_0_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A9D2744_48E2_459F_815E_8BB704E0E045_1 {
            get {
                return ResourceManager.GetString("PARAM_2A9D2744-48E2-459F-815E-8BB704E0E045_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A9D2744_48E2_459F_815E_8BB704E0E045_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2A9D2744-48E2-459F-815E-8BB704E0E045_1_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A9D2744_48E2_459F_815E_8BB704E0E045_2 {
            get {
                return ResourceManager.GetString("PARAM_2A9D2744-48E2-459F-815E-8BB704E0E045_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2A9D2744_48E2_459F_815E_8BB704E0E045_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2A9D2744-48E2-459F-815E-8BB704E0E045_2_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_0_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_1_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_10_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_10_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_11_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_11_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_12_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_12_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_13_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_13_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_14_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_14_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_15_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_15_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_16_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_16_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_17_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_17_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_18_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_18_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_19_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_19_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_2 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_2_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_20_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_20_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_21_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_21_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_22_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_22_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_23_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_23_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_24_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_24_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_25_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_25_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_26_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_26_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_27_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_27_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_28_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_28_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_29_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_29_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_3_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_30_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_30_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_31_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_31_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_32_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_32_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_33_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_33_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_34_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_34_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_35_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_35_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_36_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_36_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_37_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_37_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_38_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_38_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_39_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_39_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_4_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_4_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_40_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_40_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_41_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_41_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_42_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_42_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_43_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_43_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_44_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_44_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_45_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_45_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_46_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_46_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_47_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_47_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_48_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_48_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_49_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_49_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_5_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_5_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_6_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_6_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_7_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_7_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_8_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_8_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2AB79F10_E3BA_4743_A615_E1C64EF73250_9_1 {
            get {
                return ResourceManager.GetString("PARAM_2AB79F10-E3BA-4743-A615-E1C64EF73250_9_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2B1C6F70_5A3D_4C68_9B16_80B53646865E_1 {
            get {
                return ResourceManager.GetString("PARAM_2B1C6F70-5A3D-4C68-9B16-80B53646865E_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2B1C6F70_5A3D_4C68_9B16_80B53646865E_2 {
            get {
                return ResourceManager.GetString("PARAM_2B1C6F70-5A3D-4C68-9B16-80B53646865E_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2BDB20ED_646C_42AE_A12D_8620DFAA88B0_1 {
            get {
                return ResourceManager.GetString("PARAM_2BDB20ED-646C-42AE-A12D-8620DFAA88B0_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2BDB20ED_646C_42AE_A12D_8620DFAA88B0_2 {
            get {
                return ResourceManager.GetString("PARAM_2BDB20ED-646C-42AE-A12D-8620DFAA88B0_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2BFD65D3_AD7B_4328_B43A_7D13E7ECB7F1_1 {
            get {
                return ResourceManager.GetString("PARAM_2BFD65D3-AD7B-4328-B43A-7D13E7ECB7F1_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2BFD65D3_AD7B_4328_B43A_7D13E7ECB7F1_2 {
            get {
                return ResourceManager.GetString("PARAM_2BFD65D3-AD7B-4328-B43A-7D13E7ECB7F1_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2C6C1EE8_E452_4741_88A5_F367E650DE2B_1 {
            get {
                return ResourceManager.GetString("PARAM_2C6C1EE8-E452-4741-88A5-F367E650DE2B_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2C6C1EE8_E452_4741_88A5_F367E650DE2B_2 {
            get {
                return ResourceManager.GetString("PARAM_2C6C1EE8-E452-4741-88A5-F367E650DE2B_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2C7E766F_E41B_4FD2_B667_6452DC073579_1 {
            get {
                return ResourceManager.GetString("PARAM_2C7E766F-E41B-4FD2-B667-6452DC073579_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2C7E766F_E41B_4FD2_B667_6452DC073579_2 {
            get {
                return ResourceManager.GetString("PARAM_2C7E766F-E41B-4FD2-B667-6452DC073579_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_0_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_1_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_10_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_10_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_11_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_11_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_12_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_12_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_13_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_13_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_14_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_14_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_15_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_15_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_16_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_16_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_17_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_17_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_18_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_18_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_19_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_19_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_2 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_2", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_2_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_2_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_20_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_20_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_21_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_21_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_22_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_22_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_23_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_23_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_24_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_24_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_25_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_25_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_3_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_3_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_4_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_4_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_5_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_5_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_6_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_6_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_7_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_7_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_8_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_8_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2D048498_7310_445C_99C7_22B6E156B19B_9_1 {
            get {
                return ResourceManager.GetString("PARAM_2D048498-7310-445C-99C7-22B6E156B19B_9_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2DB23E9F_8FD6_4355_9652_5B96EB1B6F48_0_1 {
            get {
                return ResourceManager.GetString("PARAM_2DB23E9F-8FD6-4355-9652-5B96EB1B6F48_0_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2DB23E9F_8FD6_4355_9652_5B96EB1B6F48_1 {
            get {
                return ResourceManager.GetString("PARAM_2DB23E9F-8FD6-4355-9652-5B96EB1B6F48_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2DB23E9F_8FD6_4355_9652_5B96EB1B6F48_1_1 {
            get {
                return ResourceManager.GetString("PARAM_2DB23E9F-8FD6-4355-9652-5B96EB1B6F48_1_1", resourceCulture);
            }
        }

        /// <summary>
        ///   Looks up a localized string.
        /// </summary>
        public static string PARAM_2DB23E9F_8FD6_4355_9652_5B96EB1B6F48_2 {
            get {
                return ResourceManager.GetString("PARAM_2DB23E9F-8FD6-4355-9652-5B96EB1B6F48_2", resourceCulture);
            }
        }
    }
}
