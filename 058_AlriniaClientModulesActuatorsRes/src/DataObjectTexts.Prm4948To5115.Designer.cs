namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class DataObjectTexts {
        
        public static string PRM_4948_2 {
            get {
                return ResourceManager.GetString("PRM_4948_2", resourceCulture);
            }
        }
        
        public static string PRM_4949_1 {
            get {
                return ResourceManager.GetString("PRM_4949_1", resourceCulture);
            }
        }
        
        public static string PRM_495_1 {
            get {
                return ResourceManager.GetString("PRM_495_1", resourceCulture);
            }
        }
        
        public static string PRM_495_2 {
            get {
                return ResourceManager.GetString("PRM_495_2", resourceCulture);
            }
        }
        
        public static string PRM_4950_1 {
            get {
                return ResourceManager.GetString("PRM_4950_1", resourceCulture);
            }
        }
        
        public static string PRM_4951_1 {
            get {
                return ResourceManager.GetString("PRM_4951_1", resourceCulture);
            }
        }
        
        public static string PRM_4952_1 {
            get {
                return ResourceManager.GetString("PRM_4952_1", resourceCulture);
            }
        }
        
        public static string PRM_4953_1 {
            get {
                return ResourceManager.GetString("PRM_4953_1", resourceCulture);
            }
        }
        
        public static string PRM_4953_2 {
            get {
                return ResourceManager.GetString("PRM_4953_2", resourceCulture);
            }
        }
        
        public static string PRM_4956_1 {
            get {
                return ResourceManager.GetString("PRM_4956_1", resourceCulture);
            }
        }
        
        public static string PRM_4956_2 {
            get {
                return ResourceManager.GetString("PRM_4956_2", resourceCulture);
            }
        }
        
        public static string PRM_4957_1 {
            get {
                return ResourceManager.GetString("PRM_4957_1", resourceCulture);
            }
        }
        
        public static string PRM_4957_2 {
            get {
                return ResourceManager.GetString("PRM_4957_2", resourceCulture);
            }
        }
        
        public static string PRM_4958_1 {
            get {
                return ResourceManager.GetString("PRM_4958_1", resourceCulture);
            }
        }
        
        public static string PRM_4958_2 {
            get {
                return ResourceManager.GetString("PRM_4958_2", resourceCulture);
            }
        }
        
        public static string PRM_4959_1 {
            get {
                return ResourceManager.GetString("PRM_4959_1", resourceCulture);
            }
        }
        
        public static string PRM_4959_2 {
            get {
                return ResourceManager.GetString("PRM_4959_2", resourceCulture);
            }
        }
        
        public static string PRM_496_1 {
            get {
                return ResourceManager.GetString("PRM_496_1", resourceCulture);
            }
        }
        
        public static string PRM_496_2 {
            get {
                return ResourceManager.GetString("PRM_496_2", resourceCulture);
            }
        }
        
        public static string PRM_4960_1 {
            get {
                return ResourceManager.GetString("PRM_4960_1", resourceCulture);
            }
        }
        
        public static string PRM_4960_2 {
            get {
                return ResourceManager.GetString("PRM_4960_2", resourceCulture);
            }
        }
        
        public static string PRM_4961_1 {
            get {
                return ResourceManager.GetString("PRM_4961_1", resourceCulture);
            }
        }
        
        public static string PRM_4961_2 {
            get {
                return ResourceManager.GetString("PRM_4961_2", resourceCulture);
            }
        }
        
        public static string PRM_4962_1 {
            get {
                return ResourceManager.GetString("PRM_4962_1", resourceCulture);
            }
        }
        
        public static string PRM_4962_2 {
            get {
                return ResourceManager.GetString("PRM_4962_2", resourceCulture);
            }
        }
        
        public static string PRM_4963_1 {
            get {
                return ResourceManager.GetString("PRM_4963_1", resourceCulture);
            }
        }
        
        public static string PRM_4963_2 {
            get {
                return ResourceManager.GetString("PRM_4963_2", resourceCulture);
            }
        }
        
        public static string PRM_4964_1 {
            get {
                return ResourceManager.GetString("PRM_4964_1", resourceCulture);
            }
        }
        
        public static string PRM_4964_2 {
            get {
                return ResourceManager.GetString("PRM_4964_2", resourceCulture);
            }
        }
        
        public static string PRM_4965_1 {
            get {
                return ResourceManager.GetString("PRM_4965_1", resourceCulture);
            }
        }
        
        public static string PRM_4965_2 {
            get {
                return ResourceManager.GetString("PRM_4965_2", resourceCulture);
            }
        }
        
        public static string PRM_4966_1 {
            get {
                return ResourceManager.GetString("PRM_4966_1", resourceCulture);
            }
        }
        
        public static string PRM_4966_2 {
            get {
                return ResourceManager.GetString("PRM_4966_2", resourceCulture);
            }
        }
        
        public static string PRM_4967_1 {
            get {
                return ResourceManager.GetString("PRM_4967_1", resourceCulture);
            }
        }
        
        public static string PRM_4967_2 {
            get {
                return ResourceManager.GetString("PRM_4967_2", resourceCulture);
            }
        }
        
        public static string PRM_4968_1 {
            get {
                return ResourceManager.GetString("PRM_4968_1", resourceCulture);
            }
        }
        
        public static string PRM_4968_2 {
            get {
                return ResourceManager.GetString("PRM_4968_2", resourceCulture);
            }
        }
        
        public static string PRM_4969_1 {
            get {
                return ResourceManager.GetString("PRM_4969_1", resourceCulture);
            }
        }
        
        public static string PRM_4969_2 {
            get {
                return ResourceManager.GetString("PRM_4969_2", resourceCulture);
            }
        }
        
        public static string PRM_497_1 {
            get {
                return ResourceManager.GetString("PRM_497_1", resourceCulture);
            }
        }
        
        public static string PRM_497_1_PF {
            get {
                return ResourceManager.GetString("PRM_497_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_497_2 {
            get {
                return ResourceManager.GetString("PRM_497_2", resourceCulture);
            }
        }
        
        public static string PRM_497_2_PF {
            get {
                return ResourceManager.GetString("PRM_497_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_4970_1 {
            get {
                return ResourceManager.GetString("PRM_4970_1", resourceCulture);
            }
        }
        
        public static string PRM_4971_1 {
            get {
                return ResourceManager.GetString("PRM_4971_1", resourceCulture);
            }
        }
        
        public static string PRM_4972_1 {
            get {
                return ResourceManager.GetString("PRM_4972_1", resourceCulture);
            }
        }
        
        public static string PRM_4973_1 {
            get {
                return ResourceManager.GetString("PRM_4973_1", resourceCulture);
            }
        }
        
        public static string PRM_4974_1 {
            get {
                return ResourceManager.GetString("PRM_4974_1", resourceCulture);
            }
        }
        
        public static string PRM_4975_1 {
            get {
                return ResourceManager.GetString("PRM_4975_1", resourceCulture);
            }
        }
        
        public static string PRM_4976_1 {
            get {
                return ResourceManager.GetString("PRM_4976_1", resourceCulture);
            }
        }
        
        public static string PRM_4977_1 {
            get {
                return ResourceManager.GetString("PRM_4977_1", resourceCulture);
            }
        }
        
        public static string PRM_4978_1 {
            get {
                return ResourceManager.GetString("PRM_4978_1", resourceCulture);
            }
        }
        
        public static string PRM_4979_1 {
            get {
                return ResourceManager.GetString("PRM_4979_1", resourceCulture);
            }
        }
        
        public static string PRM_498_1 {
            get {
                return ResourceManager.GetString("PRM_498_1", resourceCulture);
            }
        }
        
        public static string PRM_498_2 {
            get {
                return ResourceManager.GetString("PRM_498_2", resourceCulture);
            }
        }
        
        public static string PRM_4980_1 {
            get {
                return ResourceManager.GetString("PRM_4980_1", resourceCulture);
            }
        }
        
        public static string PRM_4981_1 {
            get {
                return ResourceManager.GetString("PRM_4981_1", resourceCulture);
            }
        }
        
        public static string PRM_4982_1 {
            get {
                return ResourceManager.GetString("PRM_4982_1", resourceCulture);
            }
        }
        
        public static string PRM_4983_1 {
            get {
                return ResourceManager.GetString("PRM_4983_1", resourceCulture);
            }
        }
        
        public static string PRM_4984_1 {
            get {
                return ResourceManager.GetString("PRM_4984_1", resourceCulture);
            }
        }
        
        public static string PRM_4985_1 {
            get {
                return ResourceManager.GetString("PRM_4985_1", resourceCulture);
            }
        }
        
        public static string PRM_4986_1 {
            get {
                return ResourceManager.GetString("PRM_4986_1", resourceCulture);
            }
        }
        
        public static string PRM_4987_1 {
            get {
                return ResourceManager.GetString("PRM_4987_1", resourceCulture);
            }
        }
        
        public static string PRM_4988_1 {
            get {
                return ResourceManager.GetString("PRM_4988_1", resourceCulture);
            }
        }
        
        public static string PRM_4989_1 {
            get {
                return ResourceManager.GetString("PRM_4989_1", resourceCulture);
            }
        }
        
        public static string PRM_499_1 {
            get {
                return ResourceManager.GetString("PRM_499_1", resourceCulture);
            }
        }
        
        public static string PRM_499_1_PF {
            get {
                return ResourceManager.GetString("PRM_499_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_499_2 {
            get {
                return ResourceManager.GetString("PRM_499_2", resourceCulture);
            }
        }
        
        public static string PRM_499_2_PF {
            get {
                return ResourceManager.GetString("PRM_499_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_4990_1 {
            get {
                return ResourceManager.GetString("PRM_4990_1", resourceCulture);
            }
        }
        
        public static string PRM_4991_1 {
            get {
                return ResourceManager.GetString("PRM_4991_1", resourceCulture);
            }
        }
        
        public static string PRM_4992_1 {
            get {
                return ResourceManager.GetString("PRM_4992_1", resourceCulture);
            }
        }
        
        public static string PRM_4993_1 {
            get {
                return ResourceManager.GetString("PRM_4993_1", resourceCulture);
            }
        }
        
        public static string PRM_4994_1 {
            get {
                return ResourceManager.GetString("PRM_4994_1", resourceCulture);
            }
        }
        
        public static string PRM_4995_1 {
            get {
                return ResourceManager.GetString("PRM_4995_1", resourceCulture);
            }
        }
        
        public static string PRM_4996_1 {
            get {
                return ResourceManager.GetString("PRM_4996_1", resourceCulture);
            }
        }
        
        public static string PRM_4997_1 {
            get {
                return ResourceManager.GetString("PRM_4997_1", resourceCulture);
            }
        }
        
        public static string PRM_4998_1 {
            get {
                return ResourceManager.GetString("PRM_4998_1", resourceCulture);
            }
        }
        
        public static string PRM_4999_1 {
            get {
                return ResourceManager.GetString("PRM_4999_1", resourceCulture);
            }
        }
        
        public static string PRM_5_1 {
            get {
                return ResourceManager.GetString("PRM_5_1", resourceCulture);
            }
        }
        
        public static string PRM_5_2 {
            get {
                return ResourceManager.GetString("PRM_5_2", resourceCulture);
            }
        }
        
        public static string PRM_500_1 {
            get {
                return ResourceManager.GetString("PRM_500_1", resourceCulture);
            }
        }
        
        public static string PRM_500_2 {
            get {
                return ResourceManager.GetString("PRM_500_2", resourceCulture);
            }
        }
        
        public static string PRM_5000_1 {
            get {
                return ResourceManager.GetString("PRM_5000_1", resourceCulture);
            }
        }
        
        public static string PRM_5001_1 {
            get {
                return ResourceManager.GetString("PRM_5001_1", resourceCulture);
            }
        }
        
        public static string PRM_5002_1 {
            get {
                return ResourceManager.GetString("PRM_5002_1", resourceCulture);
            }
        }
        
        public static string PRM_5003_1 {
            get {
                return ResourceManager.GetString("PRM_5003_1", resourceCulture);
            }
        }
        
        public static string PRM_5004_1 {
            get {
                return ResourceManager.GetString("PRM_5004_1", resourceCulture);
            }
        }
        
        public static string PRM_5005_1 {
            get {
                return ResourceManager.GetString("PRM_5005_1", resourceCulture);
            }
        }
        
        public static string PRM_5006_1 {
            get {
                return ResourceManager.GetString("PRM_5006_1", resourceCulture);
            }
        }
        
        public static string PRM_5007_1 {
            get {
                return ResourceManager.GetString("PRM_5007_1", resourceCulture);
            }
        }
        
        public static string PRM_5008_1 {
            get {
                return ResourceManager.GetString("PRM_5008_1", resourceCulture);
            }
        }
        
        public static string PRM_5009_1 {
            get {
                return ResourceManager.GetString("PRM_5009_1", resourceCulture);
            }
        }
        
        public static string PRM_501_1 {
            get {
                return ResourceManager.GetString("PRM_501_1", resourceCulture);
            }
        }
        
        public static string PRM_501_1_PF {
            get {
                return ResourceManager.GetString("PRM_501_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_501_2 {
            get {
                return ResourceManager.GetString("PRM_501_2", resourceCulture);
            }
        }
        
        public static string PRM_501_2_PF {
            get {
                return ResourceManager.GetString("PRM_501_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_5010_1 {
            get {
                return ResourceManager.GetString("PRM_5010_1", resourceCulture);
            }
        }
        
        public static string PRM_5011_1 {
            get {
                return ResourceManager.GetString("PRM_5011_1", resourceCulture);
            }
        }
        
        public static string PRM_5012_1 {
            get {
                return ResourceManager.GetString("PRM_5012_1", resourceCulture);
            }
        }
        
        public static string PRM_5013_1 {
            get {
                return ResourceManager.GetString("PRM_5013_1", resourceCulture);
            }
        }
        
        public static string PRM_5014_1 {
            get {
                return ResourceManager.GetString("PRM_5014_1", resourceCulture);
            }
        }
        
        public static string PRM_5015_1 {
            get {
                return ResourceManager.GetString("PRM_5015_1", resourceCulture);
            }
        }
        
        public static string PRM_5016_1 {
            get {
                return ResourceManager.GetString("PRM_5016_1", resourceCulture);
            }
        }
        
        public static string PRM_5017_1 {
            get {
                return ResourceManager.GetString("PRM_5017_1", resourceCulture);
            }
        }
        
        public static string PRM_5018_1 {
            get {
                return ResourceManager.GetString("PRM_5018_1", resourceCulture);
            }
        }
        
        public static string PRM_5019_1 {
            get {
                return ResourceManager.GetString("PRM_5019_1", resourceCulture);
            }
        }
        
        public static string PRM_502_1 {
            get {
                return ResourceManager.GetString("PRM_502_1", resourceCulture);
            }
        }
        
        public static string PRM_502_1_PF {
            get {
                return ResourceManager.GetString("PRM_502_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_502_2 {
            get {
                return ResourceManager.GetString("PRM_502_2", resourceCulture);
            }
        }
        
        public static string PRM_502_2_PF {
            get {
                return ResourceManager.GetString("PRM_502_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_5020_1 {
            get {
                return ResourceManager.GetString("PRM_5020_1", resourceCulture);
            }
        }
        
        public static string PRM_5021_1 {
            get {
                return ResourceManager.GetString("PRM_5021_1", resourceCulture);
            }
        }
        
        public static string PRM_5022_1 {
            get {
                return ResourceManager.GetString("PRM_5022_1", resourceCulture);
            }
        }
        
        public static string PRM_5023_1 {
            get {
                return ResourceManager.GetString("PRM_5023_1", resourceCulture);
            }
        }
        
        public static string PRM_5024_1 {
            get {
                return ResourceManager.GetString("PRM_5024_1", resourceCulture);
            }
        }
        
        public static string PRM_5025_1 {
            get {
                return ResourceManager.GetString("PRM_5025_1", resourceCulture);
            }
        }
        
        public static string PRM_5026_1 {
            get {
                return ResourceManager.GetString("PRM_5026_1", resourceCulture);
            }
        }
        
        public static string PRM_5027_1 {
            get {
                return ResourceManager.GetString("PRM_5027_1", resourceCulture);
            }
        }
        
        public static string PRM_5028_1 {
            get {
                return ResourceManager.GetString("PRM_5028_1", resourceCulture);
            }
        }
        
        public static string PRM_5029_1 {
            get {
                return ResourceManager.GetString("PRM_5029_1", resourceCulture);
            }
        }
        
        public static string PRM_503_1 {
            get {
                return ResourceManager.GetString("PRM_503_1", resourceCulture);
            }
        }
        
        public static string PRM_503_2 {
            get {
                return ResourceManager.GetString("PRM_503_2", resourceCulture);
            }
        }
        
        public static string PRM_5030_1 {
            get {
                return ResourceManager.GetString("PRM_5030_1", resourceCulture);
            }
        }
        
        public static string PRM_5031_1 {
            get {
                return ResourceManager.GetString("PRM_5031_1", resourceCulture);
            }
        }
        
        public static string PRM_5032_1 {
            get {
                return ResourceManager.GetString("PRM_5032_1", resourceCulture);
            }
        }
        
        public static string PRM_5033_1 {
            get {
                return ResourceManager.GetString("PRM_5033_1", resourceCulture);
            }
        }
        
        public static string PRM_5034_1 {
            get {
                return ResourceManager.GetString("PRM_5034_1", resourceCulture);
            }
        }
        
        public static string PRM_5035_1 {
            get {
                return ResourceManager.GetString("PRM_5035_1", resourceCulture);
            }
        }
        
        public static string PRM_5036_1 {
            get {
                return ResourceManager.GetString("PRM_5036_1", resourceCulture);
            }
        }
        
        public static string PRM_504_1 {
            get {
                return ResourceManager.GetString("PRM_504_1", resourceCulture);
            }
        }
        
        public static string PRM_504_2 {
            get {
                return ResourceManager.GetString("PRM_504_2", resourceCulture);
            }
        }
        
        public static string PRM_5041_1 {
            get {
                return ResourceManager.GetString("PRM_5041_1", resourceCulture);
            }
        }
        
        public static string PRM_5042_1 {
            get {
                return ResourceManager.GetString("PRM_5042_1", resourceCulture);
            }
        }
        
        public static string PRM_5043_1 {
            get {
                return ResourceManager.GetString("PRM_5043_1", resourceCulture);
            }
        }
        
        public static string PRM_5044_1 {
            get {
                return ResourceManager.GetString("PRM_5044_1", resourceCulture);
            }
        }
        
        public static string PRM_5045_1 {
            get {
                return ResourceManager.GetString("PRM_5045_1", resourceCulture);
            }
        }
        
        public static string PRM_5046_1 {
            get {
                return ResourceManager.GetString("PRM_5046_1", resourceCulture);
            }
        }
        
        public static string PRM_5047_1 {
            get {
                return ResourceManager.GetString("PRM_5047_1", resourceCulture);
            }
        }
        
        public static string PRM_5048_1 {
            get {
                return ResourceManager.GetString("PRM_5048_1", resourceCulture);
            }
        }
        
        public static string PRM_5049_1 {
            get {
                return ResourceManager.GetString("PRM_5049_1", resourceCulture);
            }
        }
        
        public static string PRM_505_1 {
            get {
                return ResourceManager.GetString("PRM_505_1", resourceCulture);
            }
        }
        
        public static string PRM_505_2 {
            get {
                return ResourceManager.GetString("PRM_505_2", resourceCulture);
            }
        }
        
        public static string PRM_5050_1 {
            get {
                return ResourceManager.GetString("PRM_5050_1", resourceCulture);
            }
        }
        
        public static string PRM_5051_1 {
            get {
                return ResourceManager.GetString("PRM_5051_1", resourceCulture);
            }
        }
        
        public static string PRM_5052_1 {
            get {
                return ResourceManager.GetString("PRM_5052_1", resourceCulture);
            }
        }
        
        public static string PRM_5053_1 {
            get {
                return ResourceManager.GetString("PRM_5053_1", resourceCulture);
            }
        }
        
        public static string PRM_5054_1 {
            get {
                return ResourceManager.GetString("PRM_5054_1", resourceCulture);
            }
        }
        
        public static string PRM_5055_1 {
            get {
                return ResourceManager.GetString("PRM_5055_1", resourceCulture);
            }
        }
        
        public static string PRM_5055_2 {
            get {
                return ResourceManager.GetString("PRM_5055_2", resourceCulture);
            }
        }
        
        public static string PRM_5056_1 {
            get {
                return ResourceManager.GetString("PRM_5056_1", resourceCulture);
            }
        }
        
        public static string PRM_5057_1 {
            get {
                return ResourceManager.GetString("PRM_5057_1", resourceCulture);
            }
        }
        
        public static string PRM_5057_2 {
            get {
                return ResourceManager.GetString("PRM_5057_2", resourceCulture);
            }
        }
        
        public static string PRM_5058_1 {
            get {
                return ResourceManager.GetString("PRM_5058_1", resourceCulture);
            }
        }
        
        public static string PRM_5059_1 {
            get {
                return ResourceManager.GetString("PRM_5059_1", resourceCulture);
            }
        }
        
        public static string PRM_506_1 {
            get {
                return ResourceManager.GetString("PRM_506_1", resourceCulture);
            }
        }
        
        public static string PRM_506_2 {
            get {
                return ResourceManager.GetString("PRM_506_2", resourceCulture);
            }
        }
        
        public static string PRM_5060_1 {
            get {
                return ResourceManager.GetString("PRM_5060_1", resourceCulture);
            }
        }
        
        public static string PRM_5061_1 {
            get {
                return ResourceManager.GetString("PRM_5061_1", resourceCulture);
            }
        }
        
        public static string PRM_5061_2 {
            get {
                return ResourceManager.GetString("PRM_5061_2", resourceCulture);
            }
        }
        
        public static string PRM_5062_1 {
            get {
                return ResourceManager.GetString("PRM_5062_1", resourceCulture);
            }
        }
        
        public static string PRM_5062_2 {
            get {
                return ResourceManager.GetString("PRM_5062_2", resourceCulture);
            }
        }
        
        public static string PRM_5066_1 {
            get {
                return ResourceManager.GetString("PRM_5066_1", resourceCulture);
            }
        }
        
        public static string PRM_5066_2 {
            get {
                return ResourceManager.GetString("PRM_5066_2", resourceCulture);
            }
        }
        
        public static string PRM_5067_1 {
            get {
                return ResourceManager.GetString("PRM_5067_1", resourceCulture);
            }
        }
        
        public static string PRM_5067_2 {
            get {
                return ResourceManager.GetString("PRM_5067_2", resourceCulture);
            }
        }
        
        public static string PRM_5068_1 {
            get {
                return ResourceManager.GetString("PRM_5068_1", resourceCulture);
            }
        }
        
        public static string PRM_5068_2 {
            get {
                return ResourceManager.GetString("PRM_5068_2", resourceCulture);
            }
        }
        
        public static string PRM_507_1 {
            get {
                return ResourceManager.GetString("PRM_507_1", resourceCulture);
            }
        }
        
        public static string PRM_507_2 {
            get {
                return ResourceManager.GetString("PRM_507_2", resourceCulture);
            }
        }
        
        public static string PRM_5071_1 {
            get {
                return ResourceManager.GetString("PRM_5071_1", resourceCulture);
            }
        }
        
        public static string PRM_5071_2 {
            get {
                return ResourceManager.GetString("PRM_5071_2", resourceCulture);
            }
        }
        
        public static string PRM_5072_1 {
            get {
                return ResourceManager.GetString("PRM_5072_1", resourceCulture);
            }
        }
        
        public static string PRM_5072_2 {
            get {
                return ResourceManager.GetString("PRM_5072_2", resourceCulture);
            }
        }
        
        public static string PRM_5073_1 {
            get {
                return ResourceManager.GetString("PRM_5073_1", resourceCulture);
            }
        }
        
        public static string PRM_5073_2 {
            get {
                return ResourceManager.GetString("PRM_5073_2", resourceCulture);
            }
        }
        
        public static string PRM_5074_1 {
            get {
                return ResourceManager.GetString("PRM_5074_1", resourceCulture);
            }
        }
        
        public static string PRM_5074_2 {
            get {
                return ResourceManager.GetString("PRM_5074_2", resourceCulture);
            }
        }
        
        public static string PRM_5075_1 {
            get {
                return ResourceManager.GetString("PRM_5075_1", resourceCulture);
            }
        }
        
        public static string PRM_5075_2 {
            get {
                return ResourceManager.GetString("PRM_5075_2", resourceCulture);
            }
        }
        
        public static string PRM_5076_1 {
            get {
                return ResourceManager.GetString("PRM_5076_1", resourceCulture);
            }
        }
        
        public static string PRM_5077_1 {
            get {
                return ResourceManager.GetString("PRM_5077_1", resourceCulture);
            }
        }
        
        public static string PRM_5077_2 {
            get {
                return ResourceManager.GetString("PRM_5077_2", resourceCulture);
            }
        }
        
        public static string PRM_5079_1 {
            get {
                return ResourceManager.GetString("PRM_5079_1", resourceCulture);
            }
        }
        
        public static string PRM_5079_2 {
            get {
                return ResourceManager.GetString("PRM_5079_2", resourceCulture);
            }
        }
        
        public static string PRM_5080_1 {
            get {
                return ResourceManager.GetString("PRM_5080_1", resourceCulture);
            }
        }
        
        public static string PRM_5080_2 {
            get {
                return ResourceManager.GetString("PRM_5080_2", resourceCulture);
            }
        }
        
        public static string PRM_5081_1 {
            get {
                return ResourceManager.GetString("PRM_5081_1", resourceCulture);
            }
        }
        
        public static string PRM_5081_2 {
            get {
                return ResourceManager.GetString("PRM_5081_2", resourceCulture);
            }
        }
        
        public static string PRM_5082_1 {
            get {
                return ResourceManager.GetString("PRM_5082_1", resourceCulture);
            }
        }
        
        public static string PRM_5082_2 {
            get {
                return ResourceManager.GetString("PRM_5082_2", resourceCulture);
            }
        }
        
        public static string PRM_5083_1 {
            get {
                return ResourceManager.GetString("PRM_5083_1", resourceCulture);
            }
        }
        
        public static string PRM_5083_2 {
            get {
                return ResourceManager.GetString("PRM_5083_2", resourceCulture);
            }
        }
        
        public static string PRM_5084_1 {
            get {
                return ResourceManager.GetString("PRM_5084_1", resourceCulture);
            }
        }
        
        public static string PRM_5084_2 {
            get {
                return ResourceManager.GetString("PRM_5084_2", resourceCulture);
            }
        }
        
        public static string PRM_5085_1 {
            get {
                return ResourceManager.GetString("PRM_5085_1", resourceCulture);
            }
        }
        
        public static string PRM_5085_2 {
            get {
                return ResourceManager.GetString("PRM_5085_2", resourceCulture);
            }
        }
        
        public static string PRM_5086_1 {
            get {
                return ResourceManager.GetString("PRM_5086_1", resourceCulture);
            }
        }
        
        public static string PRM_5086_2 {
            get {
                return ResourceManager.GetString("PRM_5086_2", resourceCulture);
            }
        }
        
        public static string PRM_5087_1 {
            get {
                return ResourceManager.GetString("PRM_5087_1", resourceCulture);
            }
        }
        
        public static string PRM_5087_2 {
            get {
                return ResourceManager.GetString("PRM_5087_2", resourceCulture);
            }
        }
        
        public static string PRM_5088_1 {
            get {
                return ResourceManager.GetString("PRM_5088_1", resourceCulture);
            }
        }
        
        public static string PRM_5088_2 {
            get {
                return ResourceManager.GetString("PRM_5088_2", resourceCulture);
            }
        }
        
        public static string PRM_5089_1 {
            get {
                return ResourceManager.GetString("PRM_5089_1", resourceCulture);
            }
        }
        
        public static string PRM_5089_2 {
            get {
                return ResourceManager.GetString("PRM_5089_2", resourceCulture);
            }
        }
        
        public static string PRM_509_1 {
            get {
                return ResourceManager.GetString("PRM_509_1", resourceCulture);
            }
        }
        
        public static string PRM_509_2 {
            get {
                return ResourceManager.GetString("PRM_509_2", resourceCulture);
            }
        }
        
        public static string PRM_5090_1 {
            get {
                return ResourceManager.GetString("PRM_5090_1", resourceCulture);
            }
        }
        
        public static string PRM_5091_1 {
            get {
                return ResourceManager.GetString("PRM_5091_1", resourceCulture);
            }
        }
        
        public static string PRM_5092_1 {
            get {
                return ResourceManager.GetString("PRM_5092_1", resourceCulture);
            }
        }
        
        public static string PRM_5093_1 {
            get {
                return ResourceManager.GetString("PRM_5093_1", resourceCulture);
            }
        }
        
        public static string PRM_5094_1 {
            get {
                return ResourceManager.GetString("PRM_5094_1", resourceCulture);
            }
        }
        
        public static string PRM_5095_1 {
            get {
                return ResourceManager.GetString("PRM_5095_1", resourceCulture);
            }
        }
        
        public static string PRM_5096_1 {
            get {
                return ResourceManager.GetString("PRM_5096_1", resourceCulture);
            }
        }
        
        public static string PRM_5097_1 {
            get {
                return ResourceManager.GetString("PRM_5097_1", resourceCulture);
            }
        }
        
        public static string PRM_5098_1 {
            get {
                return ResourceManager.GetString("PRM_5098_1", resourceCulture);
            }
        }
        
        public static string PRM_5099_1 {
            get {
                return ResourceManager.GetString("PRM_5099_1", resourceCulture);
            }
        }
        
        public static string PRM_510_1 {
            get {
                return ResourceManager.GetString("PRM_510_1", resourceCulture);
            }
        }
        
        public static string PRM_510_2 {
            get {
                return ResourceManager.GetString("PRM_510_2", resourceCulture);
            }
        }
        
        public static string PRM_5100_1 {
            get {
                return ResourceManager.GetString("PRM_5100_1", resourceCulture);
            }
        }
        
        public static string PRM_5101_1 {
            get {
                return ResourceManager.GetString("PRM_5101_1", resourceCulture);
            }
        }
        
        public static string PRM_5103_1 {
            get {
                return ResourceManager.GetString("PRM_5103_1", resourceCulture);
            }
        }
        
        public static string PRM_5104_1 {
            get {
                return ResourceManager.GetString("PRM_5104_1", resourceCulture);
            }
        }
        
        public static string PRM_5104_2 {
            get {
                return ResourceManager.GetString("PRM_5104_2", resourceCulture);
            }
        }
        
        public static string PRM_5105_1 {
            get {
                return ResourceManager.GetString("PRM_5105_1", resourceCulture);
            }
        }
        
        public static string PRM_5105_2 {
            get {
                return ResourceManager.GetString("PRM_5105_2", resourceCulture);
            }
        }
        
        public static string PRM_5106_1 {
            get {
                return ResourceManager.GetString("PRM_5106_1", resourceCulture);
            }
        }
        
        public static string PRM_5107_1 {
            get {
                return ResourceManager.GetString("PRM_5107_1", resourceCulture);
            }
        }
        
        public static string PRM_5108_1 {
            get {
                return ResourceManager.GetString("PRM_5108_1", resourceCulture);
            }
        }
        
        public static string PRM_5109_1 {
            get {
                return ResourceManager.GetString("PRM_5109_1", resourceCulture);
            }
        }
        
        public static string PRM_5109_2 {
            get {
                return ResourceManager.GetString("PRM_5109_2", resourceCulture);
            }
        }
        
        public static string PRM_511_1 {
            get {
                return ResourceManager.GetString("PRM_511_1", resourceCulture);
            }
        }
        
        public static string PRM_511_2 {
            get {
                return ResourceManager.GetString("PRM_511_2", resourceCulture);
            }
        }
        
        public static string PRM_5110_1 {
            get {
                return ResourceManager.GetString("PRM_5110_1", resourceCulture);
            }
        }
        
        public static string PRM_5110_2 {
            get {
                return ResourceManager.GetString("PRM_5110_2", resourceCulture);
            }
        }
        
        public static string PRM_5111_1 {
            get {
                return ResourceManager.GetString("PRM_5111_1", resourceCulture);
            }
        }
        
        public static string PRM_5112_1 {
            get {
                return ResourceManager.GetString("PRM_5112_1", resourceCulture);
            }
        }
        
        public static string PRM_5113_1 {
            get {
                return ResourceManager.GetString("PRM_5113_1", resourceCulture);
            }
        }
        
        public static string PRM_5113_2 {
            get {
                return ResourceManager.GetString("PRM_5113_2", resourceCulture);
            }
        }
        
        public static string PRM_5114_1 {
            get {
                return ResourceManager.GetString("PRM_5114_1", resourceCulture);
            }
        }
        
        public static string PRM_5115_1 {
            get {
                return ResourceManager.GetString("PRM_5115_1", resourceCulture);
            }
        }
    }
}
