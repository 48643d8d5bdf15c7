namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public partial class PridatraSoftwareTexts {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PridatraSoftwareTexts() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Imatic.Texts.PridatraSoftwareTexts" +
                            "", typeof(PridatraSoftwareTexts).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string FOLDER_0A1C92AC_462D_4369_AEEF_A8FE46C52A85_1 {
            get {
                return ResourceManager.GetString("FOLDER_0A1C92AC-462D-4369-AEEF-A8FE46C52A85_1", resourceCulture);
            }
        }
        
        public static string FOLDER_0D7B62E5_F490_441F_8624_96405EBAF3AD_1 {
            get {
                return ResourceManager.GetString("FOLDER_0D7B62E5-F490-441F-8624-96405EBAF3AD_1", resourceCulture);
            }
        }
        
        public static string FOLDER_0E858CD4_EA55_4552_BF9B_2190DA721D8E_1 {
            get {
                return ResourceManager.GetString("FOLDER_0E858CD4-EA55-4552-BF9B-2190DA721D8E_1", resourceCulture);
            }
        }
        
        public static string FOLDER_0F84B207_36C5_405E_83A0_282DB1B63039_1 {
            get {
                return ResourceManager.GetString("FOLDER_0F84B207-36C5-405E-83A0-282DB1B63039_1", resourceCulture);
            }
        }
        
        public static string FOLDER_1454BD92_027B_4277_90BB_A60E20A95C0C_1 {
            get {
                return ResourceManager.GetString("FOLDER_1454BD92-027B-4277-90BB-A60E20A95C0C_1", resourceCulture);
            }
        }
        
        public static string FOLDER_15A4A224_3916_49DE_ADDB_2298E70B02D5_1 {
            get {
                return ResourceManager.GetString("FOLDER_15A4A224-3916-49DE-ADDB-2298E70B02D5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_176130F2_5C35_4970_97BB_2FC8C27DA1CD_1 {
            get {
                return ResourceManager.GetString("FOLDER_176130F2-5C35-4970-97BB-2FC8C27DA1CD_1", resourceCulture);
            }
        }
        
        public static string FOLDER_19B4DB69_78BD_4BBD_87B6_BD9423E741AB_1 {
            get {
                return ResourceManager.GetString("FOLDER_19B4DB69-78BD-4BBD-87B6-BD9423E741AB_1", resourceCulture);
            }
        }
        
        public static string FOLDER_1BD4BC1E_4F26_4465_A1BB_EA284EC0E280_1 {
            get {
                return ResourceManager.GetString("FOLDER_1BD4BC1E-4F26-4465-A1BB-EA284EC0E280_1", resourceCulture);
            }
        }
        
        public static string FOLDER_2057ABBB_3DD1_4F7C_BF33_AED69502D4AE_1 {
            get {
                return ResourceManager.GetString("FOLDER_2057ABBB-3DD1-4F7C-BF33-AED69502D4AE_1", resourceCulture);
            }
        }
        
        public static string FOLDER_2379041E_8405_49B3_8888_405D36D051E1_1 {
            get {
                return ResourceManager.GetString("FOLDER_2379041E-8405-49B3-8888-405D36D051E1_1", resourceCulture);
            }
        }
        
        public static string FOLDER_2AD5F63E_4312_49FB_946D_BB77242A2D2E_1 {
            get {
                return ResourceManager.GetString("FOLDER_2AD5F63E-4312-49FB-946D-BB77242A2D2E_1", resourceCulture);
            }
        }
        
        public static string FOLDER_2EA7FCF3_F7AD_46FF_AC23_A0FC8A84B1D7_1 {
            get {
                return ResourceManager.GetString("FOLDER_2EA7FCF3-F7AD-46FF-AC23-A0FC8A84B1D7_1", resourceCulture);
            }
        }
        
        public static string FOLDER_2F867ABC_A8C0_43D0_9F20_83CEF6F1EA3D_1 {
            get {
                return ResourceManager.GetString("FOLDER_2F867ABC-A8C0-43D0-9F20-83CEF6F1EA3D_1", resourceCulture);
            }
        }
        
        public static string FOLDER_31D3B0C2_AF49_4F3E_988B_32D9D12F1E6C_1 {
            get {
                return ResourceManager.GetString("FOLDER_31D3B0C2-AF49-4F3E-988B-32D9D12F1E6C_1", resourceCulture);
            }
        }
        
        public static string FOLDER_337EDFDF_E3E5_4DDA_A463_04988BC9ADE6_1 {
            get {
                return ResourceManager.GetString("FOLDER_337EDFDF-E3E5-4DDA-A463-04988BC9ADE6_1", resourceCulture);
            }
        }
        
        public static string FOLDER_342B070B_5BBD_4F13_9C4B_37F9C298B91B_1 {
            get {
                return ResourceManager.GetString("FOLDER_342B070B-5BBD-4F13-9C4B-37F9C298B91B_1", resourceCulture);
            }
        }
        
        public static string FOLDER_3938454A_6A0C_4304_AB8E_1C5C14A12946_1 {
            get {
                return ResourceManager.GetString("FOLDER_3938454A-6A0C-4304-AB8E-1C5C14A12946_1", resourceCulture);
            }
        }
        
        public static string FOLDER_3D54104D_B2FC_493A_8B40_70AF943F6E4A_1 {
            get {
                return ResourceManager.GetString("FOLDER_3D54104D-B2FC-493A-8B40-70AF943F6E4A_1", resourceCulture);
            }
        }
        
        public static string FOLDER_3E87BE33_F8FA_476F_BF1F_9CB7CBE2E288_1 {
            get {
                return ResourceManager.GetString("FOLDER_3E87BE33-F8FA-476F-BF1F-9CB7CBE2E288_1", resourceCulture);
            }
        }
        
        public static string FOLDER_3F665BD9_51C6_41CC_8EAA_8F6BC74B0086_1 {
            get {
                return ResourceManager.GetString("FOLDER_3F665BD9-51C6-41CC-8EAA-8F6BC74B0086_1", resourceCulture);
            }
        }
        
        public static string FOLDER_42FC095F_254E_4ECA_A6C2_BE5D0DC3A3CF_1 {
            get {
                return ResourceManager.GetString("FOLDER_42FC095F-254E-4ECA-A6C2-BE5D0DC3A3CF_1", resourceCulture);
            }
        }
        
        public static string FOLDER_4469015B_6D07_421C_BF98_A48B9C952815_1 {
            get {
                return ResourceManager.GetString("FOLDER_4469015B-6D07-421C-BF98-A48B9C952815_1", resourceCulture);
            }
        }
        
        public static string FOLDER_4AF9226E_E766_4989_8330_955DED115BE0_1 {
            get {
                return ResourceManager.GetString("FOLDER_4AF9226E-E766-4989-8330-955DED115BE0_1", resourceCulture);
            }
        }
        
        public static string FOLDER_4DBADA47_64F1_4DCF_85E9_2425E52AEDF5_1 {
            get {
                return ResourceManager.GetString("FOLDER_4DBADA47-64F1-4DCF-85E9-2425E52AEDF5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_4DDE9F19_3AE2_4AD8_B108_1ADB1B5BB53F_1 {
            get {
                return ResourceManager.GetString("FOLDER_4DDE9F19-3AE2-4AD8-B108-1ADB1B5BB53F_1", resourceCulture);
            }
        }
        
        public static string FOLDER_57991646_7F3B_42F6_94BB_FCF1EF3D44E1_1 {
            get {
                return ResourceManager.GetString("FOLDER_57991646-7F3B-42F6-94BB-FCF1EF3D44E1_1", resourceCulture);
            }
        }
        
        public static string FOLDER_59EC5A88_EEEF_45F6_81BD_4C77972CE6F7_1 {
            get {
                return ResourceManager.GetString("FOLDER_59EC5A88-EEEF-45F6-81BD-4C77972CE6F7_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE575C_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE575C-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE575E_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE575E-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE575F_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE575F-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE5769_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE5769-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE576B_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE576B-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE576C_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE576C-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_5FDE5781_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_5FDE5781-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_6BFA2729_A4D8_4486_8C0B_15CC72080C3B_1 {
            get {
                return ResourceManager.GetString("FOLDER_6BFA2729-A4D8-4486-8C0B-15CC72080C3B_1", resourceCulture);
            }
        }
        
        public static string FOLDER_6DB39AB1_C4D7_4D18_8826_AE2664D1B664_1 {
            get {
                return ResourceManager.GetString("FOLDER_6DB39AB1-C4D7-4D18-8826-AE2664D1B664_1", resourceCulture);
            }
        }
        
        public static string FOLDER_6FB7F6AE_A1F0_4171_8DE2_5D0A5ACE291A_1 {
            get {
                return ResourceManager.GetString("FOLDER_6FB7F6AE-A1F0-4171-8DE2-5D0A5ACE291A_1", resourceCulture);
            }
        }
        
        public static string FOLDER_76963C6D_B9BC_4511_A891_2E7AE457BFE3_1 {
            get {
                return ResourceManager.GetString("FOLDER_76963C6D-B9BC-4511-A891-2E7AE457BFE3_1", resourceCulture);
            }
        }
        
        public static string FOLDER_76963C6D_B9BC_4511_A891_2EA7E457FBE3_1 {
            get {
                return ResourceManager.GetString("FOLDER_76963C6D-B9BC-4511-A891-2EA7E457FBE3_1", resourceCulture);
            }
        }
        
        public static string FOLDER_76CA674B_27B0_42D3_B3E8_3D42C9395930_1 {
            get {
                return ResourceManager.GetString("FOLDER_76CA674B-27B0-42D3-B3E8-3D42C9395930_1", resourceCulture);
            }
        }
        
        public static string FOLDER_77A63E62_B0F7_4DA2_BF84_BAA772A47F64_1 {
            get {
                return ResourceManager.GetString("FOLDER_77A63E62-B0F7-4DA2-BF84-BAA772A47F64_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B22_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B22-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B27_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B27-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B28_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B28-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B2D_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B2D-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B3C_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B3C-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B3F_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B3F-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B40_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B40-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B41_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B41-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B43_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B43-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B47_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B47-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_79A57B4A_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("FOLDER_79A57B4A-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string FOLDER_7A239156_7187_49AF_A096_9F056013E8F2_1 {
            get {
                return ResourceManager.GetString("FOLDER_7A239156-7187-49AF-A096-9F056013E8F2_1", resourceCulture);
            }
        }
        
        public static string FOLDER_7B0E51D9_910B_487C_9204_4EC31FB6DEF2_1 {
            get {
                return ResourceManager.GetString("FOLDER_7B0E51D9-910B-487C-9204-4EC31FB6DEF2_1", resourceCulture);
            }
        }
        
        public static string FOLDER_7C37008A_B49C_4F55_9CFE_0C5957276BCE_1 {
            get {
                return ResourceManager.GetString("FOLDER_7C37008A-B49C-4F55-9CFE-0C5957276BCE_1", resourceCulture);
            }
        }
        
        public static string FOLDER_7D1868C0_5CE6_41E4_88C7_7C5CED77F130_1 {
            get {
                return ResourceManager.GetString("FOLDER_7D1868C0-5CE6-41E4-88C7-7C5CED77F130_1", resourceCulture);
            }
        }
        
        public static string FOLDER_7F983316_BE3E_4ACD_8AA9_5394E13C7F05_1 {
            get {
                return ResourceManager.GetString("FOLDER_7F983316-BE3E-4ACD-8AA9-5394E13C7F05_1", resourceCulture);
            }
        }
        
        public static string FOLDER_8127A80B_61E9_48CA_A5B0_EF56631CF393_1 {
            get {
                return ResourceManager.GetString("FOLDER_8127A80B-61E9-48CA-A5B0-EF56631CF393_1", resourceCulture);
            }
        }
        
        public static string FOLDER_84343B84_7B2D_42F3_903A_566805D48356_1 {
            get {
                return ResourceManager.GetString("FOLDER_84343B84-7B2D-42F3-903A-566805D48356_1", resourceCulture);
            }
        }
        
        public static string FOLDER_852D33B1_51A3_4C04_B2D0_C28782345B10_1 {
            get {
                return ResourceManager.GetString("FOLDER_852D33B1-51A3-4C04-B2D0-C28782345B10_1", resourceCulture);
            }
        }
        
        public static string FOLDER_85E57409_0EED_49E4_84BF_2FDFE3412DF9_1 {
            get {
                return ResourceManager.GetString("FOLDER_85E57409-0EED-49E4-84BF-2FDFE3412DF9_1", resourceCulture);
            }
        }
        
        public static string FOLDER_8736A1F7_4D18_4DCF_AF41_722281A9621D_1 {
            get {
                return ResourceManager.GetString("FOLDER_8736A1F7-4D18-4DCF-AF41-722281A9621D_1", resourceCulture);
            }
        }
        
        public static string FOLDER_88813BAC_8B45_492F_9321_3E8E437C9D04_1 {
            get {
                return ResourceManager.GetString("FOLDER_88813BAC-8B45-492F-9321-3E8E437C9D04_1", resourceCulture);
            }
        }
        
        public static string FOLDER_8A46D35A_1771_461C_BBD3_16789057F77B_1 {
            get {
                return ResourceManager.GetString("FOLDER_8A46D35A-1771-461C-BBD3-16789057F77B_1", resourceCulture);
            }
        }
        
        public static string FOLDER_8F087032_C8AB_47E3_9225_02A108189E4F_1 {
            get {
                return ResourceManager.GetString("FOLDER_8F087032-C8AB-47E3-9225-02A108189E4F_1", resourceCulture);
            }
        }
        
        public static string FOLDER_92EBE1F1_E263_4CA1_9A8D_56867FD081A8_1 {
            get {
                return ResourceManager.GetString("FOLDER_92EBE1F1-E263-4CA1-9A8D-56867FD081A8_1", resourceCulture);
            }
        }
        
        public static string FOLDER_96BAAEB2_B1C3_4915_8652_EAC5615804EC_1 {
            get {
                return ResourceManager.GetString("FOLDER_96BAAEB2-B1C3-4915-8652-EAC5615804EC_1", resourceCulture);
            }
        }
        
        public static string FOLDER_97D31629_19E1_4CC9_9E8A_4204C08CB5E2_1 {
            get {
                return ResourceManager.GetString("FOLDER_97D31629-19E1-4CC9-9E8A-4204C08CB5E2_1", resourceCulture);
            }
        }
        
        public static string FOLDER_9ADF00C5_1241_41C9_86DB_FF80282F1CEB_1 {
            get {
                return ResourceManager.GetString("FOLDER_9ADF00C5-1241-41C9-86DB-FF80282F1CEB_1", resourceCulture);
            }
        }
        
        public static string FOLDER_9F39F2C2_C417_45FA_9CBE_280F84D9FEA8_1 {
            get {
                return ResourceManager.GetString("FOLDER_9F39F2C2-C417-45FA-9CBE-280F84D9FEA8_1", resourceCulture);
            }
        }
        
        public static string FOLDER_A05B1051_CF4F_4A9A_94BD_C150D4A9B3BF_1 {
            get {
                return ResourceManager.GetString("FOLDER_A05B1051-CF4F-4A9A-94BD-C150D4A9B3BF_1", resourceCulture);
            }
        }
        
        public static string FOLDER_A0C838D3_9BAB_4936_91F0_638EF8324779_1 {
            get {
                return ResourceManager.GetString("FOLDER_A0C838D3-9BAB-4936-91F0-638EF8324779_1", resourceCulture);
            }
        }
        
        public static string FOLDER_A57B60CC_F7B2_47FF_9C2F_BBB33E028F8C_1 {
            get {
                return ResourceManager.GetString("FOLDER_A57B60CC-F7B2-47FF-9C2F-BBB33E028F8C_1", resourceCulture);
            }
        }
        
        public static string FOLDER_A5CBF71E_E65D_461A_A0AD_B6DF02510335_1 {
            get {
                return ResourceManager.GetString("FOLDER_A5CBF71E-E65D-461A-A0AD-B6DF02510335_1", resourceCulture);
            }
        }
        
        public static string FOLDER_AC037496_1CFD_4DBA_9034_73EF5E9E38A8_1 {
            get {
                return ResourceManager.GetString("FOLDER_AC037496-1CFD-4DBA-9034-73EF5E9E38A8_1", resourceCulture);
            }
        }
        
        public static string FOLDER_AC0D154B_AECC_4765_9716_B0ECA2BB5F9D_1 {
            get {
                return ResourceManager.GetString("FOLDER_AC0D154B-AECC-4765-9716-B0ECA2BB5F9D_1", resourceCulture);
            }
        }
        
        public static string FOLDER_AE63275A_CD0A_464F_BCA8_929186995DF9_1 {
            get {
                return ResourceManager.GetString("FOLDER_AE63275A-CD0A-464F-BCA8-929186995DF9_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B06A05E2_6FA6_4E60_948C_26119E99564B_1 {
            get {
                return ResourceManager.GetString("FOLDER_B06A05E2-6FA6-4E60-948C-26119E99564B_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B0D82C72_CE52_4DC8_99A9_EADC537955C7_1 {
            get {
                return ResourceManager.GetString("FOLDER_B0D82C72-CE52-4DC8-99A9-EADC537955C7_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B0E9BC09_F0D2_4097_8257_DFB8AC50DF90_1 {
            get {
                return ResourceManager.GetString("FOLDER_B0E9BC09-F0D2-4097-8257-DFB8AC50DF90_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B479868D_FA19_4E69_BB30_DEF3485D5F65_1 {
            get {
                return ResourceManager.GetString("FOLDER_B479868D-FA19-4E69-BB30-DEF3485D5F65_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B4C45DCE_4634_42A9_A3EA_D55E0F3B2AB9_1 {
            get {
                return ResourceManager.GetString("FOLDER_B4C45DCE-4634-42A9-A3EA-D55E0F3B2AB9_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B6DDCC39_3AD4_455E_9A04_9A2F11935458_1 {
            get {
                return ResourceManager.GetString("FOLDER_B6DDCC39-3AD4-455E-9A04-9A2F11935458_1", resourceCulture);
            }
        }
        
        public static string FOLDER_B852CC7C_A024_47B0_B277_AA7BF2BFF201_1 {
            get {
                return ResourceManager.GetString("FOLDER_B852CC7C-A024-47B0-B277-AA7BF2BFF201_1", resourceCulture);
            }
        }
        
        public static string FOLDER_BA077668_ACBC_45A2_BB3D_A6F770176F6F_1 {
            get {
                return ResourceManager.GetString("FOLDER_BA077668-ACBC-45A2-BB3D-A6F770176F6F_1", resourceCulture);
            }
        }
        
        public static string FOLDER_BB52FDC7_318F_41FB_8F15_C3148E81763B_1 {
            get {
                return ResourceManager.GetString("FOLDER_BB52FDC7-318F-41FB-8F15-C3148E81763B_1", resourceCulture);
            }
        }
        
        public static string FOLDER_BBEBC672_1CCE_4B69_A217_9F26E4244B4D_1 {
            get {
                return ResourceManager.GetString("FOLDER_BBEBC672-1CCE-4B69-A217-9F26E4244B4D_1", resourceCulture);
            }
        }
        
        public static string FOLDER_BE1059A2_3F9F_4990_9536_F58EC829C9B5_1 {
            get {
                return ResourceManager.GetString("FOLDER_BE1059A2-3F9F-4990-9536-F58EC829C9B5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_C2BD6BA0_A4AE_47E3_A687_5C9E11853F12_1 {
            get {
                return ResourceManager.GetString("FOLDER_C2BD6BA0-A4AE-47E3-A687-5C9E11853F12_1", resourceCulture);
            }
        }
        
        public static string FOLDER_C2F053B1_66E3_4D90_98DA_C6577B54B283_1 {
            get {
                return ResourceManager.GetString("FOLDER_C2F053B1-66E3-4D90-98DA-C6577B54B283_1", resourceCulture);
            }
        }
        
        public static string FOLDER_C7835834_2AC0_41D7_BE38_6AB8BD2C19AD_1 {
            get {
                return ResourceManager.GetString("FOLDER_C7835834-2AC0-41D7-BE38-6AB8BD2C19AD_1", resourceCulture);
            }
        }
        
        public static string FOLDER_C9701A3C_42D3_4A8D_9638_EE645FD597C4_1 {
            get {
                return ResourceManager.GetString("FOLDER_C9701A3C-42D3-4A8D-9638-EE645FD597C4_1", resourceCulture);
            }
        }
        
        public static string FOLDER_CB8C6898_3EDB_45A8_852A_DB9D1692CF14_1 {
            get {
                return ResourceManager.GetString("FOLDER_CB8C6898-3EDB-45A8-852A-DB9D1692CF14_1", resourceCulture);
            }
        }
        
        public static string FOLDER_CCC78F6B_624E_4CC6_AF69_37B2274869D5_1 {
            get {
                return ResourceManager.GetString("FOLDER_CCC78F6B-624E-4CC6-AF69-37B2274869D5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_CD0F7D35_FFFB_41D7_9678_C6AF3C41EFF4_1 {
            get {
                return ResourceManager.GetString("FOLDER_CD0F7D35-FFFB-41D7-9678-C6AF3C41EFF4_1", resourceCulture);
            }
        }
        
        public static string FOLDER_D091FD48_AA2D_491B_8BDA_50116C46E923_1 {
            get {
                return ResourceManager.GetString("FOLDER_D091FD48-AA2D-491B-8BDA-50116C46E923_1", resourceCulture);
            }
        }
        
        public static string FOLDER_D1FCC613_CFD1_4F7D_B9EB_E2A95A9899C5_1 {
            get {
                return ResourceManager.GetString("FOLDER_D1FCC613-CFD1-4F7D-B9EB-E2A95A9899C5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_D1FFAD14_8D6C_41AF_9C0B_B4A7858D4143_1 {
            get {
                return ResourceManager.GetString("FOLDER_D1FFAD14-8D6C-41AF-9C0B-B4A7858D4143_1", resourceCulture);
            }
        }
        
        public static string FOLDER_D56E16EE_7517_4D70_86CB_C4AE5230BF21_1 {
            get {
                return ResourceManager.GetString("FOLDER_D56E16EE-7517-4D70-86CB-C4AE5230BF21_1", resourceCulture);
            }
        }
        
        public static string FOLDER_D765E837_DDBD_42BE_A657_D7D4C310C0C2_1 {
            get {
                return ResourceManager.GetString("FOLDER_D765E837-DDBD-42BE-A657-D7D4C310C0C2_1", resourceCulture);
            }
        }
        
        public static string FOLDER_DBD1885B_0231_4502_8EB1_C2C7BC56C636_1 {
            get {
                return ResourceManager.GetString("FOLDER_DBD1885B-0231-4502-8EB1-C2C7BC56C636_1", resourceCulture);
            }
        }
        
        public static string FOLDER_DDB68DCD_3E58_4B22_884E_8399390A9998_1 {
            get {
                return ResourceManager.GetString("FOLDER_DDB68DCD-3E58-4B22-884E-8399390A9998_1", resourceCulture);
            }
        }
        
        public static string FOLDER_DFFA1D79_FD79_45CF_B1D6_3B1E7AFFBD97_1 {
            get {
                return ResourceManager.GetString("FOLDER_DFFA1D79-FD79-45CF-B1D6-3B1E7AFFBD97_1", resourceCulture);
            }
        }
        
        public static string FOLDER_E177B66D_0436_44B2_BE64_B5EE1DB68DDE_1 {
            get {
                return ResourceManager.GetString("FOLDER_E177B66D-0436-44B2-BE64-B5EE1DB68DDE_1", resourceCulture);
            }
        }
        
        public static string FOLDER_E18AEF9C_959E_4F46_91AF_D80230D8BC17_1 {
            get {
                return ResourceManager.GetString("FOLDER_E18AEF9C-959E-4F46-91AF-D80230D8BC17_1", resourceCulture);
            }
        }
        
        public static string FOLDER_E50B0942_19FC_46E0_8578_7E10700763C5_1 {
            get {
                return ResourceManager.GetString("FOLDER_E50B0942-19FC-46E0-8578-7E10700763C5_1", resourceCulture);
            }
        }
        
        public static string FOLDER_E57A6665_38C1_4DBA_AE77_99F948F96B8F_1 {
            get {
                return ResourceManager.GetString("FOLDER_E57A6665-38C1-4DBA-AE77-99F948F96B8F_1", resourceCulture);
            }
        }
        
        public static string FOLDER_E81ECF7E_42F6_44E4_AA6C_E25DCD037FCC_1 {
            get {
                return ResourceManager.GetString("FOLDER_E81ECF7E-42F6-44E4-AA6C-E25DCD037FCC_1", resourceCulture);
            }
        }
        
        public static string FOLDER_F7F43D9B_D523_42E3_A9B8_C3A5F2F40F7C_1 {
            get {
                return ResourceManager.GetString("FOLDER_F7F43D9B-D523-42E3-A9B8-C3A5F2F40F7C_1", resourceCulture);
            }
        }
        
        public static string FOLDER_FA72C44E_708C_4958_8895_678F95F78889_1 {
            get {
                return ResourceManager.GetString("FOLDER_FA72C44E-708C-4958-8895-678F95F78889_1", resourceCulture);
            }
        }
        
        public static string FOLDER_FBCE2FDA_F416_4E82_A4AD_002D424E215C_1 {
            get {
                return ResourceManager.GetString("FOLDER_FBCE2FDA-F416-4E82-A4AD-002D424E215C_1", resourceCulture);
            }
        }
        
        public static string PARAM_0063DDEC_D288_40C4_9365_0B8303A4C24A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_0063DDEC-D288-40C4-9365-0B8303A4C24A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_0063DDEC_D288_40C4_9365_0B8303A4C24A_1 {
            get {
                return ResourceManager.GetString("PARAM_0063DDEC-D288-40C4-9365-0B8303A4C24A_1", resourceCulture);
            }
        }
        
        public static string PARAM_0063DDEC_D288_40C4_9365_0B8303A4C24A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_0063DDEC-D288-40C4-9365-0B8303A4C24A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_0063DDEC_D288_40C4_9365_0B8303A4C24A_2 {
            get {
                return ResourceManager.GetString("PARAM_0063DDEC-D288-40C4-9365-0B8303A4C24A_2", resourceCulture);
            }
        }
        
        public static string PARAM_01028EA3_37D3_4E1D_A774_0E7A93AFBFE9_1 {
            get {
                return ResourceManager.GetString("PARAM_01028EA3-37D3-4E1D-A774-0E7A93AFBFE9_1", resourceCulture);
            }
        }
    }
}
