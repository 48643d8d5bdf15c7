namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_3821_2 {
            get {
                return ResourceManager.GetString("PRM_3821_2", resourceCulture);
            }
        }
        
        public static string PRM_3822_1 {
            get {
                return ResourceManager.GetString("PRM_3822_1", resourceCulture);
            }
        }
        
        public static string PRM_3822_2 {
            get {
                return ResourceManager.GetString("PRM_3822_2", resourceCulture);
            }
        }
        
        public static string PRM_3823_1 {
            get {
                return ResourceManager.GetString("PRM_3823_1", resourceCulture);
            }
        }
        
        public static string PRM_3823_2 {
            get {
                return ResourceManager.GetString("PRM_3823_2", resourceCulture);
            }
        }
        
        public static string PRM_3824_1 {
            get {
                return ResourceManager.GetString("PRM_3824_1", resourceCulture);
            }
        }
        
        public static string PRM_3824_2 {
            get {
                return ResourceManager.GetString("PRM_3824_2", resourceCulture);
            }
        }
        
        public static string PRM_3825_1 {
            get {
                return ResourceManager.GetString("PRM_3825_1", resourceCulture);
            }
        }
        
        public static string PRM_3825_2 {
            get {
                return ResourceManager.GetString("PRM_3825_2", resourceCulture);
            }
        }
        
        public static string PRM_3826_1 {
            get {
                return ResourceManager.GetString("PRM_3826_1", resourceCulture);
            }
        }
        
        public static string PRM_3826_2 {
            get {
                return ResourceManager.GetString("PRM_3826_2", resourceCulture);
            }
        }
        
        public static string PRM_3827_1 {
            get {
                return ResourceManager.GetString("PRM_3827_1", resourceCulture);
            }
        }
        
        public static string PRM_3827_2 {
            get {
                return ResourceManager.GetString("PRM_3827_2", resourceCulture);
            }
        }
        
        public static string PRM_3828_1 {
            get {
                return ResourceManager.GetString("PRM_3828_1", resourceCulture);
            }
        }
        
        public static string PRM_3828_2 {
            get {
                return ResourceManager.GetString("PRM_3828_2", resourceCulture);
            }
        }
        
        public static string PRM_3829_1 {
            get {
                return ResourceManager.GetString("PRM_3829_1", resourceCulture);
            }
        }
        
        public static string PRM_3829_2 {
            get {
                return ResourceManager.GetString("PRM_3829_2", resourceCulture);
            }
        }
        
        public static string PRM_3830_1 {
            get {
                return ResourceManager.GetString("PRM_3830_1", resourceCulture);
            }
        }
        
        public static string PRM_3830_2 {
            get {
                return ResourceManager.GetString("PRM_3830_2", resourceCulture);
            }
        }
        
        public static string PRM_3831_1 {
            get {
                return ResourceManager.GetString("PRM_3831_1", resourceCulture);
            }
        }
        
        public static string PRM_3831_2 {
            get {
                return ResourceManager.GetString("PRM_3831_2", resourceCulture);
            }
        }
        
        public static string PRM_3832_1 {
            get {
                return ResourceManager.GetString("PRM_3832_1", resourceCulture);
            }
        }
        
        public static string PRM_3832_2 {
            get {
                return ResourceManager.GetString("PRM_3832_2", resourceCulture);
            }
        }
        
        public static string PRM_3833_1 {
            get {
                return ResourceManager.GetString("PRM_3833_1", resourceCulture);
            }
        }
        
        public static string PRM_3833_2 {
            get {
                return ResourceManager.GetString("PRM_3833_2", resourceCulture);
            }
        }
        
        public static string PRM_3834_1 {
            get {
                return ResourceManager.GetString("PRM_3834_1", resourceCulture);
            }
        }
        
        public static string PRM_3834_2 {
            get {
                return ResourceManager.GetString("PRM_3834_2", resourceCulture);
            }
        }
        
        public static string PRM_3835_1 {
            get {
                return ResourceManager.GetString("PRM_3835_1", resourceCulture);
            }
        }
        
        public static string PRM_3835_2 {
            get {
                return ResourceManager.GetString("PRM_3835_2", resourceCulture);
            }
        }
        
        public static string PRM_3836_1 {
            get {
                return ResourceManager.GetString("PRM_3836_1", resourceCulture);
            }
        }
        
        public static string PRM_3836_2 {
            get {
                return ResourceManager.GetString("PRM_3836_2", resourceCulture);
            }
        }
        
        public static string PRM_3837_1 {
            get {
                return ResourceManager.GetString("PRM_3837_1", resourceCulture);
            }
        }
        
        public static string PRM_3837_2 {
            get {
                return ResourceManager.GetString("PRM_3837_2", resourceCulture);
            }
        }
        
        public static string PRM_3838_1 {
            get {
                return ResourceManager.GetString("PRM_3838_1", resourceCulture);
            }
        }
        
        public static string PRM_3838_2 {
            get {
                return ResourceManager.GetString("PRM_3838_2", resourceCulture);
            }
        }
        
        public static string PRM_3839_1 {
            get {
                return ResourceManager.GetString("PRM_3839_1", resourceCulture);
            }
        }
        
        public static string PRM_3839_2 {
            get {
                return ResourceManager.GetString("PRM_3839_2", resourceCulture);
            }
        }
        
        public static string PRM_3840_1 {
            get {
                return ResourceManager.GetString("PRM_3840_1", resourceCulture);
            }
        }
        
        public static string PRM_3840_2 {
            get {
                return ResourceManager.GetString("PRM_3840_2", resourceCulture);
            }
        }
        
        public static string PRM_3841_1 {
            get {
                return ResourceManager.GetString("PRM_3841_1", resourceCulture);
            }
        }
        
        public static string PRM_3841_2 {
            get {
                return ResourceManager.GetString("PRM_3841_2", resourceCulture);
            }
        }
        
        public static string PRM_3842_1 {
            get {
                return ResourceManager.GetString("PRM_3842_1", resourceCulture);
            }
        }
        
        public static string PRM_3842_2 {
            get {
                return ResourceManager.GetString("PRM_3842_2", resourceCulture);
            }
        }
        
        public static string PRM_3843_1 {
            get {
                return ResourceManager.GetString("PRM_3843_1", resourceCulture);
            }
        }
        
        public static string PRM_3843_2 {
            get {
                return ResourceManager.GetString("PRM_3843_2", resourceCulture);
            }
        }
        
        public static string PRM_3844_1 {
            get {
                return ResourceManager.GetString("PRM_3844_1", resourceCulture);
            }
        }
        
        public static string PRM_3844_2 {
            get {
                return ResourceManager.GetString("PRM_3844_2", resourceCulture);
            }
        }
        
        public static string PRM_3845_1 {
            get {
                return ResourceManager.GetString("PRM_3845_1", resourceCulture);
            }
        }
        
        public static string PRM_3845_2 {
            get {
                return ResourceManager.GetString("PRM_3845_2", resourceCulture);
            }
        }
        
        public static string PRM_3846_1 {
            get {
                return ResourceManager.GetString("PRM_3846_1", resourceCulture);
            }
        }
        
        public static string PRM_3846_2 {
            get {
                return ResourceManager.GetString("PRM_3846_2", resourceCulture);
            }
        }
        
        public static string PRM_3847_1 {
            get {
                return ResourceManager.GetString("PRM_3847_1", resourceCulture);
            }
        }
        
        public static string PRM_3847_2 {
            get {
                return ResourceManager.GetString("PRM_3847_2", resourceCulture);
            }
        }
        
        public static string PRM_3848_1 {
            get {
                return ResourceManager.GetString("PRM_3848_1", resourceCulture);
            }
        }
        
        public static string PRM_3848_2 {
            get {
                return ResourceManager.GetString("PRM_3848_2", resourceCulture);
            }
        }
        
        public static string PRM_3849_1 {
            get {
                return ResourceManager.GetString("PRM_3849_1", resourceCulture);
            }
        }
        
        public static string PRM_3849_2 {
            get {
                return ResourceManager.GetString("PRM_3849_2", resourceCulture);
            }
        }
        
        public static string PRM_3850_1 {
            get {
                return ResourceManager.GetString("PRM_3850_1", resourceCulture);
            }
        }
        
        public static string PRM_3850_2 {
            get {
                return ResourceManager.GetString("PRM_3850_2", resourceCulture);
            }
        }
        
        public static string PRM_3851_1 {
            get {
                return ResourceManager.GetString("PRM_3851_1", resourceCulture);
            }
        }
        
        public static string PRM_3851_2 {
            get {
                return ResourceManager.GetString("PRM_3851_2", resourceCulture);
            }
        }
        
        public static string PRM_3852_1 {
            get {
                return ResourceManager.GetString("PRM_3852_1", resourceCulture);
            }
        }
        
        public static string PRM_3852_2 {
            get {
                return ResourceManager.GetString("PRM_3852_2", resourceCulture);
            }
        }
        
        public static string PRM_3853_1 {
            get {
                return ResourceManager.GetString("PRM_3853_1", resourceCulture);
            }
        }
        
        public static string PRM_3853_2 {
            get {
                return ResourceManager.GetString("PRM_3853_2", resourceCulture);
            }
        }
        
        public static string PRM_3854_1 {
            get {
                return ResourceManager.GetString("PRM_3854_1", resourceCulture);
            }
        }
        
        public static string PRM_3854_2 {
            get {
                return ResourceManager.GetString("PRM_3854_2", resourceCulture);
            }
        }
        
        public static string PRM_3855_1 {
            get {
                return ResourceManager.GetString("PRM_3855_1", resourceCulture);
            }
        }
        
        public static string PRM_3855_2 {
            get {
                return ResourceManager.GetString("PRM_3855_2", resourceCulture);
            }
        }
        
        public static string PRM_3856_1 {
            get {
                return ResourceManager.GetString("PRM_3856_1", resourceCulture);
            }
        }
        
        public static string PRM_3856_2 {
            get {
                return ResourceManager.GetString("PRM_3856_2", resourceCulture);
            }
        }
        
        public static string PRM_3857_1 {
            get {
                return ResourceManager.GetString("PRM_3857_1", resourceCulture);
            }
        }
        
        public static string PRM_3857_2 {
            get {
                return ResourceManager.GetString("PRM_3857_2", resourceCulture);
            }
        }
        
        public static string PRM_3858_1 {
            get {
                return ResourceManager.GetString("PRM_3858_1", resourceCulture);
            }
        }
        
        public static string PRM_3858_2 {
            get {
                return ResourceManager.GetString("PRM_3858_2", resourceCulture);
            }
        }
        
        public static string PRM_3859_1 {
            get {
                return ResourceManager.GetString("PRM_3859_1", resourceCulture);
            }
        }
        
        public static string PRM_3859_2 {
            get {
                return ResourceManager.GetString("PRM_3859_2", resourceCulture);
            }
        }
        
        public static string PRM_3860_1 {
            get {
                return ResourceManager.GetString("PRM_3860_1", resourceCulture);
            }
        }
        
        public static string PRM_3860_2 {
            get {
                return ResourceManager.GetString("PRM_3860_2", resourceCulture);
            }
        }
        
        public static string PRM_3861_1 {
            get {
                return ResourceManager.GetString("PRM_3861_1", resourceCulture);
            }
        }
        
        public static string PRM_3861_2 {
            get {
                return ResourceManager.GetString("PRM_3861_2", resourceCulture);
            }
        }
        
        public static string PRM_3862_1 {
            get {
                return ResourceManager.GetString("PRM_3862_1", resourceCulture);
            }
        }
        
        public static string PRM_3862_2 {
            get {
                return ResourceManager.GetString("PRM_3862_2", resourceCulture);
            }
        }
        
        public static string PRM_3863_1 {
            get {
                return ResourceManager.GetString("PRM_3863_1", resourceCulture);
            }
        }
        
        public static string PRM_3863_2 {
            get {
                return ResourceManager.GetString("PRM_3863_2", resourceCulture);
            }
        }
        
        public static string PRM_3864_1 {
            get {
                return ResourceManager.GetString("PRM_3864_1", resourceCulture);
            }
        }
        
        public static string PRM_3864_2 {
            get {
                return ResourceManager.GetString("PRM_3864_2", resourceCulture);
            }
        }
        
        public static string PRM_3865_1 {
            get {
                return ResourceManager.GetString("PRM_3865_1", resourceCulture);
            }
        }
        
        public static string PRM_3865_2 {
            get {
                return ResourceManager.GetString("PRM_3865_2", resourceCulture);
            }
        }
        
        public static string PRM_3866_1 {
            get {
                return ResourceManager.GetString("PRM_3866_1", resourceCulture);
            }
        }
        
        public static string PRM_3866_2 {
            get {
                return ResourceManager.GetString("PRM_3866_2", resourceCulture);
            }
        }
        
        public static string PRM_3867_1 {
            get {
                return ResourceManager.GetString("PRM_3867_1", resourceCulture);
            }
        }
        
        public static string PRM_3867_2 {
            get {
                return ResourceManager.GetString("PRM_3867_2", resourceCulture);
            }
        }
        
        public static string PRM_3868_1 {
            get {
                return ResourceManager.GetString("PRM_3868_1", resourceCulture);
            }
        }
        
        public static string PRM_3868_2 {
            get {
                return ResourceManager.GetString("PRM_3868_2", resourceCulture);
            }
        }
        
        public static string PRM_3869_1 {
            get {
                return ResourceManager.GetString("PRM_3869_1", resourceCulture);
            }
        }
        
        public static string PRM_3869_2 {
            get {
                return ResourceManager.GetString("PRM_3869_2", resourceCulture);
            }
        }
        
        public static string PRM_3870_1 {
            get {
                return ResourceManager.GetString("PRM_3870_1", resourceCulture);
            }
        }
        
        public static string PRM_3870_2 {
            get {
                return ResourceManager.GetString("PRM_3870_2", resourceCulture);
            }
        }
        
        public static string PRM_3871_1 {
            get {
                return ResourceManager.GetString("PRM_3871_1", resourceCulture);
            }
        }
        
        public static string PRM_3871_2 {
            get {
                return ResourceManager.GetString("PRM_3871_2", resourceCulture);
            }
        }
        
        public static string PRM_3872_1 {
            get {
                return ResourceManager.GetString("PRM_3872_1", resourceCulture);
            }
        }
        
        public static string PRM_3872_2 {
            get {
                return ResourceManager.GetString("PRM_3872_2", resourceCulture);
            }
        }
        
        public static string PRM_3873_1 {
            get {
                return ResourceManager.GetString("PRM_3873_1", resourceCulture);
            }
        }
        
        public static string PRM_3873_2 {
            get {
                return ResourceManager.GetString("PRM_3873_2", resourceCulture);
            }
        }
        
        public static string PRM_3874_1 {
            get {
                return ResourceManager.GetString("PRM_3874_1", resourceCulture);
            }
        }
        
        public static string PRM_3874_2 {
            get {
                return ResourceManager.GetString("PRM_3874_2", resourceCulture);
            }
        }
        
        public static string PRM_3875_1 {
            get {
                return ResourceManager.GetString("PRM_3875_1", resourceCulture);
            }
        }
        
        public static string PRM_3875_2 {
            get {
                return ResourceManager.GetString("PRM_3875_2", resourceCulture);
            }
        }
        
        public static string PRM_3876_1 {
            get {
                return ResourceManager.GetString("PRM_3876_1", resourceCulture);
            }
        }
        
        public static string PRM_3876_2 {
            get {
                return ResourceManager.GetString("PRM_3876_2", resourceCulture);
            }
        }
        
        public static string PRM_3877_1 {
            get {
                return ResourceManager.GetString("PRM_3877_1", resourceCulture);
            }
        }
        
        public static string PRM_3877_2 {
            get {
                return ResourceManager.GetString("PRM_3877_2", resourceCulture);
            }
        }
        
        public static string PRM_3878_1 {
            get {
                return ResourceManager.GetString("PRM_3878_1", resourceCulture);
            }
        }
        
        public static string PRM_3878_2 {
            get {
                return ResourceManager.GetString("PRM_3878_2", resourceCulture);
            }
        }

        public static string PRM_3883_2 {
            get {
                return ResourceManager.GetString("PRM_3883_2", resourceCulture);
            }
        }


        public static string PRM_3879_1 {
            get {
                return ResourceManager.GetString("PRM_3879_1", resourceCulture);
            }
        }
        
        public static string PRM_3879_2 {
            get {
                return ResourceManager.GetString("PRM_3879_2", resourceCulture);
            }
        }
        
        public static string PRM_3880_1 {
            get {
                return ResourceManager.GetString("PRM_3880_1", resourceCulture);
            }
        }
        
        public static string PRM_3880_2 {
            get {
                return ResourceManager.GetString("PRM_3880_2", resourceCulture);
            }
        }
        
        public static string PRM_3881_1 {
            get {
                return ResourceManager.GetString("PRM_3881_1", resourceCulture);
            }
        }
        
        public static string PRM_3881_2 {
            get {
                return ResourceManager.GetString("PRM_3881_2", resourceCulture);
            }
        }
        
        public static string PRM_3882_1 {
            get {
                return ResourceManager.GetString("PRM_3882_1", resourceCulture);
            }
        }
        
        public static string PRM_3882_2 {
            get {
                return ResourceManager.GetString("PRM_3882_2", resourceCulture);
            }
        }
        
        public static string PRM_3883_1 {
            get {
                return ResourceManager.GetString("PRM_3883_1", resourceCulture);
            }
        }
        
        public static string PRM_3884_1 {
            get {
                return ResourceManager.GetString("PRM_3884_1", resourceCulture);
            }
        }
        
        public static string PRM_3884_2 {
            get {
                return ResourceManager.GetString("PRM_3884_2", resourceCulture);
            }
        }
        
        public static string PRM_3885_1 {
            get {
                return ResourceManager.GetString("PRM_3885_1", resourceCulture);
            }
        }
        
        public static string PRM_3885_2 {
            get {
                return ResourceManager.GetString("PRM_3885_2", resourceCulture);
            }
        }
        
        public static string PRM_3886_1 {
            get {
                return ResourceManager.GetString("PRM_3886_1", resourceCulture);
            }
        }
        
        public static string PRM_3886_2 {
            get {
                return ResourceManager.GetString("PRM_3886_2", resourceCulture);
            }
        }
        
        public static string PRM_3887_1 {
            get {
                return ResourceManager.GetString("PRM_3887_1", resourceCulture);
            }
        }
        
        public static string PRM_3887_2 {
            get {
                return ResourceManager.GetString("PRM_3887_2", resourceCulture);
            }
        }
        
        public static string PRM_3888_1 {
            get {
                return ResourceManager.GetString("PRM_3888_1", resourceCulture);
            }
        }
        
        public static string PRM_3888_2 {
            get {
                return ResourceManager.GetString("PRM_3888_2", resourceCulture);
            }
        }
        
        public static string PRM_3889_1 {
            get {
                return ResourceManager.GetString("PRM_3889_1", resourceCulture);
            }
        }
        
        public static string PRM_3889_2 {
            get {
                return ResourceManager.GetString("PRM_3889_2", resourceCulture);
            }
        }
        
        public static string PRM_3890_1 {
            get {
                return ResourceManager.GetString("PRM_3890_1", resourceCulture);
            }
        }
        
        public static string PRM_3890_2 {
            get {
                return ResourceManager.GetString("PRM_3890_2", resourceCulture);
            }
        }
        
        public static string PRM_3891_1 {
            get {
                return ResourceManager.GetString("PRM_3891_1", resourceCulture);
            }
        }
        
        public static string PRM_3891_2 {
            get {
                return ResourceManager.GetString("PRM_3891_2", resourceCulture);
            }
        }
        
        public static string PRM_3892_1 {
            get {
                return ResourceManager.GetString("PRM_3892_1", resourceCulture);
            }
        }
        
        public static string PRM_3892_2 {
            get {
                return ResourceManager.GetString("PRM_3892_2", resourceCulture);
            }
        }
        
        public static string PRM_3893_1 {
            get {
                return ResourceManager.GetString("PRM_3893_1", resourceCulture);
            }
        }
        
        public static string PRM_3893_2 {
            get {
                return ResourceManager.GetString("PRM_3893_2", resourceCulture);
            }
        }
        
        public static string PRM_3894_1 {
            get {
                return ResourceManager.GetString("PRM_3894_1", resourceCulture);
            }
        }
        
        public static string PRM_3894_2 {
            get {
                return ResourceManager.GetString("PRM_3894_2", resourceCulture);
            }
        }
        
        public static string PRM_3895_1 {
            get {
                return ResourceManager.GetString("PRM_3895_1", resourceCulture);
            }
        }
        
        public static string PRM_3895_2 {
            get {
                return ResourceManager.GetString("PRM_3895_2", resourceCulture);
            }
        }
        
        public static string PRM_3896_1 {
            get {
                return ResourceManager.GetString("PRM_3896_1", resourceCulture);
            }
        }
        
        public static string PRM_3896_2 {
            get {
                return ResourceManager.GetString("PRM_3896_2", resourceCulture);
            }
        }
        
        public static string PRM_3897_1 {
            get {
                return ResourceManager.GetString("PRM_3897_1", resourceCulture);
            }
        }
        
        public static string PRM_3897_2 {
            get {
                return ResourceManager.GetString("PRM_3897_2", resourceCulture);
            }
        }
        
        public static string PRM_3898_1 {
            get {
                return ResourceManager.GetString("PRM_3898_1", resourceCulture);
            }
        }
        
        public static string PRM_3898_2 {
            get {
                return ResourceManager.GetString("PRM_3898_2", resourceCulture);
            }
        }
        
        public static string PRM_3899_1 {
            get {
                return ResourceManager.GetString("PRM_3899_1", resourceCulture);
            }
        }
        
        public static string PRM_3899_2 {
            get {
                return ResourceManager.GetString("PRM_3899_2", resourceCulture);
            }
        }
        
        public static string PRM_3900_1 {
            get {
                return ResourceManager.GetString("PRM_3900_1", resourceCulture);
            }
        }
        
        public static string PRM_3900_2 {
            get {
                return ResourceManager.GetString("PRM_3900_2", resourceCulture);
            }
        }
        
        public static string PRM_3901_1 {
            get {
                return ResourceManager.GetString("PRM_3901_1", resourceCulture);
            }
        }
        
        public static string PRM_3901_2 {
            get {
                return ResourceManager.GetString("PRM_3901_2", resourceCulture);
            }
        }
        
        public static string PRM_3902_1 {
            get {
                return ResourceManager.GetString("PRM_3902_1", resourceCulture);
            }
        }
        
        public static string PRM_3902_2 {
            get {
                return ResourceManager.GetString("PRM_3902_2", resourceCulture);
            }
        }
        
        public static string PRM_3903_1 {
            get {
                return ResourceManager.GetString("PRM_3903_1", resourceCulture);
            }
        }
        
        public static string PRM_3903_2 {
            get {
                return ResourceManager.GetString("PRM_3903_2", resourceCulture);
            }
        }
        
        public static string PRM_3904_1 {
            get {
                return ResourceManager.GetString("PRM_3904_1", resourceCulture);
            }
        }
        
        public static string PRM_3904_2 {
            get {
                return ResourceManager.GetString("PRM_3904_2", resourceCulture);
            }
        }
        
        public static string PRM_3905_1 {
            get {
                return ResourceManager.GetString("PRM_3905_1", resourceCulture);
            }
        }
        
        public static string PRM_3905_2 {
            get {
                return ResourceManager.GetString("PRM_3905_2", resourceCulture);
            }
        }
        
        public static string PRM_3906_1 {
            get {
                return ResourceManager.GetString("PRM_3906_1", resourceCulture);
            }
        }
        
        public static string PRM_3906_2 {
            get {
                return ResourceManager.GetString("PRM_3906_2", resourceCulture);
            }
        }
        
        public static string PRM_3907_1 {
            get {
                return ResourceManager.GetString("PRM_3907_1", resourceCulture);
            }
        }
        
        public static string PRM_3907_2 {
            get {
                return ResourceManager.GetString("PRM_3907_2", resourceCulture);
            }
        }
        
        public static string PRM_3909_1 {
            get {
                return ResourceManager.GetString("PRM_3909_1", resourceCulture);
            }
        }
        
        public static string PRM_3910_1 {
            get {
                return ResourceManager.GetString("PRM_3910_1", resourceCulture);
            }
        }
        
        public static string PRM_3911_1 {
            get {
                return ResourceManager.GetString("PRM_3911_1", resourceCulture);
            }
        }
        
        public static string PRM_3912_1 {
            get {
                return ResourceManager.GetString("PRM_3912_1", resourceCulture);
            }
        }
        
        public static string PRM_3913_1 {
            get {
                return ResourceManager.GetString("PRM_3913_1", resourceCulture);
            }
        }
        
        public static string PRM_3914_1 {
            get {
                return ResourceManager.GetString("PRM_3914_1", resourceCulture);
            }
        }
        
        public static string PRM_3915_1 {
            get {
                return ResourceManager.GetString("PRM_3915_1", resourceCulture);
            }
        }
        
        public static string PRM_3916_1 {
            get {
                return ResourceManager.GetString("PRM_3916_1", resourceCulture);
            }
        }
        
        public static string PRM_3917_1 {
            get {
                return ResourceManager.GetString("PRM_3917_1", resourceCulture);
            }
        }
        
        public static string PRM_3918_1 {
            get {
                return ResourceManager.GetString("PRM_3918_1", resourceCulture);
            }
        }
        
        public static string PRM_3919_1 {
            get {
                return ResourceManager.GetString("PRM_3919_1", resourceCulture);
            }
        }
        
        public static string PRM_3920_1 {
            get {
                return ResourceManager.GetString("PRM_3920_1", resourceCulture);
            }
        }
        
        public static string PRM_3921_1 {
            get {
                return ResourceManager.GetString("PRM_3921_1", resourceCulture);
            }
        }
        
        public static string PRM_3922_1 {
            get {
                return ResourceManager.GetString("PRM_3922_1", resourceCulture);
            }
        }
        
        public static string PRM_3923_1 {
            get {
                return ResourceManager.GetString("PRM_3923_1", resourceCulture);
            }
        }
        
        public static string PRM_3924_1 {
            get {
                return ResourceManager.GetString("PRM_3924_1", resourceCulture);
            }
        }
        
        public static string PRM_3925_1 {
            get {
                return ResourceManager.GetString("PRM_3925_1", resourceCulture);
            }
        }
        
        public static string PRM_3926_1 {
            get {
                return ResourceManager.GetString("PRM_3926_1", resourceCulture);
            }
        }
        
        public static string PRM_3927_1 {
            get {
                return ResourceManager.GetString("PRM_3927_1", resourceCulture);
            }
        }
        
        public static string PRM_3928_1 {
            get {
                return ResourceManager.GetString("PRM_3928_1", resourceCulture);
            }
        }
        
        public static string PRM_3929_1 {
            get {
                return ResourceManager.GetString("PRM_3929_1", resourceCulture);
            }
        }
        
        public static string PRM_3930_1 {
            get {
                return ResourceManager.GetString("PRM_3930_1", resourceCulture);
            }
        }
        
        public static string PRM_3931_1 {
            get {
                return ResourceManager.GetString("PRM_3931_1", resourceCulture);
            }
        }
        
        public static string PRM_3932_1 {
            get {
                return ResourceManager.GetString("PRM_3932_1", resourceCulture);
            }
        }
        
        public static string PRM_3933_1 {
            get {
                return ResourceManager.GetString("PRM_3933_1", resourceCulture);
            }
        }
        
        public static string PRM_3934_1 {
            get {
                return ResourceManager.GetString("PRM_3934_1", resourceCulture);
            }
        }
        
        public static string PRM_3935_1 {
            get {
                return ResourceManager.GetString("PRM_3935_1", resourceCulture);
            }
        }
        
        public static string PRM_3936_1 {
            get {
                return ResourceManager.GetString("PRM_3936_1", resourceCulture);
            }
        }
        
        public static string PRM_3937_1 {
            get {
                return ResourceManager.GetString("PRM_3937_1", resourceCulture);
            }
        }
        
        public static string PRM_3938_1 {
            get {
                return ResourceManager.GetString("PRM_3938_1", resourceCulture);
            }
        }
        
        public static string PRM_3939_1 {
            get {
                return ResourceManager.GetString("PRM_3939_1", resourceCulture);
            }
        }
        
        public static string PRM_3940_1 {
            get {
                return ResourceManager.GetString("PRM_3940_1", resourceCulture);
            }
        }
        
        public static string PRM_3941_1 {
            get {
                return ResourceManager.GetString("PRM_3941_1", resourceCulture);
            }
        }
        
        public static string PRM_3942_1 {
            get {
                return ResourceManager.GetString("PRM_3942_1", resourceCulture);
            }
        }
        
        public static string PRM_3943_1 {
            get {
                return ResourceManager.GetString("PRM_3943_1", resourceCulture);
            }
        }
        
        public static string PRM_3944_1 {
            get {
                return ResourceManager.GetString("PRM_3944_1", resourceCulture);
            }
        }
        
        public static string PRM_3945_1 {
            get {
                return ResourceManager.GetString("PRM_3945_1", resourceCulture);
            }
        }
        
        public static string PRM_3946_1 {
            get {
                return ResourceManager.GetString("PRM_3946_1", resourceCulture);
            }
        }
        
        public static string PRM_3947_1 {
            get {
                return ResourceManager.GetString("PRM_3947_1", resourceCulture);
            }
        }
        
        public static string PRM_3948_1 {
            get {
                return ResourceManager.GetString("PRM_3948_1", resourceCulture);
            }
        }
        
        public static string PRM_3949_1 {
            get {
                return ResourceManager.GetString("PRM_3949_1", resourceCulture);
            }
        }
        
        public static string PRM_3950_1 {
            get {
                return ResourceManager.GetString("PRM_3950_1", resourceCulture);
            }
        }
        
        public static string PRM_3951_1 {
            get {
                return ResourceManager.GetString("PRM_3951_1", resourceCulture);
            }
        }
        
        public static string PRM_3952_1 {
            get {
                return ResourceManager.GetString("PRM_3952_1", resourceCulture);
            }
        }
        
        public static string PRM_3954_1 {
            get {
                return ResourceManager.GetString("PRM_3954_1", resourceCulture);
            }
        }
        
        public static string PRM_3955_1 {
            get {
                return ResourceManager.GetString("PRM_3955_1", resourceCulture);
            }
        }
        
        public static string PRM_3956_1 {
            get {
                return ResourceManager.GetString("PRM_3956_1", resourceCulture);
            }
        }
        
        public static string PRM_3957_1 {
            get {
                return ResourceManager.GetString("PRM_3957_1", resourceCulture);
            }
        }
        
        public static string PRM_3958_1 {
            get {
                return ResourceManager.GetString("PRM_3958_1", resourceCulture);
            }
        }
        
        public static string PRM_3959_1 {
            get {
                return ResourceManager.GetString("PRM_3959_1", resourceCulture);
            }
        }
        
        public static string PRM_3960_1 {
            get {
                return ResourceManager.GetString("PRM_3960_1", resourceCulture);
            }
        }
        
        public static string PRM_3961_1 {
            get {
                return ResourceManager.GetString("PRM_3961_1", resourceCulture);
            }
        }
        
        public static string PRM_3962_1 {
            get {
                return ResourceManager.GetString("PRM_3962_1", resourceCulture);
            }
        }
        
        public static string PRM_3963_1 {
            get {
                return ResourceManager.GetString("PRM_3963_1", resourceCulture);
            }
        }
        
        public static string PRM_3964_1 {
            get {
                return ResourceManager.GetString("PRM_3964_1", resourceCulture);
            }
        }
        
        public static string PRM_3965_1 {
            get {
                return ResourceManager.GetString("PRM_3965_1", resourceCulture);
            }
        }
        
        public static string PRM_3966_1 {
            get {
                return ResourceManager.GetString("PRM_3966_1", resourceCulture);
            }
        }
        
        public static string PRM_3967_1 {
            get {
                return ResourceManager.GetString("PRM_3967_1", resourceCulture);
            }
        }
        
        public static string PRM_3968_1 {
            get {
                return ResourceManager.GetString("PRM_3968_1", resourceCulture);
            }
        }
        
        public static string PRM_3970_1 {
            get {
                return ResourceManager.GetString("PRM_3970_1", resourceCulture);
            }
        }
        
        public static string PRM_3970_2 {
            get {
                return ResourceManager.GetString("PRM_3970_2", resourceCulture);
            }
        }
        
        public static string PRM_3971_1 {
            get {
                return ResourceManager.GetString("PRM_3971_1", resourceCulture);
            }
        }
        
        public static string PRM_3971_1_PF {
            get {
                return ResourceManager.GetString("PRM_3971_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_3971_2 {
            get {
                return ResourceManager.GetString("PRM_3971_2", resourceCulture);
            }
        }
        
        public static string PRM_3971_2_PF {
            get {
                return ResourceManager.GetString("PRM_3971_2_PF", resourceCulture);
            }
        }
    }
}
