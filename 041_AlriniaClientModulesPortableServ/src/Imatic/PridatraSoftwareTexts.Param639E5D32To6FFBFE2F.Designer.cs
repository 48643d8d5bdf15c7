#pragma warning disable 1591

namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    /// <summary>
    ///   Eine stark typisierte Ressourcenklasse zum Suchen von lokalisierten Zeichenfolgen usw.
    /// </summary>
    // Diese Klasse wurde von der StronglyTypedResourceBuilder automatisch generiert
    // -Klasse über ein Tool wie ResGen oder Visual Studio automatisch generiert.
    // Um einen Member hinzuzufügen oder zu entfernen, bearbeiten Sie die .ResX-Datei und führen Sie dann ResGen
    // mit der /str-Option erneut aus, oder Sie erstellen Ihr VS-Projekt neu.
    public partial class PridatraSoftwareTexts {
        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_22_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_22_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_23_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_23_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_24_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_24_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_25_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_25_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_3_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_3_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_4_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_4_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_5_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_5_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_6_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_6_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_7_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_7_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_8_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_8_1", resourceCulture);

        public static string PARAM_639E5D32_895C_46F1_83A3_B78147838AB2_9_1 => ResourceManager.GetString("PARAM_639E5D32-895C-46F1-83A3-B78147838AB2_9_1", resourceCulture);

        public static string PARAM_640E31B7_8967_402C_94DA_D667D86D0232_0_1 => ResourceManager.GetString("PARAM_640E31B7-8967-402C-94DA-D667D86D0232_0_1", resourceCulture);

        public static string PARAM_640E31B7_8967_402C_94DA_D667D86D0232_1 => ResourceManager.GetString("PARAM_640E31B7-8967-402C-94DA-D667D86D0232_1", resourceCulture);

        public static string PARAM_640E31B7_8967_402C_94DA_D667D86D0232_1_1 => ResourceManager.GetString("PARAM_640E31B7-8967-402C-94DA-D667D86D0232_1_1", resourceCulture);

        public static string PARAM_640E31B7_8967_402C_94DA_D667D86D0232_2 => ResourceManager.GetString("PARAM_640E31B7-8967-402C-94DA-D667D86D0232_2", resourceCulture);

        public static string PARAM_64736FF3_9286_43E0_9122_79BF4A9C996C_1 => ResourceManager.GetString("PARAM_64736FF3-9286-43E0-9122-79BF4A9C996C_1", resourceCulture);

        public static string PARAM_64736FF3_9286_43E0_9122_79BF4A9C996C_2 => ResourceManager.GetString("PARAM_64736FF3-9286-43E0-9122-79BF4A9C996C_2", resourceCulture);

        public static string PARAM_64819BEE_CDD1_40AE_A1D1_ADD16339D3EB_1 => ResourceManager.GetString("PARAM_64819BEE-CDD1-40AE-A1D1-ADD16339D3EB_1", resourceCulture);

        public static string PARAM_64819BEE_CDD1_40AE_A1D1_ADD16339D3EB_2 => ResourceManager.GetString("PARAM_64819BEE-CDD1-40AE-A1D1-ADD16339D3EB_2", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_0_1 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_0_1", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_1 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_1", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_1_1 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_1_1", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_2 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_2", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_2_1 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_2_1", resourceCulture);

        public static string PARAM_65B2755A_305A_4463_9894_FD49E1EDA1C0_3_1 => ResourceManager.GetString("PARAM_65B2755A-305A-4463-9894-FD49E1EDA1C0_3_1", resourceCulture);

        public static string PARAM_67011B3D_9D9B_4FED_875F_6DFD18190C8A_1 => ResourceManager.GetString("PARAM_67011B3D-9D9B-4FED-875F-6DFD18190C8A_1", resourceCulture);

        public static string PARAM_67011B3D_9D9B_4FED_875F_6DFD18190C8A_2 => ResourceManager.GetString("PARAM_67011B3D-9D9B-4FED-875F-6DFD18190C8A_2", resourceCulture);

        public static string PARAM_673600FC_E90F_49C1_A314_2FB761B2440E_1 => ResourceManager.GetString("PARAM_673600FC-E90F-49C1-A314-2FB761B2440E_1", resourceCulture);

        public static string PARAM_673600FC_E90F_49C1_A314_2FB761B2440E_2 => ResourceManager.GetString("PARAM_673600FC-E90F-49C1-A314-2FB761B2440E_2", resourceCulture);

        public static string PARAM_674723E8_708D_4240_999E_3E859EC6C8E3_0_1 => ResourceManager.GetString("PARAM_674723E8-708D-4240-999E-3E859EC6C8E3_0_1", resourceCulture);

        public static string PARAM_674723E8_708D_4240_999E_3E859EC6C8E3_1 => ResourceManager.GetString("PARAM_674723E8-708D-4240-999E-3E859EC6C8E3_1", resourceCulture);

        public static string PARAM_674723E8_708D_4240_999E_3E859EC6C8E3_1_1 => ResourceManager.GetString("PARAM_674723E8-708D-4240-999E-3E859EC6C8E3_1_1", resourceCulture);

        public static string PARAM_674723E8_708D_4240_999E_3E859EC6C8E3_2 => ResourceManager.GetString("PARAM_674723E8-708D-4240-999E-3E859EC6C8E3_2", resourceCulture);

        public static string PARAM_68519AA9_2306_4842_9C23_54F979774380_1 => ResourceManager.GetString("PARAM_68519AA9-2306-4842-9C23-54F979774380_1", resourceCulture);

        public static string PARAM_68519AA9_2306_4842_9C23_54F979774380_2 => ResourceManager.GetString("PARAM_68519AA9-2306-4842-9C23-54F979774380_2", resourceCulture);

        public static string PARAM_690922CD_D722_4EDB_8BB0_8CDE1942646B_0_1 => ResourceManager.GetString("PARAM_690922CD-D722-4EDB-8BB0-8CDE1942646B_0_1", resourceCulture);

        public static string PARAM_690922CD_D722_4EDB_8BB0_8CDE1942646B_1 => ResourceManager.GetString("PARAM_690922CD-D722-4EDB-8BB0-8CDE1942646B_1", resourceCulture);

        public static string PARAM_690922CD_D722_4EDB_8BB0_8CDE1942646B_1_1 => ResourceManager.GetString("PARAM_690922CD-D722-4EDB-8BB0-8CDE1942646B_1_1", resourceCulture);

        public static string PARAM_690922CD_D722_4EDB_8BB0_8CDE1942646B_2 => ResourceManager.GetString("PARAM_690922CD-D722-4EDB-8BB0-8CDE1942646B_2", resourceCulture);

        public static string PARAM_69156F26_56A3_405E_85EA_54184870D659_0_1 => ResourceManager.GetString("PARAM_69156F26-56A3-405E-85EA-54184870D659_0_1", resourceCulture);

        public static string PARAM_69156F26_56A3_405E_85EA_54184870D659_1 => ResourceManager.GetString("PARAM_69156F26-56A3-405E-85EA-54184870D659_1", resourceCulture);

        public static string PARAM_69156F26_56A3_405E_85EA_54184870D659_1_1 => ResourceManager.GetString("PARAM_69156F26-56A3-405E-85EA-54184870D659_1_1", resourceCulture);

        public static string PARAM_69156F26_56A3_405E_85EA_54184870D659_2 => ResourceManager.GetString("PARAM_69156F26-56A3-405E-85EA-54184870D659_2", resourceCulture);

        public static string PARAM_69156F26_56A3_405E_85EA_54184870D659_2_1 => ResourceManager.GetString("PARAM_69156F26-56A3-405E-85EA-54184870D659_2_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_0_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_0_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_1_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_1_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_10_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_10_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_11_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_11_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_12_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_12_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_13_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_13_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_14_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_14_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_15_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_15_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_16_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_16_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_17_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_17_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_18_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_18_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_19_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_19_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_2 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_2", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_2_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_2_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_20_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_20_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_21_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_21_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_22_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_22_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_23_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_23_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_24_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_24_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_25_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_25_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_26_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_26_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_27_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_27_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_28_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_28_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_29_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_29_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_3_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_3_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_30_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_30_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_31_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_31_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_32_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_32_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_33_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_33_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_34_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_34_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_35_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_35_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_36_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_36_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_37_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_37_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_38_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_38_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_39_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_39_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_4_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_4_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_40_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_40_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_41_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_41_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_42_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_42_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_43_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_43_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_44_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_44_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_45_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_45_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_46_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_46_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_47_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_47_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_48_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_48_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_49_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_49_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_5_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_5_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_6_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_6_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_7_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_7_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_8_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_8_1", resourceCulture);

        public static string PARAM_6C0763ED_DBF8_4190_9FD6_149DDE8EB236_9_1 => ResourceManager.GetString("PARAM_6C0763ED-DBF8-4190-9FD6-149DDE8EB236_9_1", resourceCulture);

        public static string PARAM_6CCD078A_5AC0_493C_8DBC_7B4AFEEDD90A_1 => ResourceManager.GetString("PARAM_6CCD078A-5AC0-493C-8DBC-7B4AFEEDD90A_1", resourceCulture);

        public static string PARAM_6CCD078A_5AC0_493C_8DBC_7B4AFEEDD90A_2 => ResourceManager.GetString("PARAM_6CCD078A-5AC0-493C-8DBC-7B4AFEEDD90A_2", resourceCulture);

        public static string PARAM_6E7C2997_52E4_4408_915A_AEEBDE9A5CC1_0_1 => ResourceManager.GetString("PARAM_6E7C2997-52E4-4408-915A-AEEBDE9A5CC1_0_1", resourceCulture);

        public static string PARAM_6E7C2997_52E4_4408_915A_AEEBDE9A5CC1_1 => ResourceManager.GetString("PARAM_6E7C2997-52E4-4408-915A-AEEBDE9A5CC1_1", resourceCulture);

        public static string PARAM_6E7C2997_52E4_4408_915A_AEEBDE9A5CC1_1_1 => ResourceManager.GetString("PARAM_6E7C2997-52E4-4408-915A-AEEBDE9A5CC1_1_1", resourceCulture);

        public static string PARAM_6E7C2997_52E4_4408_915A_AEEBDE9A5CC1_2 => ResourceManager.GetString("PARAM_6E7C2997-52E4-4408-915A-AEEBDE9A5CC1_2", resourceCulture);

        public static string PARAM_6E7C2997_52E4_4408_915A_AEEBDE9A5CC1_2_1 => ResourceManager.GetString("PARAM_6E7C2997-52E4-4408-915A-AEEBDE9A5CC1_2_1", resourceCulture);

        public static string PARAM_6ECD48BA_B01A_11D6_90CB_0060084F2059_0_1 => ResourceManager.GetString("PARAM_6ECD48BA-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);

        public static string PARAM_6ECD48BA_B01A_11D6_90CB_0060084F2059_1 => ResourceManager.GetString("PARAM_6ECD48BA-B01A-11D6-90CB-0060084F2059_1", resourceCulture);

        public static string PARAM_6ECD48BA_B01A_11D6_90CB_0060084F2059_1_1 => ResourceManager.GetString("PARAM_6ECD48BA-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);

        public static string PARAM_6ECD48BA_B01A_11D6_90CB_0060084F2059_2 => ResourceManager.GetString("PARAM_6ECD48BA-B01A-11D6-90CB-0060084F2059_2", resourceCulture);

        public static string PARAM_6EFAC82B_A90E_4941_94D7_C9BD2B515DE0_0_1 => ResourceManager.GetString("PARAM_6EFAC82B-A90E-4941-94D7-C9BD2B515DE0_0_1", resourceCulture);

        public static string PARAM_6EFAC82B_A90E_4941_94D7_C9BD2B515DE0_1 => ResourceManager.GetString("PARAM_6EFAC82B-A90E-4941-94D7-C9BD2B515DE0_1", resourceCulture);

        public static string PARAM_6EFAC82B_A90E_4941_94D7_C9BD2B515DE0_1_1 => ResourceManager.GetString("PARAM_6EFAC82B-A90E-4941-94D7-C9BD2B515DE0_1_1", resourceCulture);

        public static string PARAM_6EFAC82B_A90E_4941_94D7_C9BD2B515DE0_2 => ResourceManager.GetString("PARAM_6EFAC82B-A90E-4941-94D7-C9BD2B515DE0_2", resourceCulture);

        public static string PARAM_6F037A63_FE15_4623_B988_B65A83438F8B_0_1 => ResourceManager.GetString("PARAM_6F037A63-FE15-4623-B988-B65A83438F8B_0_1", resourceCulture);

        public static string PARAM_6F037A63_FE15_4623_B988_B65A83438F8B_1 => ResourceManager.GetString("PARAM_6F037A63-FE15-4623-B988-B65A83438F8B_1", resourceCulture);

        public static string PARAM_6F037A63_FE15_4623_B988_B65A83438F8B_1_1 => ResourceManager.GetString("PARAM_6F037A63-FE15-4623-B988-B65A83438F8B_1_1", resourceCulture);

        public static string PARAM_6F037A63_FE15_4623_B988_B65A83438F8B_2 => ResourceManager.GetString("PARAM_6F037A63-FE15-4623-B988-B65A83438F8B_2", resourceCulture);

        public static string PARAM_6F8BFA6B_45AB_4B6A_86AC_2D6F1DFD87B1_1 => ResourceManager.GetString("PARAM_6F8BFA6B-45AB-4B6A-86AC-2D6F1DFD87B1_1", resourceCulture);

        public static string PARAM_6F8BFA6B_45AB_4B6A_86AC_2D6F1DFD87B1_2 => ResourceManager.GetString("PARAM_6F8BFA6B-45AB-4B6A-86AC-2D6F1DFD87B1_2", resourceCulture);

        public static string PARAM_6F8D37E8_8E55_418E_95EF_DCCE4FFB3F1E_1 => ResourceManager.GetString("PARAM_6F8D37E8-8E55-418E-95EF-DCCE4FFB3F1E_1", resourceCulture);

        public static string PARAM_6F8D37E8_8E55_418E_95EF_DCCE4FFB3F1E_2 => ResourceManager.GetString("PARAM_6F8D37E8-8E55-418E-95EF-DCCE4FFB3F1E_2", resourceCulture);

        public static string PARAM_6FFBFE2F_1CC1_416A_AF2E_88134FA925D8_1 => ResourceManager.GetString("PARAM_6FFBFE2F-1CC1-416A-AF2E-88134FA925D8_1", resourceCulture);
    }
}
