namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string TYP_3913_1 {
            get {
                return ResourceManager.GetString("TYP_3913_1", resourceCulture);
            }
        }
        
        public static string TYP_3913_2 {
            get {
                return ResourceManager.GetString("TYP_3913_2", resourceCulture);
            }
        }
        
        public static string TYP_3914_1 {
            get {
                return ResourceManager.GetString("TYP_3914_1", resourceCulture);
            }
        }
        
        public static string TYP_3914_2 {
            get {
                return ResourceManager.GetString("TYP_3914_2", resourceCulture);
            }
        }
        
        public static string TYP_3915_1 {
            get {
                return ResourceManager.GetString("TYP_3915_1", resourceCulture);
            }
        }
        
        public static string TYP_3915_2 {
            get {
                return ResourceManager.GetString("TYP_3915_2", resourceCulture);
            }
        }
        
        public static string TYP_3916_1 {
            get {
                return ResourceManager.GetString("TYP_3916_1", resourceCulture);
            }
        }
        
        public static string TYP_3916_2 {
            get {
                return ResourceManager.GetString("TYP_3916_2", resourceCulture);
            }
        }
        
        public static string TYP_3917_1 {
            get {
                return ResourceManager.GetString("TYP_3917_1", resourceCulture);
            }
        }
        
        public static string TYP_3917_2 {
            get {
                return ResourceManager.GetString("TYP_3917_2", resourceCulture);
            }
        }
        
        public static string TYP_3918_1 {
            get {
                return ResourceManager.GetString("TYP_3918_1", resourceCulture);
            }
        }
        
        public static string TYP_3918_2 {
            get {
                return ResourceManager.GetString("TYP_3918_2", resourceCulture);
            }
        }
        
        public static string TYP_3919_1 {
            get {
                return ResourceManager.GetString("TYP_3919_1", resourceCulture);
            }
        }
        
        public static string TYP_3919_2 {
            get {
                return ResourceManager.GetString("TYP_3919_2", resourceCulture);
            }
        }
        
        public static string TYP_392_1 {
            get {
                return ResourceManager.GetString("TYP_392_1", resourceCulture);
            }
        }
        
        public static string TYP_3920_1 {
            get {
                return ResourceManager.GetString("TYP_3920_1", resourceCulture);
            }
        }
        
        public static string TYP_3920_2 {
            get {
                return ResourceManager.GetString("TYP_3920_2", resourceCulture);
            }
        }
        
        public static string TYP_3921_1 {
            get {
                return ResourceManager.GetString("TYP_3921_1", resourceCulture);
            }
        }
        
        public static string TYP_3921_2 {
            get {
                return ResourceManager.GetString("TYP_3921_2", resourceCulture);
            }
        }
        
        public static string TYP_3923_1 {
            get {
                return ResourceManager.GetString("TYP_3923_1", resourceCulture);
            }
        }
        
        public static string TYP_3923_2 {
            get {
                return ResourceManager.GetString("TYP_3923_2", resourceCulture);
            }
        }
        
        public static string TYP_3924_1 {
            get {
                return ResourceManager.GetString("TYP_3924_1", resourceCulture);
            }
        }
        
        public static string TYP_3924_2 {
            get {
                return ResourceManager.GetString("TYP_3924_2", resourceCulture);
            }
        }
        
        public static string TYP_3925_1 {
            get {
                return ResourceManager.GetString("TYP_3925_1", resourceCulture);
            }
        }
        
        public static string TYP_3925_2 {
            get {
                return ResourceManager.GetString("TYP_3925_2", resourceCulture);
            }
        }
        
        public static string TYP_3926_1 {
            get {
                return ResourceManager.GetString("TYP_3926_1", resourceCulture);
            }
        }
        
        public static string TYP_3926_2 {
            get {
                return ResourceManager.GetString("TYP_3926_2", resourceCulture);
            }
        }
        
        public static string TYP_3927_1 {
            get {
                return ResourceManager.GetString("TYP_3927_1", resourceCulture);
            }
        }
        
        public static string TYP_3927_2 {
            get {
                return ResourceManager.GetString("TYP_3927_2", resourceCulture);
            }
        }
        
        public static string TYP_3928_1 {
            get {
                return ResourceManager.GetString("TYP_3928_1", resourceCulture);
            }
        }
        
        public static string TYP_3928_2 {
            get {
                return ResourceManager.GetString("TYP_3928_2", resourceCulture);
            }
        }
        
        public static string TYP_3929_1 {
            get {
                return ResourceManager.GetString("TYP_3929_1", resourceCulture);
            }
        }
        
        public static string TYP_3929_2 {
            get {
                return ResourceManager.GetString("TYP_3929_2", resourceCulture);
            }
        }
        
        public static string TYP_393_1 {
            get {
                return ResourceManager.GetString("TYP_393_1", resourceCulture);
            }
        }
        
        public static string TYP_3930_1 {
            get {
                return ResourceManager.GetString("TYP_3930_1", resourceCulture);
            }
        }
        
        public static string TYP_3930_2 {
            get {
                return ResourceManager.GetString("TYP_3930_2", resourceCulture);
            }
        }
        
        public static string TYP_3931_1 {
            get {
                return ResourceManager.GetString("TYP_3931_1", resourceCulture);
            }
        }
        
        public static string TYP_3931_2 {
            get {
                return ResourceManager.GetString("TYP_3931_2", resourceCulture);
            }
        }
        
        public static string TYP_3932_1 {
            get {
                return ResourceManager.GetString("TYP_3932_1", resourceCulture);
            }
        }
        
        public static string TYP_3932_2 {
            get {
                return ResourceManager.GetString("TYP_3932_2", resourceCulture);
            }
        }
        
        public static string TYP_3933_1 {
            get {
                return ResourceManager.GetString("TYP_3933_1", resourceCulture);
            }
        }
        
        public static string TYP_3933_2 {
            get {
                return ResourceManager.GetString("TYP_3933_2", resourceCulture);
            }
        }
        
        public static string TYP_3934_1 {
            get {
                return ResourceManager.GetString("TYP_3934_1", resourceCulture);
            }
        }
        
        public static string TYP_3934_2 {
            get {
                return ResourceManager.GetString("TYP_3934_2", resourceCulture);
            }
        }
        
        public static string TYP_3935_1 {
            get {
                return ResourceManager.GetString("TYP_3935_1", resourceCulture);
            }
        }
        
        public static string TYP_3935_2 {
            get {
                return ResourceManager.GetString("TYP_3935_2", resourceCulture);
            }
        }
        
        public static string TYP_3936_1 {
            get {
                return ResourceManager.GetString("TYP_3936_1", resourceCulture);
            }
        }
        
        public static string TYP_3936_2 {
            get {
                return ResourceManager.GetString("TYP_3936_2", resourceCulture);
            }
        }
        
        public static string TYP_3937_1 {
            get {
                return ResourceManager.GetString("TYP_3937_1", resourceCulture);
            }
        }
        
        public static string TYP_3937_2 {
            get {
                return ResourceManager.GetString("TYP_3937_2", resourceCulture);
            }
        }
        
        public static string TYP_3938_1 {
            get {
                return ResourceManager.GetString("TYP_3938_1", resourceCulture);
            }
        }
        
        public static string TYP_3938_2 {
            get {
                return ResourceManager.GetString("TYP_3938_2", resourceCulture);
            }
        }
        
        public static string TYP_3939_1 {
            get {
                return ResourceManager.GetString("TYP_3939_1", resourceCulture);
            }
        }
        
        public static string TYP_3939_2 {
            get {
                return ResourceManager.GetString("TYP_3939_2", resourceCulture);
            }
        }
        
        public static string TYP_394_1 {
            get {
                return ResourceManager.GetString("TYP_394_1", resourceCulture);
            }
        }
        
        public static string TYP_3940_1 {
            get {
                return ResourceManager.GetString("TYP_3940_1", resourceCulture);
            }
        }
        
        public static string TYP_3940_2 {
            get {
                return ResourceManager.GetString("TYP_3940_2", resourceCulture);
            }
        }
        
        public static string TYP_3941_1 {
            get {
                return ResourceManager.GetString("TYP_3941_1", resourceCulture);
            }
        }
        
        public static string TYP_3941_2 {
            get {
                return ResourceManager.GetString("TYP_3941_2", resourceCulture);
            }
        }
        
        public static string TYP_3942_1 {
            get {
                return ResourceManager.GetString("TYP_3942_1", resourceCulture);
            }
        }
        
        public static string TYP_3942_2 {
            get {
                return ResourceManager.GetString("TYP_3942_2", resourceCulture);
            }
        }
        
        public static string TYP_3943_1 {
            get {
                return ResourceManager.GetString("TYP_3943_1", resourceCulture);
            }
        }
        
        public static string TYP_3943_2 {
            get {
                return ResourceManager.GetString("TYP_3943_2", resourceCulture);
            }
        }
        
        public static string TYP_3944_1 {
            get {
                return ResourceManager.GetString("TYP_3944_1", resourceCulture);
            }
        }
        
        public static string TYP_3944_2 {
            get {
                return ResourceManager.GetString("TYP_3944_2", resourceCulture);
            }
        }
        
        public static string TYP_3945_1 {
            get {
                return ResourceManager.GetString("TYP_3945_1", resourceCulture);
            }
        }
        
        public static string TYP_3945_2 {
            get {
                return ResourceManager.GetString("TYP_3945_2", resourceCulture);
            }
        }
        
        public static string TYP_3946_1 {
            get {
                return ResourceManager.GetString("TYP_3946_1", resourceCulture);
            }
        }
        
        public static string TYP_3946_2 {
            get {
                return ResourceManager.GetString("TYP_3946_2", resourceCulture);
            }
        }
        
        public static string TYP_3947_1 {
            get {
                return ResourceManager.GetString("TYP_3947_1", resourceCulture);
            }
        }
        
        public static string TYP_3947_2 {
            get {
                return ResourceManager.GetString("TYP_3947_2", resourceCulture);
            }
        }
        
        public static string TYP_3948_1 {
            get {
                return ResourceManager.GetString("TYP_3948_1", resourceCulture);
            }
        }
        
        public static string TYP_3948_2 {
            get {
                return ResourceManager.GetString("TYP_3948_2", resourceCulture);
            }
        }
        
        public static string TYP_3949_1 {
            get {
                return ResourceManager.GetString("TYP_3949_1", resourceCulture);
            }
        }
        
        public static string TYP_3949_2 {
            get {
                return ResourceManager.GetString("TYP_3949_2", resourceCulture);
            }
        }
        
        public static string TYP_395_1 {
            get {
                return ResourceManager.GetString("TYP_395_1", resourceCulture);
            }
        }
        
        public static string TYP_3950_1 {
            get {
                return ResourceManager.GetString("TYP_3950_1", resourceCulture);
            }
        }
        
        public static string TYP_3950_2 {
            get {
                return ResourceManager.GetString("TYP_3950_2", resourceCulture);
            }
        }
        
        public static string TYP_3951_1 {
            get {
                return ResourceManager.GetString("TYP_3951_1", resourceCulture);
            }
        }
        
        public static string TYP_3951_2 {
            get {
                return ResourceManager.GetString("TYP_3951_2", resourceCulture);
            }
        }
        
        public static string TYP_3952_1 {
            get {
                return ResourceManager.GetString("TYP_3952_1", resourceCulture);
            }
        }
        
        public static string TYP_3952_2 {
            get {
                return ResourceManager.GetString("TYP_3952_2", resourceCulture);
            }
        }
        
        public static string TYP_3953_1 {
            get {
                return ResourceManager.GetString("TYP_3953_1", resourceCulture);
            }
        }
        
        public static string TYP_3953_2 {
            get {
                return ResourceManager.GetString("TYP_3953_2", resourceCulture);
            }
        }
        
        public static string TYP_3954_1 {
            get {
                return ResourceManager.GetString("TYP_3954_1", resourceCulture);
            }
        }
        
        public static string TYP_3954_2 {
            get {
                return ResourceManager.GetString("TYP_3954_2", resourceCulture);
            }
        }
        
        public static string TYP_3956_1 {
            get {
                return ResourceManager.GetString("TYP_3956_1", resourceCulture);
            }
        }
        
        public static string TYP_3956_2 {
            get {
                return ResourceManager.GetString("TYP_3956_2", resourceCulture);
            }
        }
        
        public static string TYP_3957_1 {
            get {
                return ResourceManager.GetString("TYP_3957_1", resourceCulture);
            }
        }
        
        public static string TYP_3957_2 {
            get {
                return ResourceManager.GetString("TYP_3957_2", resourceCulture);
            }
        }
        
        public static string TYP_3958_1 {
            get {
                return ResourceManager.GetString("TYP_3958_1", resourceCulture);
            }
        }
        
        public static string TYP_3958_2 {
            get {
                return ResourceManager.GetString("TYP_3958_2", resourceCulture);
            }
        }
        
        public static string TYP_3959_1 {
            get {
                return ResourceManager.GetString("TYP_3959_1", resourceCulture);
            }
        }
        
        public static string TYP_3959_2 {
            get {
                return ResourceManager.GetString("TYP_3959_2", resourceCulture);
            }
        }
        
        public static string TYP_396_1 {
            get {
                return ResourceManager.GetString("TYP_396_1", resourceCulture);
            }
        }
        
        public static string TYP_3960_1 {
            get {
                return ResourceManager.GetString("TYP_3960_1", resourceCulture);
            }
        }
        
        public static string TYP_3960_2 {
            get {
                return ResourceManager.GetString("TYP_3960_2", resourceCulture);
            }
        }
        
        public static string TYP_3961_1 {
            get {
                return ResourceManager.GetString("TYP_3961_1", resourceCulture);
            }
        }
        
        public static string TYP_3961_2 {
            get {
                return ResourceManager.GetString("TYP_3961_2", resourceCulture);
            }
        }
        
        public static string TYP_3962_1 {
            get {
                return ResourceManager.GetString("TYP_3962_1", resourceCulture);
            }
        }
        
        public static string TYP_3962_2 {
            get {
                return ResourceManager.GetString("TYP_3962_2", resourceCulture);
            }
        }
        
        public static string TYP_3963_1 {
            get {
                return ResourceManager.GetString("TYP_3963_1", resourceCulture);
            }
        }
        
        public static string TYP_3963_2 {
            get {
                return ResourceManager.GetString("TYP_3963_2", resourceCulture);
            }
        }
        
        public static string TYP_3964_1 {
            get {
                return ResourceManager.GetString("TYP_3964_1", resourceCulture);
            }
        }
        
        public static string TYP_3966_1 {
            get {
                return ResourceManager.GetString("TYP_3966_1", resourceCulture);
            }
        }
        
        public static string TYP_3967_1 {
            get {
                return ResourceManager.GetString("TYP_3967_1", resourceCulture);
            }
        }
        
        public static string TYP_3968_1 {
            get {
                return ResourceManager.GetString("TYP_3968_1", resourceCulture);
            }
        }
        
        public static string TYP_3968_2 {
            get {
                return ResourceManager.GetString("TYP_3968_2", resourceCulture);
            }
        }
        
        public static string TYP_397_1 {
            get {
                return ResourceManager.GetString("TYP_397_1", resourceCulture);
            }
        }
        
        public static string TYP_3970_1 {
            get {
                return ResourceManager.GetString("TYP_3970_1", resourceCulture);
            }
        }
        
        public static string TYP_3971_1 {
            get {
                return ResourceManager.GetString("TYP_3971_1", resourceCulture);
            }
        }
        
        public static string TYP_3971_1_PF {
            get {
                return ResourceManager.GetString("TYP_3971_1_PF", resourceCulture);
            }
        }
        
        public static string TYP_3971_1_TR {
            get {
                return ResourceManager.GetString("TYP_3971_1_TR", resourceCulture);
            }
        }
        
        public static string TYP_3971_2_PF {
            get {
                return ResourceManager.GetString("TYP_3971_2_PF", resourceCulture);
            }
        }
        
        public static string TYP_3971_2_TR {
            get {
                return ResourceManager.GetString("TYP_3971_2_TR", resourceCulture);
            }
        }
        
        public static string TYP_3972_1 {
            get {
                return ResourceManager.GetString("TYP_3972_1", resourceCulture);
            }
        }
        
        public static string TYP_3973_1 {
            get {
                return ResourceManager.GetString("TYP_3973_1", resourceCulture);
            }
        }
        
        public static string TYP_3973_2 {
            get {
                return ResourceManager.GetString("TYP_3973_2", resourceCulture);
            }
        }
        
        public static string TYP_3974_1 {
            get {
                return ResourceManager.GetString("TYP_3974_1", resourceCulture);
            }
        }
        
        public static string TYP_3974_2 {
            get {
                return ResourceManager.GetString("TYP_3974_2", resourceCulture);
            }
        }
        
        public static string TYP_3975_1 {
            get {
                return ResourceManager.GetString("TYP_3975_1", resourceCulture);
            }
        }
        
        public static string TYP_3975_2 {
            get {
                return ResourceManager.GetString("TYP_3975_2", resourceCulture);
            }
        }
        
        public static string TYP_3976_1 {
            get {
                return ResourceManager.GetString("TYP_3976_1", resourceCulture);
            }
        }
        
        public static string TYP_3976_2 {
            get {
                return ResourceManager.GetString("TYP_3976_2", resourceCulture);
            }
        }
        
        public static string TYP_3979_1 {
            get {
                return ResourceManager.GetString("TYP_3979_1", resourceCulture);
            }
        }
        
        public static string TYP_398_1 {
            get {
                return ResourceManager.GetString("TYP_398_1", resourceCulture);
            }
        }
        
        public static string TYP_3980_1 {
            get {
                return ResourceManager.GetString("TYP_3980_1", resourceCulture);
            }
        }
        
        public static string TYP_3981_1 {
            get {
                return ResourceManager.GetString("TYP_3981_1", resourceCulture);
            }
        }
        
        public static string TYP_3982_1 {
            get {
                return ResourceManager.GetString("TYP_3982_1", resourceCulture);
            }
        }
        
        public static string TYP_3983_1 {
            get {
                return ResourceManager.GetString("TYP_3983_1", resourceCulture);
            }
        }
        
        public static string TYP_3984_1 {
            get {
                return ResourceManager.GetString("TYP_3984_1", resourceCulture);
            }
        }
        
        public static string TYP_3985_1 {
            get {
                return ResourceManager.GetString("TYP_3985_1", resourceCulture);
            }
        }
        
        public static string TYP_3986_1 {
            get {
                return ResourceManager.GetString("TYP_3986_1", resourceCulture);
            }
        }
        
        public static string TYP_3987_1 {
            get {
                return ResourceManager.GetString("TYP_3987_1", resourceCulture);
            }
        }
        
        public static string TYP_3988_1 {
            get {
                return ResourceManager.GetString("TYP_3988_1", resourceCulture);
            }
        }
        
        public static string TYP_3989_1 {
            get {
                return ResourceManager.GetString("TYP_3989_1", resourceCulture);
            }
        }
        
        public static string TYP_399_1 {
            get {
                return ResourceManager.GetString("TYP_399_1", resourceCulture);
            }
        }
        
        public static string TYP_3990_1 {
            get {
                return ResourceManager.GetString("TYP_3990_1", resourceCulture);
            }
        }
        
        public static string TYP_3991_1 {
            get {
                return ResourceManager.GetString("TYP_3991_1", resourceCulture);
            }
        }
        
        public static string TYP_3992_1 {
            get {
                return ResourceManager.GetString("TYP_3992_1", resourceCulture);
            }
        }
        
        public static string TYP_3993_1 {
            get {
                return ResourceManager.GetString("TYP_3993_1", resourceCulture);
            }
        }
        
        public static string TYP_3994_1 {
            get {
                return ResourceManager.GetString("TYP_3994_1", resourceCulture);
            }
        }
        
        public static string TYP_3995_1 {
            get {
                return ResourceManager.GetString("TYP_3995_1", resourceCulture);
            }
        }
        
        public static string TYP_3996_1 {
            get {
                return ResourceManager.GetString("TYP_3996_1", resourceCulture);
            }
        }
        
        public static string TYP_3997_1 {
            get {
                return ResourceManager.GetString("TYP_3997_1", resourceCulture);
            }
        }
        
        public static string TYP_3998_1 {
            get {
                return ResourceManager.GetString("TYP_3998_1", resourceCulture);
            }
        }
        
        public static string TYP_3999_1 {
            get {
                return ResourceManager.GetString("TYP_3999_1", resourceCulture);
            }
        }
        
        public static string TYP_400_1 {
            get {
                return ResourceManager.GetString("TYP_400_1", resourceCulture);
            }
        }
        
        public static string TYP_4000_1 {
            get {
                return ResourceManager.GetString("TYP_4000_1", resourceCulture);
            }
        }
        
        public static string TYP_4001_1 {
            get {
                return ResourceManager.GetString("TYP_4001_1", resourceCulture);
            }
        }
        
        public static string TYP_4002_1 {
            get {
                return ResourceManager.GetString("TYP_4002_1", resourceCulture);
            }
        }
        
        public static string TYP_4003_1 {
            get {
                return ResourceManager.GetString("TYP_4003_1", resourceCulture);
            }
        }
        
        public static string TYP_4004_1 {
            get {
                return ResourceManager.GetString("TYP_4004_1", resourceCulture);
            }
        }
        
        public static string TYP_4005_1 {
            get {
                return ResourceManager.GetString("TYP_4005_1", resourceCulture);
            }
        }
        
        public static string TYP_4006_1 {
            get {
                return ResourceManager.GetString("TYP_4006_1", resourceCulture);
            }
        }
        
        public static string TYP_4007_1 {
            get {
                return ResourceManager.GetString("TYP_4007_1", resourceCulture);
            }
        }
        
        public static string TYP_4008_1 {
            get {
                return ResourceManager.GetString("TYP_4008_1", resourceCulture);
            }
        }
        
        public static string TYP_4009_1 {
            get {
                return ResourceManager.GetString("TYP_4009_1", resourceCulture);
            }
        }
        
        public static string TYP_401_1 {
            get {
                return ResourceManager.GetString("TYP_401_1", resourceCulture);
            }
        }
        
        public static string TYP_4010_1 {
            get {
                return ResourceManager.GetString("TYP_4010_1", resourceCulture);
            }
        }
        
        public static string TYP_4011_1 {
            get {
                return ResourceManager.GetString("TYP_4011_1", resourceCulture);
            }
        }
        
        public static string TYP_4012_1 {
            get {
                return ResourceManager.GetString("TYP_4012_1", resourceCulture);
            }
        }
        
        public static string TYP_4013_1 {
            get {
                return ResourceManager.GetString("TYP_4013_1", resourceCulture);
            }
        }
        
        public static string TYP_4014_1 {
            get {
                return ResourceManager.GetString("TYP_4014_1", resourceCulture);
            }
        }
        
        public static string TYP_4015_1 {
            get {
                return ResourceManager.GetString("TYP_4015_1", resourceCulture);
            }
        }
        
        public static string TYP_4016_1 {
            get {
                return ResourceManager.GetString("TYP_4016_1", resourceCulture);
            }
        }
        
        public static string TYP_4017_1 {
            get {
                return ResourceManager.GetString("TYP_4017_1", resourceCulture);
            }
        }
        
        public static string TYP_4018_1 {
            get {
                return ResourceManager.GetString("TYP_4018_1", resourceCulture);
            }
        }
        
        public static string TYP_4018_2 {
            get {
                return ResourceManager.GetString("TYP_4018_2", resourceCulture);
            }
        }
        
        public static string TYP_4019_1 {
            get {
                return ResourceManager.GetString("TYP_4019_1", resourceCulture);
            }
        }
        
        public static string TYP_402_1 {
            get {
                return ResourceManager.GetString("TYP_402_1", resourceCulture);
            }
        }
        
        public static string TYP_4021_1 {
            get {
                return ResourceManager.GetString("TYP_4021_1", resourceCulture);
            }
        }
        
        public static string TYP_4022_1 {
            get {
                return ResourceManager.GetString("TYP_4022_1", resourceCulture);
            }
        }
        
        public static string TYP_4023_1 {
            get {
                return ResourceManager.GetString("TYP_4023_1", resourceCulture);
            }
        }
        
        public static string TYP_4024_1 {
            get {
                return ResourceManager.GetString("TYP_4024_1", resourceCulture);
            }
        }
        
        public static string TYP_4024_2 {
            get {
                return ResourceManager.GetString("TYP_4024_2", resourceCulture);
            }
        }
        
        public static string TYP_4025_1 {
            get {
                return ResourceManager.GetString("TYP_4025_1", resourceCulture);
            }
        }
        
        public static string TYP_4025_2 {
            get {
                return ResourceManager.GetString("TYP_4025_2", resourceCulture);
            }
        }
        
        public static string TYP_4026_1 {
            get {
                return ResourceManager.GetString("TYP_4026_1", resourceCulture);
            }
        }
        
        public static string TYP_4026_2 {
            get {
                return ResourceManager.GetString("TYP_4026_2", resourceCulture);
            }
        }
        
        public static string TYP_4027_1 {
            get {
                return ResourceManager.GetString("TYP_4027_1", resourceCulture);
            }
        }
        
        public static string TYP_4027_2 {
            get {
                return ResourceManager.GetString("TYP_4027_2", resourceCulture);
            }
        }
        
        public static string TYP_4028_1 {
            get {
                return ResourceManager.GetString("TYP_4028_1", resourceCulture);
            }
        }
        
        public static string TYP_4028_2 {
            get {
                return ResourceManager.GetString("TYP_4028_2", resourceCulture);
            }
        }
        
        public static string TYP_4029_1 {
            get {
                return ResourceManager.GetString("TYP_4029_1", resourceCulture);
            }
        }
        
        public static string TYP_4029_2 {
            get {
                return ResourceManager.GetString("TYP_4029_2", resourceCulture);
            }
        }
        
        public static string TYP_403_1 {
            get {
                return ResourceManager.GetString("TYP_403_1", resourceCulture);
            }
        }
        
        public static string TYP_4030_1 {
            get {
                return ResourceManager.GetString("TYP_4030_1", resourceCulture);
            }
        }
        
        public static string TYP_4030_2 {
            get {
                return ResourceManager.GetString("TYP_4030_2", resourceCulture);
            }
        }
        
        public static string TYP_4031_1 {
            get {
                return ResourceManager.GetString("TYP_4031_1", resourceCulture);
            }
        }
        
        public static string TYP_4031_2 {
            get {
                return ResourceManager.GetString("TYP_4031_2", resourceCulture);
            }
        }
        
        public static string TYP_4032_1 {
            get {
                return ResourceManager.GetString("TYP_4032_1", resourceCulture);
            }
        }
        
        public static string TYP_4032_2 {
            get {
                return ResourceManager.GetString("TYP_4032_2", resourceCulture);
            }
        }
        
        public static string TYP_4033_1 {
            get {
                return ResourceManager.GetString("TYP_4033_1", resourceCulture);
            }
        }
        
        public static string TYP_4033_2 {
            get {
                return ResourceManager.GetString("TYP_4033_2", resourceCulture);
            }
        }
        
        public static string TYP_4034_1 {
            get {
                return ResourceManager.GetString("TYP_4034_1", resourceCulture);
            }
        }
        
        public static string TYP_4034_2 {
            get {
                return ResourceManager.GetString("TYP_4034_2", resourceCulture);
            }
        }
        
        public static string TYP_4035_1 {
            get {
                return ResourceManager.GetString("TYP_4035_1", resourceCulture);
            }
        }
        
        public static string TYP_4035_2 {
            get {
                return ResourceManager.GetString("TYP_4035_2", resourceCulture);
            }
        }
        
        public static string TYP_4036_1 {
            get {
                return ResourceManager.GetString("TYP_4036_1", resourceCulture);
            }
        }
        
        public static string TYP_4038_1 {
            get {
                return ResourceManager.GetString("TYP_4038_1", resourceCulture);
            }
        }
        
        public static string TYP_4039_1 {
            get {
                return ResourceManager.GetString("TYP_4039_1", resourceCulture);
            }
        }
        
        public static string TYP_404_1 {
            get {
                return ResourceManager.GetString("TYP_404_1", resourceCulture);
            }
        }
        
        public static string TYP_4040_1 {
            get {
                return ResourceManager.GetString("TYP_4040_1", resourceCulture);
            }
        }
        
        public static string TYP_4040_2 {
            get {
                return ResourceManager.GetString("TYP_4040_2", resourceCulture);
            }
        }
        
        public static string TYP_4042_1 {
            get {
                return ResourceManager.GetString("TYP_4042_1", resourceCulture);
            }
        }
        
        public static string TYP_4043_1 {
            get {
                return ResourceManager.GetString("TYP_4043_1", resourceCulture);
            }
        }
        
        public static string TYP_4044_1 {
            get {
                return ResourceManager.GetString("TYP_4044_1", resourceCulture);
            }
        }
        
        public static string TYP_4045_1 {
            get {
                return ResourceManager.GetString("TYP_4045_1", resourceCulture);
            }
        }
        
        public static string TYP_4047_1 {
            get {
                return ResourceManager.GetString("TYP_4047_1", resourceCulture);
            }
        }
        
        public static string TYP_4048_1 {
            get {
                return ResourceManager.GetString("TYP_4048_1", resourceCulture);
            }
        }
        
        public static string TYP_4049_1 {
            get {
                return ResourceManager.GetString("TYP_4049_1", resourceCulture);
            }
        }
        
        public static string TYP_405_1 {
            get {
                return ResourceManager.GetString("TYP_405_1", resourceCulture);
            }
        }
        
        public static string TYP_4050_1 {
            get {
                return ResourceManager.GetString("TYP_4050_1", resourceCulture);
            }
        }
        
        public static string TYP_4051_1 {
            get {
                return ResourceManager.GetString("TYP_4051_1", resourceCulture);
            }
        }
        
        public static string TYP_4052_1 {
            get {
                return ResourceManager.GetString("TYP_4052_1", resourceCulture);
            }
        }
        
        public static string TYP_4054_1 {
            get {
                return ResourceManager.GetString("TYP_4054_1", resourceCulture);
            }
        }
        
        public static string TYP_4056_1 {
            get {
                return ResourceManager.GetString("TYP_4056_1", resourceCulture);
            }
        }
        
        public static string TYP_4057_1 {
            get {
                return ResourceManager.GetString("TYP_4057_1", resourceCulture);
            }
        }
        
        public static string TYP_406_1 {
            get {
                return ResourceManager.GetString("TYP_406_1", resourceCulture);
            }
        }
        
        public static string TYP_4060_1 {
            get {
                return ResourceManager.GetString("TYP_4060_1", resourceCulture);
            }
        }
        
        public static string TYP_4061_1 {
            get {
                return ResourceManager.GetString("TYP_4061_1", resourceCulture);
            }
        }
        
        public static string TYP_4062_1 {
            get {
                return ResourceManager.GetString("TYP_4062_1", resourceCulture);
            }
        }
        
        public static string TYP_4064_1 {
            get {
                return ResourceManager.GetString("TYP_4064_1", resourceCulture);
            }
        }
        
        public static string TYP_4064_2 {
            get {
                return ResourceManager.GetString("TYP_4064_2", resourceCulture);
            }
        }
        
        public static string TYP_4065_1 {
            get {
                return ResourceManager.GetString("TYP_4065_1", resourceCulture);
            }
        }
        
        public static string TYP_4065_2 {
            get {
                return ResourceManager.GetString("TYP_4065_2", resourceCulture);
            }
        }
        
        public static string TYP_4066_1 {
            get {
                return ResourceManager.GetString("TYP_4066_1", resourceCulture);
            }
        }
        
        public static string TYP_4066_2 {
            get {
                return ResourceManager.GetString("TYP_4066_2", resourceCulture);
            }
        }
        
        public static string TYP_4068_1 {
            get {
                return ResourceManager.GetString("TYP_4068_1", resourceCulture);
            }
        }
        
        public static string TYP_4068_2 {
            get {
                return ResourceManager.GetString("TYP_4068_2", resourceCulture);
            }
        }
        
        public static string TYP_4069_1 {
            get {
                return ResourceManager.GetString("TYP_4069_1", resourceCulture);
            }
        }
        
        public static string TYP_407_1 {
            get {
                return ResourceManager.GetString("TYP_407_1", resourceCulture);
            }
        }
        
        public static string TYP_4070_1 {
            get {
                return ResourceManager.GetString("TYP_4070_1", resourceCulture);
            }
        }
        
        public static string TYP_4071_1 {
            get {
                return ResourceManager.GetString("TYP_4071_1", resourceCulture);
            }
        }
        
        public static string TYP_4071_2 {
            get {
                return ResourceManager.GetString("TYP_4071_2", resourceCulture);
            }
        }
        
        public static string TYP_4072_1 {
            get {
                return ResourceManager.GetString("TYP_4072_1", resourceCulture);
            }
        }
        
        public static string TYP_4072_2 {
            get {
                return ResourceManager.GetString("TYP_4072_2", resourceCulture);
            }
        }
        
        public static string TYP_4073_1 {
            get {
                return ResourceManager.GetString("TYP_4073_1", resourceCulture);
            }
        }
    }
}
