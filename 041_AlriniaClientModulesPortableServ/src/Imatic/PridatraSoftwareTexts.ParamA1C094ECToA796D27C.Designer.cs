namespace Alrinia.Client.Modules.Portable.Service.Resources.Imatic {
    using global::System;


    public partial class PridatraSoftwareTexts {

        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_6_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_6_1", resourceCulture);
            }
        }
        

        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_7_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_7_1", resourceCulture);
            }
        }
        

        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_8_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_8_1", resourceCulture);
            }
        }
        

        public static string PARAM_A1C094EC_AD0F_4C13_A299_074C584A9756_9_1 {
            get {
                return ResourceManager.GetString("PARAM_A1C094EC-AD0F-4C13-A299-074C584A9756_9_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2459476_03F3_411C_812A_4767FC46762B_1 {
            get {
                return ResourceManager.GetString("PARAM_A2459476-03F3-411C-812A-4767FC46762B_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2459476_03F3_411C_812A_4767FC46762B_2 {
            get {
                return ResourceManager.GetString("PARAM_A2459476-03F3-411C-812A-4767FC46762B_2", resourceCulture);
            }
        }
        

        public static string PARAM_A25D82D4_08EB_47EC_A057_26098E13E232_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A25D82D4-08EB-47EC-A057-26098E13E232_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A25D82D4_08EB_47EC_A057_26098E13E232_1 {
            get {
                return ResourceManager.GetString("PARAM_A25D82D4-08EB-47EC-A057-26098E13E232_1", resourceCulture);
            }
        }
        

        public static string PARAM_A25D82D4_08EB_47EC_A057_26098E13E232_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A25D82D4-08EB-47EC-A057-26098E13E232_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A25D82D4_08EB_47EC_A057_26098E13E232_2 {
            get {
                return ResourceManager.GetString("PARAM_A25D82D4-08EB-47EC-A057-26098E13E232_2", resourceCulture);
            }
        }
        

        public static string PARAM_A25D82D4_08EB_47EC_A057_26098E13E232_2_1 {
            get {
                return ResourceManager.GetString("PARAM_A25D82D4-08EB-47EC-A057-26098E13E232_2_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2658E8B_9A29_47E9_960E_79D631CC1418_1 {
            get {
                return ResourceManager.GetString("PARAM_A2658E8B-9A29-47E9-960E-79D631CC1418_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2658E8B_9A29_47E9_960E_79D631CC1418_2 {
            get {
                return ResourceManager.GetString("PARAM_A2658E8B-9A29-47E9-960E-79D631CC1418_2", resourceCulture);
            }
        }
        

        public static string PARAM_A296F0AE_CE02_4A13_953C_7FEF2A00AEB6_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A296F0AE-CE02-4A13-953C-7FEF2A00AEB6_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A296F0AE_CE02_4A13_953C_7FEF2A00AEB6_1 {
            get {
                return ResourceManager.GetString("PARAM_A296F0AE-CE02-4A13-953C-7FEF2A00AEB6_1", resourceCulture);
            }
        }
        

        public static string PARAM_A296F0AE_CE02_4A13_953C_7FEF2A00AEB6_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A296F0AE-CE02-4A13-953C-7FEF2A00AEB6_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A296F0AE_CE02_4A13_953C_7FEF2A00AEB6_2 {
            get {
                return ResourceManager.GetString("PARAM_A296F0AE-CE02-4A13-953C-7FEF2A00AEB6_2", resourceCulture);
            }
        }
        

        public static string PARAM_A2F38F40_3743_49E0_BE20_1984C884901D_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A2F38F40-3743-49E0-BE20-1984C884901D_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2F38F40_3743_49E0_BE20_1984C884901D_1 {
            get {
                return ResourceManager.GetString("PARAM_A2F38F40-3743-49E0-BE20-1984C884901D_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2F38F40_3743_49E0_BE20_1984C884901D_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A2F38F40-3743-49E0-BE20-1984C884901D_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A2F38F40_3743_49E0_BE20_1984C884901D_2 {
            get {
                return ResourceManager.GetString("PARAM_A2F38F40-3743-49E0-BE20-1984C884901D_2", resourceCulture);
            }
        }
        

        public static string PARAM_A447A7FC_33DE_4480_9B16_8196308A5E60_1 {
            get {
                return ResourceManager.GetString("PARAM_A447A7FC-33DE-4480-9B16-8196308A5E60_1", resourceCulture);
            }
        }
        

        public static string PARAM_A447A7FC_33DE_4480_9B16_8196308A5E60_2 {
            get {
                return ResourceManager.GetString("PARAM_A447A7FC-33DE-4480-9B16-8196308A5E60_2", resourceCulture);
            }
        }
        

        public static string PARAM_A4BC6822_A08B_4963_8054_FEAF278BE855_1 {
            get {
                return ResourceManager.GetString("PARAM_A4BC6822-A08B-4963-8054-FEAF278BE855_1", resourceCulture);
            }
        }
        

        public static string PARAM_A4BC6822_A08B_4963_8054_FEAF278BE855_2 {
            get {
                return ResourceManager.GetString("PARAM_A4BC6822-A08B-4963-8054-FEAF278BE855_2", resourceCulture);
            }
        }
        

        public static string PARAM_A4BD5814_03C6_432A_BC28_34A656815FA2_1 {
            get {
                return ResourceManager.GetString("PARAM_A4BD5814-03C6-432A-BC28-34A656815FA2_1", resourceCulture);
            }
        }
        

        public static string PARAM_A4BD5814_03C6_432A_BC28_34A656815FA2_2 {
            get {
                return ResourceManager.GetString("PARAM_A4BD5814-03C6-432A-BC28-34A656815FA2_2", resourceCulture);
            }
        }
        

        public static string PARAM_A4EF43CF_8377_4559_9340_28241FA887E9_1 {
            get {
                return ResourceManager.GetString("PARAM_A4EF43CF-8377-4559-9340-28241FA887E9_1", resourceCulture);
            }
        }
        

        public static string PARAM_A4EF43CF_8377_4559_9340_28241FA887E9_2 {
            get {
                return ResourceManager.GetString("PARAM_A4EF43CF-8377-4559-9340-28241FA887E9_2", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_1 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_1", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_2 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_2", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_2_1 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_2_1", resourceCulture);
            }
        }
        

        public static string PARAM_A5F6DDA4_9945_44C4_8366_3914ECF4DC9B_3_1 {
            get {
                return ResourceManager.GetString("PARAM_A5F6DDA4-9945-44C4-8366-3914ECF4DC9B_3_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_10_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_10_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_11_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_11_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_12_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_12_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_13_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_13_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_14_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_14_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_15_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_15_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_16_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_16_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_17_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_17_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_18_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_18_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_19_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_19_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_2 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_2", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_2_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_2_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_20_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_20_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_21_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_21_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_22_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_22_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_23_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_23_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_24_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_24_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_25_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_25_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_26_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_26_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_27_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_27_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_28_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_28_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_29_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_29_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_3_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_3_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_30_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_30_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_31_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_31_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_32_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_32_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_33_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_33_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_34_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_34_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_35_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_35_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_36_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_36_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_37_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_37_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_38_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_38_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_39_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_39_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_4_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_4_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_40_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_40_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_41_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_41_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_42_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_42_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_43_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_43_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_44_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_44_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_45_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_45_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_46_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_46_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_47_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_47_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_48_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_48_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_49_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_49_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_5_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_5_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_50_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_50_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_51_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_51_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_52_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_52_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_53_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_53_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_54_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_54_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_55_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_55_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_56_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_56_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_57_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_57_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_58_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_58_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_59_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_59_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_6_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_6_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_60_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_60_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_61_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_61_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_62_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_62_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_63_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_63_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_64_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_64_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_65_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_65_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_66_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_66_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_67_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_67_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_68_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_68_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_69_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_69_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_7_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_7_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_70_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_70_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_71_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_71_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_8_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_8_1", resourceCulture);
            }
        }
        

        public static string PARAM_A693188B_0B30_419B_B4B1_8F9FDFB4B2C8_9_1 {
            get {
                return ResourceManager.GetString("PARAM_A693188B-0B30-419B-B4B1-8F9FDFB4B2C8_9_1", resourceCulture);
            }
        }
        

        public static string PARAM_A7507EAD_BD14_43BB_8C53_AE8671E0963A_1 {
            get {
                return ResourceManager.GetString("PARAM_A7507EAD-BD14-43BB-8C53-AE8671E0963A_1", resourceCulture);
            }
        }
        

        public static string PARAM_A7507EAD_BD14_43BB_8C53_AE8671E0963A_2 {
            get {
                return ResourceManager.GetString("PARAM_A7507EAD-BD14-43BB-8C53-AE8671E0963A_2", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A3_4D94_9A52_763F67FE2AFF_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A3-4D94-9A52-763F67FE2AFF_0_1", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A3_4D94_9A52_763F67FE2AFF_1 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A3-4D94-9A52-763F67FE2AFF_1", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A3_4D94_9A52_763F67FE2AFF_1_1 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A3-4D94-9A52-763F67FE2AFF_1_1", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A3_4D94_9A52_763F67FE2AFF_2 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A3-4D94-9A52-763F67FE2AFF_2", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A3_4D94_9A52_763F67FE2AFF_2_1 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A3-4D94-9A52-763F67FE2AFF_2_1", resourceCulture);
            }
        }
        

        public static string PARAM_A796D27C_89A7_4DA4_9A54_763F67FE2A55_0_1 {
            get {
                return ResourceManager.GetString("PARAM_A796D27C-89A7-4DA4-9A54-763F67FE2A55_0_1", resourceCulture);
            }
        }
        

    }
}
