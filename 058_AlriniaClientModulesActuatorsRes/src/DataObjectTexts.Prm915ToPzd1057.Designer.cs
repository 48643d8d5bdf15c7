namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_915_1 {
            get {
                return ResourceManager.GetString("PRM_915_1", resourceCulture);
            }
        }
        
        public static string PRM_915_1_PF {
            get {
                return ResourceManager.GetString("PRM_915_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_915_2 {
            get {
                return ResourceManager.GetString("PRM_915_2", resourceCulture);
            }
        }
        
        public static string PRM_915_2_PF {
            get {
                return ResourceManager.GetString("PRM_915_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_916_1 {
            get {
                return ResourceManager.GetString("PRM_916_1", resourceCulture);
            }
        }
        
        public static string PRM_916_2 {
            get {
                return ResourceManager.GetString("PRM_916_2", resourceCulture);
            }
        }
        
        public static string PRM_918_1 {
            get {
                return ResourceManager.GetString("PRM_918_1", resourceCulture);
            }
        }
        
        public static string PRM_918_2 {
            get {
                return ResourceManager.GetString("PRM_918_2", resourceCulture);
            }
        }
        
        public static string PRM_919_1 {
            get {
                return ResourceManager.GetString("PRM_919_1", resourceCulture);
            }
        }
        
        public static string PRM_919_2 {
            get {
                return ResourceManager.GetString("PRM_919_2", resourceCulture);
            }
        }
        
        public static string PRM_92_1 {
            get {
                return ResourceManager.GetString("PRM_92_1", resourceCulture);
            }
        }
        
        public static string PRM_92_2 {
            get {
                return ResourceManager.GetString("PRM_92_2", resourceCulture);
            }
        }
        
        public static string PRM_920_1 {
            get {
                return ResourceManager.GetString("PRM_920_1", resourceCulture);
            }
        }
        
        public static string PRM_920_1_PF {
            get {
                return ResourceManager.GetString("PRM_920_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_920_2 {
            get {
                return ResourceManager.GetString("PRM_920_2", resourceCulture);
            }
        }
        
        public static string PRM_920_2_PF {
            get {
                return ResourceManager.GetString("PRM_920_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_921_1 {
            get {
                return ResourceManager.GetString("PRM_921_1", resourceCulture);
            }
        }
        
        public static string PRM_921_1_PF {
            get {
                return ResourceManager.GetString("PRM_921_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_921_2 {
            get {
                return ResourceManager.GetString("PRM_921_2", resourceCulture);
            }
        }
        
        public static string PRM_921_2_PF {
            get {
                return ResourceManager.GetString("PRM_921_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_922_1 {
            get {
                return ResourceManager.GetString("PRM_922_1", resourceCulture);
            }
        }
        
        public static string PRM_922_2 {
            get {
                return ResourceManager.GetString("PRM_922_2", resourceCulture);
            }
        }
        
        public static string PRM_924_1 {
            get {
                return ResourceManager.GetString("PRM_924_1", resourceCulture);
            }
        }
        
        public static string PRM_924_2 {
            get {
                return ResourceManager.GetString("PRM_924_2", resourceCulture);
            }
        }
        
        public static string PRM_925_1 {
            get {
                return ResourceManager.GetString("PRM_925_1", resourceCulture);
            }
        }
        
        public static string PRM_925_2 {
            get {
                return ResourceManager.GetString("PRM_925_2", resourceCulture);
            }
        }
        
        public static string PRM_926_1 {
            get {
                return ResourceManager.GetString("PRM_926_1", resourceCulture);
            }
        }
        
        public static string PRM_926_1_PF {
            get {
                return ResourceManager.GetString("PRM_926_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_926_2 {
            get {
                return ResourceManager.GetString("PRM_926_2", resourceCulture);
            }
        }
        
        public static string PRM_926_2_PF {
            get {
                return ResourceManager.GetString("PRM_926_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_927_1 {
            get {
                return ResourceManager.GetString("PRM_927_1", resourceCulture);
            }
        }
        
        public static string PRM_927_1_PF {
            get {
                return ResourceManager.GetString("PRM_927_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_927_2 {
            get {
                return ResourceManager.GetString("PRM_927_2", resourceCulture);
            }
        }
        
        public static string PRM_927_2_PF {
            get {
                return ResourceManager.GetString("PRM_927_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_928_1 {
            get {
                return ResourceManager.GetString("PRM_928_1", resourceCulture);
            }
        }
        
        public static string PRM_928_2 {
            get {
                return ResourceManager.GetString("PRM_928_2", resourceCulture);
            }
        }
        
        public static string PRM_93_1 {
            get {
                return ResourceManager.GetString("PRM_93_1", resourceCulture);
            }
        }
        
        public static string PRM_93_2 {
            get {
                return ResourceManager.GetString("PRM_93_2", resourceCulture);
            }
        }
        
        public static string PRM_930_1 {
            get {
                return ResourceManager.GetString("PRM_930_1", resourceCulture);
            }
        }
        
        public static string PRM_930_2 {
            get {
                return ResourceManager.GetString("PRM_930_2", resourceCulture);
            }
        }
        
        public static string PRM_931_1 {
            get {
                return ResourceManager.GetString("PRM_931_1", resourceCulture);
            }
        }
        
        public static string PRM_931_2 {
            get {
                return ResourceManager.GetString("PRM_931_2", resourceCulture);
            }
        }
        
        public static string PRM_932_1 {
            get {
                return ResourceManager.GetString("PRM_932_1", resourceCulture);
            }
        }
        
        public static string PRM_932_1_PF {
            get {
                return ResourceManager.GetString("PRM_932_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_932_2 {
            get {
                return ResourceManager.GetString("PRM_932_2", resourceCulture);
            }
        }
        
        public static string PRM_932_2_PF {
            get {
                return ResourceManager.GetString("PRM_932_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_933_1 {
            get {
                return ResourceManager.GetString("PRM_933_1", resourceCulture);
            }
        }
        
        public static string PRM_933_1_PF {
            get {
                return ResourceManager.GetString("PRM_933_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_933_2 {
            get {
                return ResourceManager.GetString("PRM_933_2", resourceCulture);
            }
        }
        
        public static string PRM_933_2_PF {
            get {
                return ResourceManager.GetString("PRM_933_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_934_1 {
            get {
                return ResourceManager.GetString("PRM_934_1", resourceCulture);
            }
        }
        
        public static string PRM_934_2 {
            get {
                return ResourceManager.GetString("PRM_934_2", resourceCulture);
            }
        }
        
        public static string PRM_94_1 {
            get {
                return ResourceManager.GetString("PRM_94_1", resourceCulture);
            }
        }
        
        public static string PRM_94_2 {
            get {
                return ResourceManager.GetString("PRM_94_2", resourceCulture);
            }
        }
        
        public static string PRM_945_1 {
            get {
                return ResourceManager.GetString("PRM_945_1", resourceCulture);
            }
        }
        
        public static string PRM_945_2 {
            get {
                return ResourceManager.GetString("PRM_945_2", resourceCulture);
            }
        }
        
        public static string PRM_946_1 {
            get {
                return ResourceManager.GetString("PRM_946_1", resourceCulture);
            }
        }
        
        public static string PRM_946_2 {
            get {
                return ResourceManager.GetString("PRM_946_2", resourceCulture);
            }
        }
        
        public static string PRM_947_1 {
            get {
                return ResourceManager.GetString("PRM_947_1", resourceCulture);
            }
        }
        
        public static string PRM_947_2 {
            get {
                return ResourceManager.GetString("PRM_947_2", resourceCulture);
            }
        }
        
        public static string PRM_948_1 {
            get {
                return ResourceManager.GetString("PRM_948_1", resourceCulture);
            }
        }
        
        public static string PRM_948_2 {
            get {
                return ResourceManager.GetString("PRM_948_2", resourceCulture);
            }
        }
        
        public static string PRM_949_1 {
            get {
                return ResourceManager.GetString("PRM_949_1", resourceCulture);
            }
        }
        
        public static string PRM_949_2 {
            get {
                return ResourceManager.GetString("PRM_949_2", resourceCulture);
            }
        }
        
        public static string PRM_950_1 {
            get {
                return ResourceManager.GetString("PRM_950_1", resourceCulture);
            }
        }
        
        public static string PRM_950_2 {
            get {
                return ResourceManager.GetString("PRM_950_2", resourceCulture);
            }
        }
        
        public static string PRM_951_1 {
            get {
                return ResourceManager.GetString("PRM_951_1", resourceCulture);
            }
        }
        
        public static string PRM_951_2 {
            get {
                return ResourceManager.GetString("PRM_951_2", resourceCulture);
            }
        }
        
        public static string PRM_952_1 {
            get {
                return ResourceManager.GetString("PRM_952_1", resourceCulture);
            }
        }
        
        public static string PRM_952_2 {
            get {
                return ResourceManager.GetString("PRM_952_2", resourceCulture);
            }
        }
        
        public static string PRM_963_1 {
            get {
                return ResourceManager.GetString("PRM_963_1", resourceCulture);
            }
        }
        
        public static string PRM_963_2 {
            get {
                return ResourceManager.GetString("PRM_963_2", resourceCulture);
            }
        }
        
        public static string PRM_964_1 {
            get {
                return ResourceManager.GetString("PRM_964_1", resourceCulture);
            }
        }
        
        public static string PRM_964_2 {
            get {
                return ResourceManager.GetString("PRM_964_2", resourceCulture);
            }
        }
        
        public static string PRM_965_1 {
            get {
                return ResourceManager.GetString("PRM_965_1", resourceCulture);
            }
        }
        
        public static string PRM_965_2 {
            get {
                return ResourceManager.GetString("PRM_965_2", resourceCulture);
            }
        }
        
        public static string PRM_966_1 {
            get {
                return ResourceManager.GetString("PRM_966_1", resourceCulture);
            }
        }
        
        public static string PRM_966_2 {
            get {
                return ResourceManager.GetString("PRM_966_2", resourceCulture);
            }
        }
        
        public static string PRM_967_1 {
            get {
                return ResourceManager.GetString("PRM_967_1", resourceCulture);
            }
        }
        
        public static string PRM_967_2 {
            get {
                return ResourceManager.GetString("PRM_967_2", resourceCulture);
            }
        }
        
        public static string PRM_968_1 {
            get {
                return ResourceManager.GetString("PRM_968_1", resourceCulture);
            }
        }
        
        public static string PRM_968_2 {
            get {
                return ResourceManager.GetString("PRM_968_2", resourceCulture);
            }
        }
        
        public static string PRM_969_1 {
            get {
                return ResourceManager.GetString("PRM_969_1", resourceCulture);
            }
        }
        
        public static string PRM_969_2 {
            get {
                return ResourceManager.GetString("PRM_969_2", resourceCulture);
            }
        }
        
        public static string PRM_97_1 {
            get {
                return ResourceManager.GetString("PRM_97_1", resourceCulture);
            }
        }
        
        public static string PRM_97_2 {
            get {
                return ResourceManager.GetString("PRM_97_2", resourceCulture);
            }
        }
        
        public static string PRM_970_1 {
            get {
                return ResourceManager.GetString("PRM_970_1", resourceCulture);
            }
        }
        
        public static string PRM_970_2 {
            get {
                return ResourceManager.GetString("PRM_970_2", resourceCulture);
            }
        }
        
        public static string PRM_973_1 {
            get {
                return ResourceManager.GetString("PRM_973_1", resourceCulture);
            }
        }
        
        public static string PRM_973_2 {
            get {
                return ResourceManager.GetString("PRM_973_2", resourceCulture);
            }
        }
        
        public static string PRM_978_1 {
            get {
                return ResourceManager.GetString("PRM_978_1", resourceCulture);
            }
        }
        
        public static string PRM_978_2 {
            get {
                return ResourceManager.GetString("PRM_978_2", resourceCulture);
            }
        }
        
        public static string PRM_979_1 {
            get {
                return ResourceManager.GetString("PRM_979_1", resourceCulture);
            }
        }
        
        public static string PRM_979_2 {
            get {
                return ResourceManager.GetString("PRM_979_2", resourceCulture);
            }
        }
        
        public static string PRM_981_1 {
            get {
                return ResourceManager.GetString("PRM_981_1", resourceCulture);
            }
        }
        
        public static string PRM_981_2 {
            get {
                return ResourceManager.GetString("PRM_981_2", resourceCulture);
            }
        }
        
        public static string PRM_982_1 {
            get {
                return ResourceManager.GetString("PRM_982_1", resourceCulture);
            }
        }
        
        public static string PRM_982_2 {
            get {
                return ResourceManager.GetString("PRM_982_2", resourceCulture);
            }
        }
        
        public static string PRM_986_1 {
            get {
                return ResourceManager.GetString("PRM_986_1", resourceCulture);
            }
        }
        
        public static string PRM_986_2 {
            get {
                return ResourceManager.GetString("PRM_986_2", resourceCulture);
            }
        }
        
        public static string PRM_988_1 {
            get {
                return ResourceManager.GetString("PRM_988_1", resourceCulture);
            }
        }
        
        public static string PRM_988_2 {
            get {
                return ResourceManager.GetString("PRM_988_2", resourceCulture);
            }
        }
        
        public static string PRM_989_1 {
            get {
                return ResourceManager.GetString("PRM_989_1", resourceCulture);
            }
        }
        
        public static string PRM_989_2 {
            get {
                return ResourceManager.GetString("PRM_989_2", resourceCulture);
            }
        }
        
        public static string PRM_99_1 {
            get {
                return ResourceManager.GetString("PRM_99_1", resourceCulture);
            }
        }
        
        public static string PRM_99_2 {
            get {
                return ResourceManager.GetString("PRM_99_2", resourceCulture);
            }
        }
        
        public static string PRM_990_1 {
            get {
                return ResourceManager.GetString("PRM_990_1", resourceCulture);
            }
        }
        
        public static string PRM_990_2 {
            get {
                return ResourceManager.GetString("PRM_990_2", resourceCulture);
            }
        }
        
        public static string PRM_991_1 {
            get {
                return ResourceManager.GetString("PRM_991_1", resourceCulture);
            }
        }
        
        public static string PRM_991_2 {
            get {
                return ResourceManager.GetString("PRM_991_2", resourceCulture);
            }
        }
        
        public static string PRM_992_1 {
            get {
                return ResourceManager.GetString("PRM_992_1", resourceCulture);
            }
        }
        
        public static string PRM_992_2 {
            get {
                return ResourceManager.GetString("PRM_992_2", resourceCulture);
            }
        }
        
        public static string PRM_993_1 {
            get {
                return ResourceManager.GetString("PRM_993_1", resourceCulture);
            }
        }
        
        public static string PRM_993_2 {
            get {
                return ResourceManager.GetString("PRM_993_2", resourceCulture);
            }
        }
        
        public static string PRM_994_1 {
            get {
                return ResourceManager.GetString("PRM_994_1", resourceCulture);
            }
        }
        
        public static string PRM_994_2 {
            get {
                return ResourceManager.GetString("PRM_994_2", resourceCulture);
            }
        }
        
        public static string PRM_995_1 {
            get {
                return ResourceManager.GetString("PRM_995_1", resourceCulture);
            }
        }
        
        public static string PRM_995_2 {
            get {
                return ResourceManager.GetString("PRM_995_2", resourceCulture);
            }
        }
        
        public static string PRM_996_1 {
            get {
                return ResourceManager.GetString("PRM_996_1", resourceCulture);
            }
        }
        
        public static string PRM_996_2 {
            get {
                return ResourceManager.GetString("PRM_996_2", resourceCulture);
            }
        }
        
        public static string PRM_997_1 {
            get {
                return ResourceManager.GetString("PRM_997_1", resourceCulture);
            }
        }
        
        public static string PRM_997_2 {
            get {
                return ResourceManager.GetString("PRM_997_2", resourceCulture);
            }
        }
        
        public static string PRM_998_1 {
            get {
                return ResourceManager.GetString("PRM_998_1", resourceCulture);
            }
        }
        
        public static string PRM_998_2 {
            get {
                return ResourceManager.GetString("PRM_998_2", resourceCulture);
            }
        }
        
        public static string PRM_999_1 {
            get {
                return ResourceManager.GetString("PRM_999_1", resourceCulture);
            }
        }
        
        public static string PRM_999_2 {
            get {
                return ResourceManager.GetString("PRM_999_2", resourceCulture);
            }
        }
        
        public static string PZD_0_1 {
            get {
                return ResourceManager.GetString("PZD_0_1", resourceCulture);
            }
        }
        
        public static string PZD_0_2 {
            get {
                return ResourceManager.GetString("PZD_0_2", resourceCulture);
            }
        }
        
        public static string PZD_10_1 {
            get {
                return ResourceManager.GetString("PZD_10_1", resourceCulture);
            }
        }
        
        public static string PZD_10_2 {
            get {
                return ResourceManager.GetString("PZD_10_2", resourceCulture);
            }
        }
        
        public static string PZD_100_1 {
            get {
                return ResourceManager.GetString("PZD_100_1", resourceCulture);
            }
        }
        
        public static string PZD_100_2 {
            get {
                return ResourceManager.GetString("PZD_100_2", resourceCulture);
            }
        }
        
        public static string PZD_1000_1 {
            get {
                return ResourceManager.GetString("PZD_1000_1", resourceCulture);
            }
        }
        
        public static string PZD_1000_2 {
            get {
                return ResourceManager.GetString("PZD_1000_2", resourceCulture);
            }
        }
        
        public static string PZD_1001_1 {
            get {
                return ResourceManager.GetString("PZD_1001_1", resourceCulture);
            }
        }
        
        public static string PZD_1001_2 {
            get {
                return ResourceManager.GetString("PZD_1001_2", resourceCulture);
            }
        }
        
        public static string PZD_1002_1 {
            get {
                return ResourceManager.GetString("PZD_1002_1", resourceCulture);
            }
        }
        
        public static string PZD_1002_2 {
            get {
                return ResourceManager.GetString("PZD_1002_2", resourceCulture);
            }
        }
        
        public static string PZD_1003_1 {
            get {
                return ResourceManager.GetString("PZD_1003_1", resourceCulture);
            }
        }
        
        public static string PZD_1003_2 {
            get {
                return ResourceManager.GetString("PZD_1003_2", resourceCulture);
            }
        }
        
        public static string PZD_1004_1 {
            get {
                return ResourceManager.GetString("PZD_1004_1", resourceCulture);
            }
        }
        
        public static string PZD_1004_2 {
            get {
                return ResourceManager.GetString("PZD_1004_2", resourceCulture);
            }
        }
        
        public static string PZD_1005_1 {
            get {
                return ResourceManager.GetString("PZD_1005_1", resourceCulture);
            }
        }
        
        public static string PZD_1005_2 {
            get {
                return ResourceManager.GetString("PZD_1005_2", resourceCulture);
            }
        }
        
        public static string PZD_1006_1 {
            get {
                return ResourceManager.GetString("PZD_1006_1", resourceCulture);
            }
        }
        
        public static string PZD_1006_2 {
            get {
                return ResourceManager.GetString("PZD_1006_2", resourceCulture);
            }
        }
        
        public static string PZD_1007_1 {
            get {
                return ResourceManager.GetString("PZD_1007_1", resourceCulture);
            }
        }
        
        public static string PZD_1007_2 {
            get {
                return ResourceManager.GetString("PZD_1007_2", resourceCulture);
            }
        }
        
        public static string PZD_1008_1 {
            get {
                return ResourceManager.GetString("PZD_1008_1", resourceCulture);
            }
        }
        
        public static string PZD_1008_2 {
            get {
                return ResourceManager.GetString("PZD_1008_2", resourceCulture);
            }
        }
        
        public static string PZD_1009_1 {
            get {
                return ResourceManager.GetString("PZD_1009_1", resourceCulture);
            }
        }
        
        public static string PZD_1009_2 {
            get {
                return ResourceManager.GetString("PZD_1009_2", resourceCulture);
            }
        }
        
        public static string PZD_101_1 {
            get {
                return ResourceManager.GetString("PZD_101_1", resourceCulture);
            }
        }
        
        public static string PZD_101_2 {
            get {
                return ResourceManager.GetString("PZD_101_2", resourceCulture);
            }
        }
        
        public static string PZD_1010_1 {
            get {
                return ResourceManager.GetString("PZD_1010_1", resourceCulture);
            }
        }
        
        public static string PZD_1010_2 {
            get {
                return ResourceManager.GetString("PZD_1010_2", resourceCulture);
            }
        }
        
        public static string PZD_1011_1 {
            get {
                return ResourceManager.GetString("PZD_1011_1", resourceCulture);
            }
        }
        
        public static string PZD_1012_1 {
            get {
                return ResourceManager.GetString("PZD_1012_1", resourceCulture);
            }
        }
        
        public static string PZD_1012_2 {
            get {
                return ResourceManager.GetString("PZD_1012_2", resourceCulture);
            }
        }
        
        public static string PZD_1013_1 {
            get {
                return ResourceManager.GetString("PZD_1013_1", resourceCulture);
            }
        }
        
        public static string PZD_1013_2 {
            get {
                return ResourceManager.GetString("PZD_1013_2", resourceCulture);
            }
        }
        
        public static string PZD_1014_1 {
            get {
                return ResourceManager.GetString("PZD_1014_1", resourceCulture);
            }
        }
        
        public static string PZD_1015_1 {
            get {
                return ResourceManager.GetString("PZD_1015_1", resourceCulture);
            }
        }
        
        public static string PZD_1016_1 {
            get {
                return ResourceManager.GetString("PZD_1016_1", resourceCulture);
            }
        }
        
        public static string PZD_1017_1 {
            get {
                return ResourceManager.GetString("PZD_1017_1", resourceCulture);
            }
        }
        
        public static string PZD_1017_2 {
            get {
                return ResourceManager.GetString("PZD_1017_2", resourceCulture);
            }
        }
        
        public static string PZD_1018_1 {
            get {
                return ResourceManager.GetString("PZD_1018_1", resourceCulture);
            }
        }
        
        public static string PZD_1019_1 {
            get {
                return ResourceManager.GetString("PZD_1019_1", resourceCulture);
            }
        }
        
        public static string PZD_102_1 {
            get {
                return ResourceManager.GetString("PZD_102_1", resourceCulture);
            }
        }
        
        public static string PZD_102_2 {
            get {
                return ResourceManager.GetString("PZD_102_2", resourceCulture);
            }
        }
        
        public static string PZD_1020_1 {
            get {
                return ResourceManager.GetString("PZD_1020_1", resourceCulture);
            }
        }
        
        public static string PZD_1021_1 {
            get {
                return ResourceManager.GetString("PZD_1021_1", resourceCulture);
            }
        }
        
        public static string PZD_1022_1 {
            get {
                return ResourceManager.GetString("PZD_1022_1", resourceCulture);
            }
        }
        
        public static string PZD_1023_1 {
            get {
                return ResourceManager.GetString("PZD_1023_1", resourceCulture);
            }
        }
        
        public static string PZD_1024_1 {
            get {
                return ResourceManager.GetString("PZD_1024_1", resourceCulture);
            }
        }
        
        public static string PZD_1025_1 {
            get {
                return ResourceManager.GetString("PZD_1025_1", resourceCulture);
            }
        }
        
        public static string PZD_1026_1 {
            get {
                return ResourceManager.GetString("PZD_1026_1", resourceCulture);
            }
        }
        
        public static string PZD_1027_1 {
            get {
                return ResourceManager.GetString("PZD_1027_1", resourceCulture);
            }
        }
        
        public static string PZD_1028_1 {
            get {
                return ResourceManager.GetString("PZD_1028_1", resourceCulture);
            }
        }
        
        public static string PZD_1029_1 {
            get {
                return ResourceManager.GetString("PZD_1029_1", resourceCulture);
            }
        }
        
        public static string PZD_103_1 {
            get {
                return ResourceManager.GetString("PZD_103_1", resourceCulture);
            }
        }
        
        public static string PZD_103_2 {
            get {
                return ResourceManager.GetString("PZD_103_2", resourceCulture);
            }
        }
        
        public static string PZD_1030_1 {
            get {
                return ResourceManager.GetString("PZD_1030_1", resourceCulture);
            }
        }
        
        public static string PZD_1030_2 {
            get {
                return ResourceManager.GetString("PZD_1030_2", resourceCulture);
            }
        }
        
        public static string PZD_1031_1 {
            get {
                return ResourceManager.GetString("PZD_1031_1", resourceCulture);
            }
        }
        
        public static string PZD_1031_2 {
            get {
                return ResourceManager.GetString("PZD_1031_2", resourceCulture);
            }
        }
        
        public static string PZD_1032_1 {
            get {
                return ResourceManager.GetString("PZD_1032_1", resourceCulture);
            }
        }
        
        public static string PZD_1032_2 {
            get {
                return ResourceManager.GetString("PZD_1032_2", resourceCulture);
            }
        }
        
        public static string PZD_1033_1 {
            get {
                return ResourceManager.GetString("PZD_1033_1", resourceCulture);
            }
        }
        
        public static string PZD_1033_2 {
            get {
                return ResourceManager.GetString("PZD_1033_2", resourceCulture);
            }
        }
        
        public static string PZD_1034_1 {
            get {
                return ResourceManager.GetString("PZD_1034_1", resourceCulture);
            }
        }
        
        public static string PZD_1034_2 {
            get {
                return ResourceManager.GetString("PZD_1034_2", resourceCulture);
            }
        }
        
        public static string PZD_1035_1 {
            get {
                return ResourceManager.GetString("PZD_1035_1", resourceCulture);
            }
        }
        
        public static string PZD_1035_2 {
            get {
                return ResourceManager.GetString("PZD_1035_2", resourceCulture);
            }
        }
        
        public static string PZD_1036_1 {
            get {
                return ResourceManager.GetString("PZD_1036_1", resourceCulture);
            }
        }
        
        public static string PZD_1036_2 {
            get {
                return ResourceManager.GetString("PZD_1036_2", resourceCulture);
            }
        }
        
        public static string PZD_1037_1 {
            get {
                return ResourceManager.GetString("PZD_1037_1", resourceCulture);
            }
        }
        
        public static string PZD_1037_2 {
            get {
                return ResourceManager.GetString("PZD_1037_2", resourceCulture);
            }
        }
        
        public static string PZD_1038_1 {
            get {
                return ResourceManager.GetString("PZD_1038_1", resourceCulture);
            }
        }
        
        public static string PZD_1038_2 {
            get {
                return ResourceManager.GetString("PZD_1038_2", resourceCulture);
            }
        }
        
        public static string PZD_1039_1 {
            get {
                return ResourceManager.GetString("PZD_1039_1", resourceCulture);
            }
        }
        
        public static string PZD_1039_2 {
            get {
                return ResourceManager.GetString("PZD_1039_2", resourceCulture);
            }
        }
        
        public static string PZD_104_1 {
            get {
                return ResourceManager.GetString("PZD_104_1", resourceCulture);
            }
        }
        
        public static string PZD_104_2 {
            get {
                return ResourceManager.GetString("PZD_104_2", resourceCulture);
            }
        }
        
        public static string PZD_1040_1 {
            get {
                return ResourceManager.GetString("PZD_1040_1", resourceCulture);
            }
        }
        
        public static string PZD_1040_2 {
            get {
                return ResourceManager.GetString("PZD_1040_2", resourceCulture);
            }
        }
        
        public static string PZD_1041_1 {
            get {
                return ResourceManager.GetString("PZD_1041_1", resourceCulture);
            }
        }
        
        public static string PZD_1041_2 {
            get {
                return ResourceManager.GetString("PZD_1041_2", resourceCulture);
            }
        }
        
        public static string PZD_1042_1 {
            get {
                return ResourceManager.GetString("PZD_1042_1", resourceCulture);
            }
        }
        
        public static string PZD_1042_2 {
            get {
                return ResourceManager.GetString("PZD_1042_2", resourceCulture);
            }
        }
        
        public static string PZD_1043_1 {
            get {
                return ResourceManager.GetString("PZD_1043_1", resourceCulture);
            }
        }
        
        public static string PZD_1043_2 {
            get {
                return ResourceManager.GetString("PZD_1043_2", resourceCulture);
            }
        }
        
        public static string PZD_1044_1 {
            get {
                return ResourceManager.GetString("PZD_1044_1", resourceCulture);
            }
        }
        
        public static string PZD_1044_2 {
            get {
                return ResourceManager.GetString("PZD_1044_2", resourceCulture);
            }
        }
        
        public static string PZD_1045_1 {
            get {
                return ResourceManager.GetString("PZD_1045_1", resourceCulture);
            }
        }
        
        public static string PZD_1045_2 {
            get {
                return ResourceManager.GetString("PZD_1045_2", resourceCulture);
            }
        }
        
        public static string PZD_1046_1 {
            get {
                return ResourceManager.GetString("PZD_1046_1", resourceCulture);
            }
        }
        
        public static string PZD_1046_2 {
            get {
                return ResourceManager.GetString("PZD_1046_2", resourceCulture);
            }
        }
        
        public static string PZD_1047_1 {
            get {
                return ResourceManager.GetString("PZD_1047_1", resourceCulture);
            }
        }
        
        public static string PZD_1047_2 {
            get {
                return ResourceManager.GetString("PZD_1047_2", resourceCulture);
            }
        }
        
        public static string PZD_1048_1 {
            get {
                return ResourceManager.GetString("PZD_1048_1", resourceCulture);
            }
        }
        
        public static string PZD_1048_2 {
            get {
                return ResourceManager.GetString("PZD_1048_2", resourceCulture);
            }
        }
        
        public static string PZD_1049_1 {
            get {
                return ResourceManager.GetString("PZD_1049_1", resourceCulture);
            }
        }
        
        public static string PZD_1049_2 {
            get {
                return ResourceManager.GetString("PZD_1049_2", resourceCulture);
            }
        }
        
        public static string PZD_105_1 {
            get {
                return ResourceManager.GetString("PZD_105_1", resourceCulture);
            }
        }
        
        public static string PZD_105_2 {
            get {
                return ResourceManager.GetString("PZD_105_2", resourceCulture);
            }
        }
        
        public static string PZD_1050_1 {
            get {
                return ResourceManager.GetString("PZD_1050_1", resourceCulture);
            }
        }
        
        public static string PZD_1050_2 {
            get {
                return ResourceManager.GetString("PZD_1050_2", resourceCulture);
            }
        }
        
        public static string PZD_1051_1 {
            get {
                return ResourceManager.GetString("PZD_1051_1", resourceCulture);
            }
        }
        
        public static string PZD_1051_2 {
            get {
                return ResourceManager.GetString("PZD_1051_2", resourceCulture);
            }
        }
        
        public static string PZD_1052_1 {
            get {
                return ResourceManager.GetString("PZD_1052_1", resourceCulture);
            }
        }
        
        public static string PZD_1052_2 {
            get {
                return ResourceManager.GetString("PZD_1052_2", resourceCulture);
            }
        }
        
        public static string PZD_1053_1 {
            get {
                return ResourceManager.GetString("PZD_1053_1", resourceCulture);
            }
        }
        
        public static string PZD_1053_2 {
            get {
                return ResourceManager.GetString("PZD_1053_2", resourceCulture);
            }
        }
        
        public static string PZD_1054_1 {
            get {
                return ResourceManager.GetString("PZD_1054_1", resourceCulture);
            }
        }
        
        public static string PZD_1054_2 {
            get {
                return ResourceManager.GetString("PZD_1054_2", resourceCulture);
            }
        }
        
        public static string PZD_1055_1 {
            get {
                return ResourceManager.GetString("PZD_1055_1", resourceCulture);
            }
        }
        
        public static string PZD_1055_2 {
            get {
                return ResourceManager.GetString("PZD_1055_2", resourceCulture);
            }
        }
        
        public static string PZD_1056_1 {
            get {
                return ResourceManager.GetString("PZD_1056_1", resourceCulture);
            }
        }
        
        public static string PZD_1056_2 {
            get {
                return ResourceManager.GetString("PZD_1056_2", resourceCulture);
            }
        }
        
        public static string PZD_1057_1 {
            get {
                return ResourceManager.GetString("PZD_1057_1", resourceCulture);
            }
        }
        
        public static string PZD_1057_2 {
            get {
                return ResourceManager.GetString("PZD_1057_2", resourceCulture);
            }
        }
    }
}
