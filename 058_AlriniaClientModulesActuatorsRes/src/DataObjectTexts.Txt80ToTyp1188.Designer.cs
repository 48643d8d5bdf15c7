namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts
{
    public partial class DataObjectTexts
    {
        public static string TXT_80_1
        {
            get
            {
                return ResourceManager.GetString("TXT_80_1", resourceCulture);
            }
        }

        public static string TXT_80_2
        {
            get
            {
                return ResourceManager.GetString("TXT_80_2", resourceCulture);
            }
        }

        public static string TXT_81_1
        {
            get
            {
                return ResourceManager.GetString("TXT_81_1", resourceCulture);
            }
        }

        public static string TXT_82_1
        {
            get
            {
                return ResourceManager.GetString("TXT_82_1", resourceCulture);
            }
        }

        public static string TXT_82_2
        {
            get
            {
                return ResourceManager.GetString("TXT_82_2", resourceCulture);
            }
        }

        public static string TXT_83_1
        {
            get
            {
                return ResourceManager.GetString("TXT_83_1", resourceCulture);
            }
        }

        public static string TXT_83_2
        {
            get
            {
                return ResourceManager.GetString("TXT_83_2", resourceCulture);
            }
        }

        public static string TXT_84_1
        {
            get
            {
                return ResourceManager.GetString("TXT_84_1", resourceCulture);
            }
        }

        public static string TXT_84_2
        {
            get
            {
                return ResourceManager.GetString("TXT_84_2", resourceCulture);
            }
        }

        public static string TXT_85_1
        {
            get
            {
                return ResourceManager.GetString("TXT_85_1", resourceCulture);
            }
        }

        public static string TXT_85_2
        {
            get
            {
                return ResourceManager.GetString("TXT_85_2", resourceCulture);
            }
        }

        public static string TXT_86_1
        {
            get
            {
                return ResourceManager.GetString("TXT_86_1", resourceCulture);
            }
        }

        public static string TXT_86_2
        {
            get
            {
                return ResourceManager.GetString("TXT_86_2", resourceCulture);
            }
        }

        public static string TXT_87_1
        {
            get
            {
                return ResourceManager.GetString("TXT_87_1", resourceCulture);
            }
        }

        public static string TXT_87_2
        {
            get
            {
                return ResourceManager.GetString("TXT_87_2", resourceCulture);
            }
        }

        public static string TXT_88_1
        {
            get
            {
                return ResourceManager.GetString("TXT_88_1", resourceCulture);
            }
        }

        public static string TXT_88_2
        {
            get
            {
                return ResourceManager.GetString("TXT_88_2", resourceCulture);
            }
        }

        public static string TXT_89_1
        {
            get
            {
                return ResourceManager.GetString("TXT_89_1", resourceCulture);
            }
        }

        public static string TXT_89_2
        {
            get
            {
                return ResourceManager.GetString("TXT_89_2", resourceCulture);
            }
        }

        public static string TXT_9_1
        {
            get
            {
                return ResourceManager.GetString("TXT_9_1", resourceCulture);
            }
        }

        public static string TXT_9_2
        {
            get
            {
                return ResourceManager.GetString("TXT_9_2", resourceCulture);
            }
        }

        public static string TXT_90_1
        {
            get
            {
                return ResourceManager.GetString("TXT_90_1", resourceCulture);
            }
        }

        public static string TXT_90_2
        {
            get
            {
                return ResourceManager.GetString("TXT_90_2", resourceCulture);
            }
        }

        public static string TXT_91_1
        {
            get
            {
                return ResourceManager.GetString("TXT_91_1", resourceCulture);
            }
        }

        public static string TXT_91_2
        {
            get
            {
                return ResourceManager.GetString("TXT_91_2", resourceCulture);
            }
        }

        public static string TXT_92_1
        {
            get
            {
                return ResourceManager.GetString("TXT_92_1", resourceCulture);
            }
        }

        public static string TXT_92_2
        {
            get
            {
                return ResourceManager.GetString("TXT_92_2", resourceCulture);
            }
        }

        public static string TXT_93_1
        {
            get
            {
                return ResourceManager.GetString("TXT_93_1", resourceCulture);
            }
        }

        public static string TXT_93_2
        {
            get
            {
                return ResourceManager.GetString("TXT_93_2", resourceCulture);
            }
        }

        public static string TXT_94_1
        {
            get
            {
                return ResourceManager.GetString("TXT_94_1", resourceCulture);
            }
        }

        public static string TXT_94_2
        {
            get
            {
                return ResourceManager.GetString("TXT_94_2", resourceCulture);
            }
        }

        public static string TXT_95_1
        {
            get
            {
                return ResourceManager.GetString("TXT_95_1", resourceCulture);
            }
        }

        public static string TXT_95_2
        {
            get
            {
                return ResourceManager.GetString("TXT_95_2", resourceCulture);
            }
        }

        public static string TXT_96_1
        {
            get
            {
                return ResourceManager.GetString("TXT_96_1", resourceCulture);
            }
        }

        public static string TXT_96_2
        {
            get
            {
                return ResourceManager.GetString("TXT_96_2", resourceCulture);
            }
        }

        public static string TXT_97_1
        {
            get
            {
                return ResourceManager.GetString("TXT_97_1", resourceCulture);
            }
        }

        public static string TXT_97_2
        {
            get
            {
                return ResourceManager.GetString("TXT_97_2", resourceCulture);
            }
        }

        public static string TXT_98_1
        {
            get
            {
                return ResourceManager.GetString("TXT_98_1", resourceCulture);
            }
        }

        public static string TXT_98_2
        {
            get
            {
                return ResourceManager.GetString("TXT_98_2", resourceCulture);
            }
        }

        public static string TXT_99_1
        {
            get
            {
                return ResourceManager.GetString("TXT_99_1", resourceCulture);
            }
        }

        public static string TXT_99_2
        {
            get
            {
                return ResourceManager.GetString("TXT_99_2", resourceCulture);
            }
        }

        public static string TYP_1000_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1000_1", resourceCulture);
            }
        }

        public static string TYP_1001_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1001_1", resourceCulture);
            }
        }

        public static string TYP_1002_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1002_1", resourceCulture);
            }
        }

        public static string TYP_1003_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1003_1", resourceCulture);
            }
        }

        public static string TYP_1004_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1004_1", resourceCulture);
            }
        }

        public static string TYP_1005_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1005_1", resourceCulture);
            }
        }

        public static string TYP_1006_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1006_1", resourceCulture);
            }
        }

        public static string TYP_1007_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1007_1", resourceCulture);
            }
        }

        public static string TYP_1008_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1008_1", resourceCulture);
            }
        }

        public static string TYP_1009_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1009_1", resourceCulture);
            }
        }

        public static string TYP_1010_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1010_1", resourceCulture);
            }
        }

        public static string TYP_1011_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1011_1", resourceCulture);
            }
        }

        public static string TYP_1012_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1012_1", resourceCulture);
            }
        }

        public static string TYP_1013_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1013_1", resourceCulture);
            }
        }

        public static string TYP_1014_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1014_1", resourceCulture);
            }
        }

        public static string TYP_1015_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1015_1", resourceCulture);
            }
        }

        public static string TYP_1016_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1016_1", resourceCulture);
            }
        }

        public static string TYP_1017_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1017_1", resourceCulture);
            }
        }

        public static string TYP_1018_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1018_1", resourceCulture);
            }
        }

        public static string TYP_1019_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1019_1", resourceCulture);
            }
        }

        public static string TYP_1020_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1020_1", resourceCulture);
            }
        }

        public static string TYP_1021_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1021_1", resourceCulture);
            }
        }

        public static string TYP_1022_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1022_1", resourceCulture);
            }
        }

        public static string TYP_1023_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1023_1", resourceCulture);
            }
        }

        public static string TYP_1024_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1024_1", resourceCulture);
            }
        }

        public static string TYP_1026_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1026_1", resourceCulture);
            }
        }

        public static string TYP_1027_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1027_1", resourceCulture);
            }
        }

        public static string TYP_1028_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1028_1", resourceCulture);
            }
        }

        public static string TYP_1029_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1029_1", resourceCulture);
            }
        }

        public static string TYP_1030_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1030_1", resourceCulture);
            }
        }

        public static string TYP_1030_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1030_2", resourceCulture);
            }
        }

        public static string TYP_1031_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1031_1", resourceCulture);
            }
        }

        public static string TYP_1032_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1032_1", resourceCulture);
            }
        }

        public static string TYP_1033_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1033_1", resourceCulture);
            }
        }

        public static string TYP_1034_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1034_1", resourceCulture);
            }
        }

        public static string TYP_1035_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1035_1", resourceCulture);
            }
        }

        public static string TYP_1036_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1036_1", resourceCulture);
            }
        }

        public static string TYP_1037_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1037_1", resourceCulture);
            }
        }

        public static string TYP_1038_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1038_1", resourceCulture);
            }
        }

        public static string TYP_1039_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1039_1", resourceCulture);
            }
        }

        public static string TYP_1040_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1040_1", resourceCulture);
            }
        }

        public static string TYP_1041_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1041_1", resourceCulture);
            }
        }

        public static string TYP_1042_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1042_1", resourceCulture);
            }
        }

        public static string TYP_1043_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1043_1", resourceCulture);
            }
        }

        public static string TYP_1044_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1044_1", resourceCulture);
            }
        }

        public static string TYP_1045_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1045_1", resourceCulture);
            }
        }

        public static string TYP_1046_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1046_1", resourceCulture);
            }
        }

        public static string TYP_1047_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1047_1", resourceCulture);
            }
        }

        public static string TYP_1048_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1048_1", resourceCulture);
            }
        }

        public static string TYP_1049_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1049_1", resourceCulture);
            }
        }

        public static string TYP_1050_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1050_1", resourceCulture);
            }
        }

        public static string TYP_1051_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1051_1", resourceCulture);
            }
        }

        public static string TYP_1052_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1052_1", resourceCulture);
            }
        }

        public static string TYP_1053_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1053_1", resourceCulture);
            }
        }

        public static string TYP_1054_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1054_1", resourceCulture);
            }
        }

        public static string TYP_1055_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1055_1", resourceCulture);
            }
        }

        public static string TYP_1056_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1056_1", resourceCulture);
            }
        }

        public static string TYP_1057_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1057_1", resourceCulture);
            }
        }

        public static string TYP_1059_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1059_1", resourceCulture);
            }
        }

        public static string TYP_1060_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1060_1", resourceCulture);
            }
        }

        public static string TYP_1061_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1061_1", resourceCulture);
            }
        }

        public static string TYP_1061_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1061_2", resourceCulture);
            }
        }

        public static string TYP_1062_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1062_1", resourceCulture);
            }
        }

        public static string TYP_1062_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1062_2", resourceCulture);
            }
        }

        public static string TYP_1063_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1063_1", resourceCulture);
            }
        }

        public static string TYP_1063_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1063_2", resourceCulture);
            }
        }

        public static string TYP_1065_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1065_1", resourceCulture);
            }
        }

        public static string TYP_1065_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1065_2", resourceCulture);
            }
        }

        public static string TYP_1066_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1066_1", resourceCulture);
            }
        }

        public static string TYP_1066_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1066_2", resourceCulture);
            }
        }

        public static string TYP_1069_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1069_1", resourceCulture);
            }
        }

        public static string TYP_1070_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1070_1", resourceCulture);
            }
        }

        public static string TYP_1071_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1071_1", resourceCulture);
            }
        }

        public static string TYP_1073_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1073_1", resourceCulture);
            }
        }

        public static string TYP_1073_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1073_2", resourceCulture);
            }
        }

        public static string TYP_1074_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1074_1", resourceCulture);
            }
        }

        public static string TYP_1074_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1074_2", resourceCulture);
            }
        }

        public static string TYP_1075_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1075_1", resourceCulture);
            }
        }

        public static string TYP_1076_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1076_1", resourceCulture);
            }
        }

        public static string TYP_1078_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1078_1", resourceCulture);
            }
        }

        public static string TYP_1079_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1079_1", resourceCulture);
            }
        }

        public static string TYP_1080_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1080_1", resourceCulture);
            }
        }

        public static string TYP_1081_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1081_1", resourceCulture);
            }
        }

        public static string TYP_1083_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1083_1", resourceCulture);
            }
        }

        public static string TYP_1083_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1083_2", resourceCulture);
            }
        }

        public static string TYP_1084_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1084_1", resourceCulture);
            }
        }

        public static string TYP_1084_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1084_2", resourceCulture);
            }
        }

        public static string TYP_1086_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1086_1", resourceCulture);
            }
        }

        public static string TYP_1086_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1086_2", resourceCulture);
            }
        }

        public static string TYP_1087_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1087_1", resourceCulture);
            }
        }

        public static string TYP_1087_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1087_2", resourceCulture);
            }
        }

        public static string TYP_1088_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1088_1", resourceCulture);
            }
        }

        public static string TYP_1088_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1088_2", resourceCulture);
            }
        }

        public static string TYP_1090_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1090_1", resourceCulture);
            }
        }

        public static string TYP_1091_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1091_1", resourceCulture);
            }
        }

        public static string TYP_1092_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1092_1", resourceCulture);
            }
        }

        public static string TYP_1094_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1094_1", resourceCulture);
            }
        }

        public static string TYP_1094_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1094_2", resourceCulture);
            }
        }

        public static string TYP_1095_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1095_1", resourceCulture);
            }
        }

        public static string TYP_1095_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1095_2", resourceCulture);
            }
        }

        public static string TYP_1097_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1097_1", resourceCulture);
            }
        }

        public static string TYP_1097_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1097_2", resourceCulture);
            }
        }

        public static string TYP_1098_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1098_1", resourceCulture);
            }
        }

        public static string TYP_1099_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1099_1", resourceCulture);
            }
        }

        public static string TYP_1101_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1101_1", resourceCulture);
            }
        }

        public static string TYP_1102_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1102_1", resourceCulture);
            }
        }

        public static string TYP_1103_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1103_1", resourceCulture);
            }
        }

        public static string TYP_1105_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1105_1", resourceCulture);
            }
        }

        public static string TYP_1106_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1106_1", resourceCulture);
            }
        }

        public static string TYP_1107_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1107_1", resourceCulture);
            }
        }

        public static string TYP_1107_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1107_2", resourceCulture);
            }
        }

        public static string TYP_1109_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1109_1", resourceCulture);
            }
        }

        public static string TYP_1110_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1110_1", resourceCulture);
            }
        }

        public static string TYP_1111_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1111_1", resourceCulture);
            }
        }

        public static string TYP_1112_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1112_1", resourceCulture);
            }
        }

        public static string TYP_1113_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1113_1", resourceCulture);
            }
        }

        public static string TYP_1115_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1115_1", resourceCulture);
            }
        }

        public static string TYP_1116_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1116_1", resourceCulture);
            }
        }

        public static string TYP_1118_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1118_1", resourceCulture);
            }
        }

        public static string TYP_1119_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1119_1", resourceCulture);
            }
        }

        public static string TYP_1120_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1120_1", resourceCulture);
            }
        }

        public static string TYP_1121_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1121_1", resourceCulture);
            }
        }

        public static string TYP_1122_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1122_1", resourceCulture);
            }
        }

        public static string TYP_1122_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1122_2", resourceCulture);
            }
        }

        public static string TYP_1124_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1124_1", resourceCulture);
            }
        }

        public static string TYP_1124_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1124_2", resourceCulture);
            }
        }

        public static string TYP_1125_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1125_1", resourceCulture);
            }
        }

        public static string TYP_1125_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1125_2", resourceCulture);
            }
        }

        public static string TYP_1127_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1127_1", resourceCulture);
            }
        }

        public static string TYP_1127_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1127_2", resourceCulture);
            }
        }

        public static string TYP_1128_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1128_1", resourceCulture);
            }
        }

        public static string TYP_1128_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1128_2", resourceCulture);
            }
        }

        public static string TYP_1130_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1130_1", resourceCulture);
            }
        }

        public static string TYP_1131_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1131_1", resourceCulture);
            }
        }

        public static string TYP_1133_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1133_1", resourceCulture);
            }
        }

        public static string TYP_1133_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1133_2", resourceCulture);
            }
        }

        public static string TYP_1134_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1134_1", resourceCulture);
            }
        }

        public static string TYP_1134_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1134_2", resourceCulture);
            }
        }

        public static string TYP_1136_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1136_1", resourceCulture);
            }
        }

        public static string TYP_1137_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1137_1", resourceCulture);
            }
        }

        public static string TYP_1139_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1139_1", resourceCulture);
            }
        }

        public static string TYP_1139_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1139_2", resourceCulture);
            }
        }

        public static string TYP_1140_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1140_1", resourceCulture);
            }
        }

        public static string TYP_1141_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1141_1", resourceCulture);
            }
        }

        public static string TYP_1143_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1143_1", resourceCulture);
            }
        }

        public static string TYP_1143_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1143_2", resourceCulture);
            }
        }

        public static string TYP_1144_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1144_1", resourceCulture);
            }
        }

        public static string TYP_1144_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1144_2", resourceCulture);
            }
        }

        public static string TYP_1145_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1145_1", resourceCulture);
            }
        }

        public static string TYP_1145_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1145_2", resourceCulture);
            }
        }

        public static string TYP_1147_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1147_1", resourceCulture);
            }
        }

        public static string TYP_1148_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1148_1", resourceCulture);
            }
        }

        public static string TYP_1149_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1149_1", resourceCulture);
            }
        }

        public static string TYP_1150_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1150_1", resourceCulture);
            }
        }

        public static string TYP_1150_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1150_2", resourceCulture);
            }
        }

        public static string TYP_1151_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1151_1", resourceCulture);
            }
        }

        public static string TYP_1151_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1151_2", resourceCulture);
            }
        }

        public static string TYP_1153_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1153_1", resourceCulture);
            }
        }

        public static string TYP_1153_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1153_2", resourceCulture);
            }
        }

        public static string TYP_1154_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1154_1", resourceCulture);
            }
        }

        public static string TYP_1154_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1154_2", resourceCulture);
            }
        }

        public static string TYP_1155_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1155_1", resourceCulture);
            }
        }

        public static string TYP_1155_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1155_2", resourceCulture);
            }
        }

        public static string TYP_1157_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1157_1", resourceCulture);
            }
        }

        public static string TYP_1157_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1157_2", resourceCulture);
            }
        }

        public static string TYP_1158_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1158_1", resourceCulture);
            }
        }

        public static string TYP_1158_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1158_2", resourceCulture);
            }
        }

        public static string TYP_1159_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1159_1", resourceCulture);
            }
        }

        public static string TYP_1159_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1159_2", resourceCulture);
            }
        }

        public static string TYP_1160_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1160_1", resourceCulture);
            }
        }

        public static string TYP_1160_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1160_2", resourceCulture);
            }
        }

        public static string TYP_1162_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1162_1", resourceCulture);
            }
        }

        public static string TYP_1162_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1162_2", resourceCulture);
            }
        }

        public static string TYP_1163_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1163_1", resourceCulture);
            }
        }

        public static string TYP_1163_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1163_2", resourceCulture);
            }
        }

        public static string TYP_1164_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1164_1", resourceCulture);
            }
        }

        public static string TYP_1165_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1165_1", resourceCulture);
            }
        }

        public static string TYP_1166_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1166_1", resourceCulture);
            }
        }

        public static string TYP_1169_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1169_1", resourceCulture);
            }
        }

        public static string TYP_1169_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1169_2", resourceCulture);
            }
        }

        public static string TYP_1170_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1170_1", resourceCulture);
            }
        }

        public static string TYP_1170_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1170_2", resourceCulture);
            }
        }

        public static string TYP_1171_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1171_1", resourceCulture);
            }
        }

        public static string TYP_1171_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1171_2", resourceCulture);
            }
        }

        public static string TYP_1174_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1174_1", resourceCulture);
            }
        }

        public static string TYP_1175_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1175_1", resourceCulture);
            }
        }

        public static string TYP_1176_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1176_1", resourceCulture);
            }
        }

        public static string TYP_1177_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1177_1", resourceCulture);
            }
        }

        public static string TYP_1178_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1178_1", resourceCulture);
            }
        }

        public static string TYP_1179_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1179_1", resourceCulture);
            }
        }

        public static string TYP_1180_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1180_1", resourceCulture);
            }
        }

        public static string TYP_1185_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1185_1", resourceCulture);
            }
        }

        public static string TYP_1185_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1185_2", resourceCulture);
            }
        }

        public static string TYP_1186_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1186_1", resourceCulture);
            }
        }

        public static string TYP_1186_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1186_2", resourceCulture);
            }
        }

        public static string TYP_1187_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1187_1", resourceCulture);
            }
        }

        public static string TYP_1187_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1187_2", resourceCulture);
            }
        }

        public static string TYP_1188_1
        {
            get
            {
                return ResourceManager.GetString("TYP_1188_1", resourceCulture);
            }
        }

        public static string TYP_1188_2
        {
            get
            {
                return ResourceManager.GetString("TYP_1188_2", resourceCulture);
            }
        }
    }
}
