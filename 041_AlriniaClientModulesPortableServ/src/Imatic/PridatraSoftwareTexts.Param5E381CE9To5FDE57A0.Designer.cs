namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {

        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_21_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_22_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_23_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_24_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_25_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_3_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_4_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_5_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_6_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_7_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_8_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E381CE9_1E8C_42AB_80AC_95C572097D9D_9_1 {
            get {
                return ResourceManager.GetString("PARAM_5E381CE9-1E8C-42AB-80AC-95C572097D9D_9_1", resourceCulture);
            }
        }

        public static string PARAM_5E625D35_BC6A_4CEB_A676_35AC664E42EC_1 {
            get {
                return ResourceManager.GetString("PARAM_5E625D35-BC6A-4CEB-A676-35AC664E42EC_1", resourceCulture);
            }
        }
        
        public static string PARAM_5E625D35_BC6A_4CEB_A676_35AC664E42EC_2 {
            get {
                return ResourceManager.GetString("PARAM_5E625D35-BC6A-4CEB-A676-35AC664E42EC_2", resourceCulture);
            }
        }

        public static string PARAM_5EE360AC_A61D_47A3_AB37_E806C9BA7958_1 {
            get {
                return ResourceManager.GetString("PARAM_5EE360AC-A61D-47A3-AB37-E806C9BA7958_1", resourceCulture);
            }
        }
        
        public static string PARAM_5EE360AC_A61D_47A3_AB37_E806C9BA7958_2 {
            get {
                return ResourceManager.GetString("PARAM_5EE360AC-A61D-47A3-AB37-E806C9BA7958_2", resourceCulture);
            }
        }

        public static string PARAM_5F20D8FC_2E26_4BAD_B9AF_F6B621A8214A_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5F20D8FC-2E26-4BAD-B9AF-F6B621A8214A_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5F20D8FC_2E26_4BAD_B9AF_F6B621A8214A_1 {
            get {
                return ResourceManager.GetString("PARAM_5F20D8FC-2E26-4BAD-B9AF-F6B621A8214A_1", resourceCulture);
            }
        }
        
        public static string PARAM_5F20D8FC_2E26_4BAD_B9AF_F6B621A8214A_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5F20D8FC-2E26-4BAD-B9AF-F6B621A8214A_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5F20D8FC_2E26_4BAD_B9AF_F6B621A8214A_2 {
            get {
                return ResourceManager.GetString("PARAM_5F20D8FC-2E26-4BAD-B9AF-F6B621A8214A_2", resourceCulture);
            }
        }

        public static string PARAM_5F49006D_7266_426F_864F_A8FB1EB1250C_1 {
            get {
                return ResourceManager.GetString("PARAM_5F49006D-7266-426F-864F-A8FB1EB1250C_1", resourceCulture);
            }
        }
        
        public static string PARAM_5F49006D_7266_426F_864F_A8FB1EB1250C_2 {
            get {
                return ResourceManager.GetString("PARAM_5F49006D-7266-426F-864F-A8FB1EB1250C_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5761_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5761-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5761_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5761-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5761_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5761-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5761_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5761-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5762_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5762-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5762_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5762-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5762_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5762-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5762_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5762-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5763_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5763-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5763_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5763-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5763_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5763-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5763_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5763-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5764_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5764-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5764_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5764-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5764_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5764-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5764_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5764-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE576D_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE576D-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE576D_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE576D-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE576E_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE576E-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE576E_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE576E-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5770_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5770-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5770_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5770-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5771_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5771-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5771_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5771-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5772_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5772-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5772_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5772-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5773_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5773-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5773_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5773-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5774_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5774-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5774_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5774-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5775_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5775-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5775_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5775-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5776_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5776-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5776_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5776-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5777_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5777-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5777_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5777-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5778_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5778-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5778_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5778-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5779_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5779-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5779_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5779-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE577A_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577A-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE577A_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577A-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE577B_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577B-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE577B_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577B-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE577C_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577C-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE577C_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577C-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE577D_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577D-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE577D_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577D-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE577F_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577F-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE577F_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE577F-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5780_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5780-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5780_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5780-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5785_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5785-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5785_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5785-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5785_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5785-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5785_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5785-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5786_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5786-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5786_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5786-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5786_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5786-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5786_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5786-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5787_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5787-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5787_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5787-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5787_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5787-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5787_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5787-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5788_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5788-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5788_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5788-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5788_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5788-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5788_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5788-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5789_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5789-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5789_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5789-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5789_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5789-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5789_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5789-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5792_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5792-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5792_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5792-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5793_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5793-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5793_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5793-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5794_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5794-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5794_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5794-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5795_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5795-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5795_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5795-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5796_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5796-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5796_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5796-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5797_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5797-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5797_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5797-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5798_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5798-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5798_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5798-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE5799_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5799-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE5799_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE5799-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579A_B01A_11D6_90CB_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579A-B01A-11D6-90CB-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579A_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579A-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579A_B01A_11D6_90CB_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579A-B01A-11D6-90CB-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579A_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579A-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579B_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579B-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579B_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579B-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579C_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579C-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579C_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579C-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579D_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579D-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579D_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579D-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579E_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579E-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579E_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579E-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE579F_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579F-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_5FDE579F_B01A_11D6_90CB_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_5FDE579F-B01A-11D6-90CB-0060084F2059_2", resourceCulture);
            }
        }

        public static string PARAM_5FDE57A0_B01A_11D6_90CB_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_5FDE57A0-B01A-11D6-90CB-0060084F2059_1", resourceCulture);
            }
        }
    }
}
