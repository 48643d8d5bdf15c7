namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    public partial class PridatraSoftwareTexts {
        
        public static string PARAM_6FFBFE2F_1CC1_416A_AF2E_88134FA925D8_2 {
            get {
                return ResourceManager.GetString("PARAM_6FFBFE2F-1CC1-416A-AF2E-88134FA925D8_2", resourceCulture);
            }
        }
        
        public static string PARAM_70BE8E4D_9115_41F4_9BF1_EE6245518B69_0_1 {
            get {
                return ResourceManager.GetString("PARAM_70BE8E4D-9115-41F4-9BF1-EE6245518B69_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_70BE8E4D_9115_41F4_9BF1_EE6245518B69_1 {
            get {
                return ResourceManager.GetString("PARAM_70BE8E4D-9115-41F4-9BF1-EE6245518B69_1", resourceCulture);
            }
        }
        
        public static string PARAM_70BE8E4D_9115_41F4_9BF1_EE6245518B69_1_1 {
            get {
                return ResourceManager.GetString("PARAM_70BE8E4D-9115-41F4-9BF1-EE6245518B69_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_70BE8E4D_9115_41F4_9BF1_EE6245518B69_2 {
            get {
                return ResourceManager.GetString("PARAM_70BE8E4D-9115-41F4-9BF1-EE6245518B69_2", resourceCulture);
            }
        }
        
        public static string PARAM_7112F857_D65D_4434_9ABC_1E4F6C86778E_1 {
            get {
                return ResourceManager.GetString("PARAM_7112F857-D65D-4434-9ABC-1E4F6C86778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_7112F857_D65D_4434_9ABC_1E4F6C86778E_2 {
            get {
                return ResourceManager.GetString("PARAM_7112F857-D65D-4434-9ABC-1E4F6C86778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_7112F857_D65D_4434_9D9D_1E4F6C86208E_1 {
            get {
                return ResourceManager.GetString("PARAM_7112F857-D65D-4434-9D9D-1E4F6C86208E_1", resourceCulture);
            }
        }
        
        public static string PARAM_7112F857_D65D_4434_9D9D_1E4F6C86208E_2 {
            get {
                return ResourceManager.GetString("PARAM_7112F857-D65D-4434-9D9D-1E4F6C86208E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D12D_44AF_9ABC_1E4F6BC6568E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D12D-44AF-9ABC-1E4F6BC6568E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D12D_44AF_9ABC_1E4F6BC6568E_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D12D-44AF-9ABC-1E4F6BC6568E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D12D_44AF_9ABC_1E4F6BC6568E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D12D-44AF-9ABC-1E4F6BC6568E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D12D_44AF_9ABC_1E4F6BC6568E_2 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D12D-44AF-9ABC-1E4F6BC6568E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_4434_9ABC_1E4F6666778E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-4434-9ABC-1E4F6666778E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_4434_9ABC_1E4F6666778E_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-4434-9ABC-1E4F6666778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_4434_9ABC_1E4F6666778E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-4434-9ABC-1E4F6666778E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_4434_9ABC_1E4F6666778E_2 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-4434-9ABC-1E4F6666778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_44AF_9ABC_1E4F6BC6778E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-44AF-9ABC-1E4F6BC6778E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_44AF_9ABC_1E4F6BC6778E_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-44AF-9ABC-1E4F6BC6778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_44AF_9ABC_1E4F6BC6778E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-44AF-9ABC-1E4F6BC6778E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_44AF_9ABC_1E4F6BC6778E_2 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-44AF-9ABC-1E4F6BC6778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_5511_9ABC_1E4F6672778E_1 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-5511-9ABC-1E4F6672778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71345857_D65D_5511_9ABC_1E4F6672778E_2 {
            get {
                return ResourceManager.GetString("PARAM_71345857-D65D-5511-9ABC-1E4F6672778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71348557_AF34_44AF_9ABC_1E4FFBAC778E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71348557-AF34-44AF-9ABC-1E4FFBAC778E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71348557_AF34_44AF_9ABC_1E4FFBAC778E_1 {
            get {
                return ResourceManager.GetString("PARAM_71348557-AF34-44AF-9ABC-1E4FFBAC778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71348557_AF34_44AF_9ABC_1E4FFBAC778E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71348557-AF34-44AF-9ABC-1E4FFBAC778E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71348557_AF34_44AF_9ABC_1E4FFBAC778E_2 {
            get {
                return ResourceManager.GetString("PARAM_71348557-AF34-44AF-9ABC-1E4FFBAC778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71348557_AF34_44AF_9ABC_1E4FFBAC778E_2_1 {
            get {
                return ResourceManager.GetString("PARAM_71348557-AF34-44AF-9ABC-1E4FFBAC778E_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_71365857_D67D_44AF_9ABC_1E4F3CC6778E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71365857-D67D-44AF-9ABC-1E4F3CC6778E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71365857_D67D_44AF_9ABC_1E4F3CC6778E_1 {
            get {
                return ResourceManager.GetString("PARAM_71365857-D67D-44AF-9ABC-1E4F3CC6778E_1", resourceCulture);
            }
        }
        
        public static string PARAM_71365857_D67D_44AF_9ABC_1E4F3CC6778E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71365857-D67D-44AF-9ABC-1E4F3CC6778E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71365857_D67D_44AF_9ABC_1E4F3CC6778E_2 {
            get {
                return ResourceManager.GetString("PARAM_71365857-D67D-44AF-9ABC-1E4F3CC6778E_2", resourceCulture);
            }
        }
        
        public static string PARAM_71D4A40B_0863_4407_9571_39B23C40BAF3_0_1 {
            get {
                return ResourceManager.GetString("PARAM_71D4A40B-0863-4407-9571-39B23C40BAF3_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_71D4A40B_0863_4407_9571_39B23C40BAF3_1 {
            get {
                return ResourceManager.GetString("PARAM_71D4A40B-0863-4407-9571-39B23C40BAF3_1", resourceCulture);
            }
        }
        
        public static string PARAM_71D4A40B_0863_4407_9571_39B23C40BAF3_1_1 {
            get {
                return ResourceManager.GetString("PARAM_71D4A40B-0863-4407-9571-39B23C40BAF3_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_71D4A40B_0863_4407_9571_39B23C40BAF3_2 {
            get {
                return ResourceManager.GetString("PARAM_71D4A40B-0863-4407-9571-39B23C40BAF3_2", resourceCulture);
            }
        }
        
        public static string PARAM_71D4A40B_0863_4407_9571_39B23C40BAF3_2_1 {
            get {
                return ResourceManager.GetString("PARAM_71D4A40B-0863-4407-9571-39B23C40BAF3_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_728471EB_4CB2_402C_A645_4292DF120ED2_0_1 {
            get {
                return ResourceManager.GetString("PARAM_728471EB-4CB2-402C-A645-4292DF120ED2_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_728471EB_4CB2_402C_A645_4292DF120ED2_1 {
            get {
                return ResourceManager.GetString("PARAM_728471EB-4CB2-402C-A645-4292DF120ED2_1", resourceCulture);
            }
        }
        
        public static string PARAM_728471EB_4CB2_402C_A645_4292DF120ED2_1_1 {
            get {
                return ResourceManager.GetString("PARAM_728471EB-4CB2-402C-A645-4292DF120ED2_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_728471EB_4CB2_402C_A645_4292DF120ED2_2 {
            get {
                return ResourceManager.GetString("PARAM_728471EB-4CB2-402C-A645-4292DF120ED2_2", resourceCulture);
            }
        }
        
        public static string PARAM_72AC64EB_6BB5_4636_A57D_F0B68D48CDD3_1 {
            get {
                return ResourceManager.GetString("PARAM_72AC64EB-6BB5-4636-A57D-F0B68D48CDD3_1", resourceCulture);
            }
        }
        
        public static string PARAM_72AC64EB_6BB5_4636_A57D_F0B68D48CDD3_2 {
            get {
                return ResourceManager.GetString("PARAM_72AC64EB-6BB5-4636-A57D-F0B68D48CDD3_2", resourceCulture);
            }
        }
        
        public static string PARAM_72EBBBE8_E020_4457_B25D_D7A179AE6F9B_1 {
            get {
                return ResourceManager.GetString("PARAM_72EBBBE8-E020-4457-B25D-D7A179AE6F9B_1", resourceCulture);
            }
        }
        
        public static string PARAM_72EBBBE8_E020_4457_B25D_D7A179AE6F9B_2 {
            get {
                return ResourceManager.GetString("PARAM_72EBBBE8-E020-4457-B25D-D7A179AE6F9B_2", resourceCulture);
            }
        }
        
        public static string PARAM_745164E6_15D8_40FA_8410_A61074190EC9_1 {
            get {
                return ResourceManager.GetString("PARAM_745164E6-15D8-40FA-8410-A61074190EC9_1", resourceCulture);
            }
        }
        
        public static string PARAM_745164E6_15D8_40FA_8410_A61074190EC9_2 {
            get {
                return ResourceManager.GetString("PARAM_745164E6-15D8-40FA-8410-A61074190EC9_2", resourceCulture);
            }
        }
        
        public static string PARAM_7498EAD1_0DBF_404E_B86F_2C92F5423758_0_1 {
            get {
                return ResourceManager.GetString("PARAM_7498EAD1-0DBF-404E-B86F-2C92F5423758_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_7498EAD1_0DBF_404E_B86F_2C92F5423758_1 {
            get {
                return ResourceManager.GetString("PARAM_7498EAD1-0DBF-404E-B86F-2C92F5423758_1", resourceCulture);
            }
        }
        
        public static string PARAM_7498EAD1_0DBF_404E_B86F_2C92F5423758_1_1 {
            get {
                return ResourceManager.GetString("PARAM_7498EAD1-0DBF-404E-B86F-2C92F5423758_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_7498EAD1_0DBF_404E_B86F_2C92F5423758_2 {
            get {
                return ResourceManager.GetString("PARAM_7498EAD1-0DBF-404E-B86F-2C92F5423758_2", resourceCulture);
            }
        }
        
        public static string PARAM_7498EAD1_0DBF_404E_B86F_2C92F5423758_2_1 {
            get {
                return ResourceManager.GetString("PARAM_7498EAD1-0DBF-404E-B86F-2C92F5423758_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_0_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_1_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_10_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_10_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_11_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_11_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_12_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_12_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_13_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_13_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_14_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_14_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_15_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_15_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_16_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_16_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_17_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_17_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_18_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_18_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_19_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_19_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_2 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_2", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_2_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_20_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_20_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_21_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_21_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_22_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_22_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_23_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_23_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_24_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_24_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_25_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_25_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_3_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_4_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_5_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_5_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_6_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_6_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_7_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_7_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_8_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_8_1", resourceCulture);
            }
        }
        
        public static string PARAM_755090CC_0ABA_4FEA_BAA5_4A641ED179FA_9_1 {
            get {
                return ResourceManager.GetString("PARAM_755090CC-0ABA-4FEA-BAA5-4A641ED179FA_9_1", resourceCulture);
            }
        }
        
        public static string PARAM_75672F18_550C_450D_92A0_0A3BCAF0D271_0_1 {
            get {
                return ResourceManager.GetString("PARAM_75672F18-550C-450D-92A0-0A3BCAF0D271_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_75672F18_550C_450D_92A0_0A3BCAF0D271_1 {
            get {
                return ResourceManager.GetString("PARAM_75672F18-550C-450D-92A0-0A3BCAF0D271_1", resourceCulture);
            }
        }
        
        public static string PARAM_75672F18_550C_450D_92A0_0A3BCAF0D271_1_1 {
            get {
                return ResourceManager.GetString("PARAM_75672F18-550C-450D-92A0-0A3BCAF0D271_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_75672F18_550C_450D_92A0_0A3BCAF0D271_2 {
            get {
                return ResourceManager.GetString("PARAM_75672F18-550C-450D-92A0-0A3BCAF0D271_2", resourceCulture);
            }
        }
        
        public static string PARAM_7622DA08_4113_42A1_8809_3168351B320E_0_1 {
            get {
                return ResourceManager.GetString("PARAM_7622DA08-4113-42A1-8809-3168351B320E_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_7622DA08_4113_42A1_8809_3168351B320E_1 {
            get {
                return ResourceManager.GetString("PARAM_7622DA08-4113-42A1-8809-3168351B320E_1", resourceCulture);
            }
        }
        
        public static string PARAM_7622DA08_4113_42A1_8809_3168351B320E_1_1 {
            get {
                return ResourceManager.GetString("PARAM_7622DA08-4113-42A1-8809-3168351B320E_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_7622DA08_4113_42A1_8809_3168351B320E_2 {
            get {
                return ResourceManager.GetString("PARAM_7622DA08-4113-42A1-8809-3168351B320E_2", resourceCulture);
            }
        }
        
        public static string PARAM_76E6FB5A_891B_41DC_8CEF_DF22D8DCE56A_1 {
            get {
                return ResourceManager.GetString("PARAM_76E6FB5A-891B-41DC-8CEF-DF22D8DCE56A_1", resourceCulture);
            }
        }
        
        public static string PARAM_76E6FB5A_891B_41DC_8CEF_DF22D8DCE56A_2 {
            get {
                return ResourceManager.GetString("PARAM_76E6FB5A-891B-41DC-8CEF-DF22D8DCE56A_2", resourceCulture);
            }
        }
        
        public static string PARAM_7879C605_79AA_49AF_937B_F7054BC1CFD8_1 {
            get {
                return ResourceManager.GetString("PARAM_7879C605-79AA-49AF-937B-F7054BC1CFD8_1", resourceCulture);
            }
        }
        
        public static string PARAM_7879C605_79AA_49AF_937B_F7054BC1CFD8_2 {
            get {
                return ResourceManager.GetString("PARAM_7879C605-79AA-49AF-937B-F7054BC1CFD8_2", resourceCulture);
            }
        }
        
        public static string PARAM_78D6F4F8_3526_4691_A7F9_9E83F921150E_1 {
            get {
                return ResourceManager.GetString("PARAM_78D6F4F8-3526-4691-A7F9-9E83F921150E_1", resourceCulture);
            }
        }
        
        public static string PARAM_78D6F4F8_3526_4691_A7F9_9E83F921150E_2 {
            get {
                return ResourceManager.GetString("PARAM_78D6F4F8-3526-4691-A7F9-9E83F921150E_2", resourceCulture);
            }
        }
        
        public static string PARAM_799AB7D3_779C_4BB4_90EB_2CC26D38AC21_0_1 {
            get {
                return ResourceManager.GetString("PARAM_799AB7D3-779C-4BB4-90EB-2CC26D38AC21_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_799AB7D3_779C_4BB4_90EB_2CC26D38AC21_1 {
            get {
                return ResourceManager.GetString("PARAM_799AB7D3-779C-4BB4-90EB-2CC26D38AC21_1", resourceCulture);
            }
        }
        
        public static string PARAM_799AB7D3_779C_4BB4_90EB_2CC26D38AC21_1_1 {
            get {
                return ResourceManager.GetString("PARAM_799AB7D3-779C-4BB4-90EB-2CC26D38AC21_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_799AB7D3_779C_4BB4_90EB_2CC26D38AC21_2 {
            get {
                return ResourceManager.GetString("PARAM_799AB7D3-779C-4BB4-90EB-2CC26D38AC21_2", resourceCulture);
            }
        }
        
        public static string PARAM_799ED7D3_6F9C_4BB4_90EB_2FF26DF0AC21_0_1 {
            get {
                return ResourceManager.GetString("PARAM_799ED7D3-6F9C-4BB4-90EB-2FF26DF0AC21_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_799ED7D3_6F9C_4BB4_90EB_2FF26DF0AC21_1 {
            get {
                return ResourceManager.GetString("PARAM_799ED7D3-6F9C-4BB4-90EB-2FF26DF0AC21_1", resourceCulture);
            }
        }
        
        public static string PARAM_799ED7D3_6F9C_4BB4_90EB_2FF26DF0AC21_1_1 {
            get {
                return ResourceManager.GetString("PARAM_799ED7D3-6F9C-4BB4-90EB-2FF26DF0AC21_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_799ED7D3_6F9C_4BB4_90EB_2FF26DF0AC21_2 {
            get {
                return ResourceManager.GetString("PARAM_799ED7D3-6F9C-4BB4-90EB-2FF26DF0AC21_2", resourceCulture);
            }
        }
        
        public static string PARAM_799ED7D3_6F9C_4BB4_90EB_2FF26DF0AC21_2_1 {
            get {
                return ResourceManager.GetString("PARAM_799ED7D3-6F9C-4BB4-90EB-2FF26DF0AC21_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A24DCF_FB14_46F1_AA11_BBDC29D252A0_1 {
            get {
                return ResourceManager.GetString("PARAM_79A24DCF-FB14-46F1-AA11-BBDC29D252A0_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A24DCF_FB14_46F1_AA11_BBDC29D252A0_2 {
            get {
                return ResourceManager.GetString("PARAM_79A24DCF-FB14-46F1-AA11-BBDC29D252A0_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_0_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_0_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_1_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_1_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_2_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_2_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_3_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_3_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B23_9ADD_11D6_90B5_0060084F2059_4_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B23-9ADD-11D6-90B5-0060084F2059_4_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B25_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B25-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B25_9ADD_11D6_90B5_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_79A57B25-9ADD-11D6-90B5-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B29_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B29-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B29_9ADD_11D6_90B5_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_79A57B29-9ADD-11D6-90B5-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B2A_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B2A-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B2A_9ADD_11D6_90B5_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_79A57B2A-9ADD-11D6-90B5-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B2B_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B2B-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B2B_9ADD_11D6_90B5_0060084F2059_2 {
            get {
                return ResourceManager.GetString("PARAM_79A57B2B-9ADD-11D6-90B5-0060084F2059_2", resourceCulture);
            }
        }
        
        public static string PARAM_79A57B2C_9ADD_11D6_90B5_0060084F2059_1 {
            get {
                return ResourceManager.GetString("PARAM_79A57B2C-9ADD-11D6-90B5-0060084F2059_1", resourceCulture);
            }
        }
    }
}
