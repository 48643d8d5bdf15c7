namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_3242_2 {
            get {
                return ResourceManager.GetString("PRM_3242_2", resourceCulture);
            }
        }
        
        public static string PRM_3243_1 {
            get {
                return ResourceManager.GetString("PRM_3243_1", resourceCulture);
            }
        }
        
        public static string PRM_3243_2 {
            get {
                return ResourceManager.GetString("PRM_3243_2", resourceCulture);
            }
        }
        
        public static string PRM_3244_1 {
            get {
                return ResourceManager.GetString("PRM_3244_1", resourceCulture);
            }
        }
        
        public static string PRM_3244_2 {
            get {
                return ResourceManager.GetString("PRM_3244_2", resourceCulture);
            }
        }
        
        public static string PRM_3245_1 {
            get {
                return ResourceManager.GetString("PRM_3245_1", resourceCulture);
            }
        }
        
        public static string PRM_3245_2 {
            get {
                return ResourceManager.GetString("PRM_3245_2", resourceCulture);
            }
        }
        
        public static string PRM_3246_1 {
            get {
                return ResourceManager.GetString("PRM_3246_1", resourceCulture);
            }
        }
        
        public static string PRM_3246_2 {
            get {
                return ResourceManager.GetString("PRM_3246_2", resourceCulture);
            }
        }
        
        public static string PRM_3247_1 {
            get {
                return ResourceManager.GetString("PRM_3247_1", resourceCulture);
            }
        }
        
        public static string PRM_3247_2 {
            get {
                return ResourceManager.GetString("PRM_3247_2", resourceCulture);
            }
        }
        
        public static string PRM_3248_1 {
            get {
                return ResourceManager.GetString("PRM_3248_1", resourceCulture);
            }
        }
        
        public static string PRM_3248_2 {
            get {
                return ResourceManager.GetString("PRM_3248_2", resourceCulture);
            }
        }
        
        public static string PRM_3249_1 {
            get {
                return ResourceManager.GetString("PRM_3249_1", resourceCulture);
            }
        }
        
        public static string PRM_3249_2 {
            get {
                return ResourceManager.GetString("PRM_3249_2", resourceCulture);
            }
        }
        
        public static string PRM_3250_1 {
            get {
                return ResourceManager.GetString("PRM_3250_1", resourceCulture);
            }
        }
        
        public static string PRM_3250_2 {
            get {
                return ResourceManager.GetString("PRM_3250_2", resourceCulture);
            }
        }
        
        public static string PRM_3251_1 {
            get {
                return ResourceManager.GetString("PRM_3251_1", resourceCulture);
            }
        }
        
        public static string PRM_3251_2 {
            get {
                return ResourceManager.GetString("PRM_3251_2", resourceCulture);
            }
        }
        
        public static string PRM_3252_1 {
            get {
                return ResourceManager.GetString("PRM_3252_1", resourceCulture);
            }
        }
        
        public static string PRM_3252_2 {
            get {
                return ResourceManager.GetString("PRM_3252_2", resourceCulture);
            }
        }
        
        public static string PRM_3253_1 {
            get {
                return ResourceManager.GetString("PRM_3253_1", resourceCulture);
            }
        }
        
        public static string PRM_3253_2 {
            get {
                return ResourceManager.GetString("PRM_3253_2", resourceCulture);
            }
        }
        
        public static string PRM_3254_1 {
            get {
                return ResourceManager.GetString("PRM_3254_1", resourceCulture);
            }
        }
        
        public static string PRM_3255_1 {
            get {
                return ResourceManager.GetString("PRM_3255_1", resourceCulture);
            }
        }
        
        public static string PRM_3255_2 {
            get {
                return ResourceManager.GetString("PRM_3255_2", resourceCulture);
            }
        }
        
        public static string PRM_3256_1 {
            get {
                return ResourceManager.GetString("PRM_3256_1", resourceCulture);
            }
        }
        
        public static string PRM_3257_1 {
            get {
                return ResourceManager.GetString("PRM_3257_1", resourceCulture);
            }
        }
        
        public static string PRM_3258_1 {
            get {
                return ResourceManager.GetString("PRM_3258_1", resourceCulture);
            }
        }
        
        public static string PRM_3259_1 {
            get {
                return ResourceManager.GetString("PRM_3259_1", resourceCulture);
            }
        }
        
        public static string PRM_3260_1 {
            get {
                return ResourceManager.GetString("PRM_3260_1", resourceCulture);
            }
        }
        
        public static string PRM_3260_2 {
            get {
                return ResourceManager.GetString("PRM_3260_2", resourceCulture);
            }
        }
        
        public static string PRM_3261_1 {
            get {
                return ResourceManager.GetString("PRM_3261_1", resourceCulture);
            }
        }
        
        public static string PRM_3261_2 {
            get {
                return ResourceManager.GetString("PRM_3261_2", resourceCulture);
            }
        }
        
        public static string PRM_3262_1 {
            get {
                return ResourceManager.GetString("PRM_3262_1", resourceCulture);
            }
        }
        
        public static string PRM_3263_1 {
            get {
                return ResourceManager.GetString("PRM_3263_1", resourceCulture);
            }
        }
        
        public static string PRM_3263_2 {
            get {
                return ResourceManager.GetString("PRM_3263_2", resourceCulture);
            }
        }
        
        public static string PRM_3264_1 {
            get {
                return ResourceManager.GetString("PRM_3264_1", resourceCulture);
            }
        }
        
        public static string PRM_3265_1 {
            get {
                return ResourceManager.GetString("PRM_3265_1", resourceCulture);
            }
        }
        
        public static string PRM_3265_2 {
            get {
                return ResourceManager.GetString("PRM_3265_2", resourceCulture);
            }
        }
        
        public static string PRM_3266_1 {
            get {
                return ResourceManager.GetString("PRM_3266_1", resourceCulture);
            }
        }
        
        public static string PRM_3266_2 {
            get {
                return ResourceManager.GetString("PRM_3266_2", resourceCulture);
            }
        }
        
        public static string PRM_3267_1 {
            get {
                return ResourceManager.GetString("PRM_3267_1", resourceCulture);
            }
        }
        
        public static string PRM_3267_2 {
            get {
                return ResourceManager.GetString("PRM_3267_2", resourceCulture);
            }
        }
        
        public static string PRM_3268_1 {
            get {
                return ResourceManager.GetString("PRM_3268_1", resourceCulture);
            }
        }
        
        public static string PRM_3268_2 {
            get {
                return ResourceManager.GetString("PRM_3268_2", resourceCulture);
            }
        }
        
        public static string PRM_3269_1 {
            get {
                return ResourceManager.GetString("PRM_3269_1", resourceCulture);
            }
        }
        
        public static string PRM_3269_2 {
            get {
                return ResourceManager.GetString("PRM_3269_2", resourceCulture);
            }
        }
        
        public static string PRM_3271_1 {
            get {
                return ResourceManager.GetString("PRM_3271_1", resourceCulture);
            }
        }
        
        public static string PRM_3271_2 {
            get {
                return ResourceManager.GetString("PRM_3271_2", resourceCulture);
            }
        }
        
        public static string PRM_3272_1 {
            get {
                return ResourceManager.GetString("PRM_3272_1", resourceCulture);
            }
        }
        
        public static string PRM_3272_2 {
            get {
                return ResourceManager.GetString("PRM_3272_2", resourceCulture);
            }
        }
        
        public static string PRM_3273_1 {
            get {
                return ResourceManager.GetString("PRM_3273_1", resourceCulture);
            }
        }
        
        public static string PRM_3273_2 {
            get {
                return ResourceManager.GetString("PRM_3273_2", resourceCulture);
            }
        }
        
        public static string PRM_3274_1 {
            get {
                return ResourceManager.GetString("PRM_3274_1", resourceCulture);
            }
        }
        
        public static string PRM_3274_2 {
            get {
                return ResourceManager.GetString("PRM_3274_2", resourceCulture);
            }
        }
        
        public static string PRM_3275_1 {
            get {
                return ResourceManager.GetString("PRM_3275_1", resourceCulture);
            }
        }
        
        public static string PRM_3275_2 {
            get {
                return ResourceManager.GetString("PRM_3275_2", resourceCulture);
            }
        }
        
        public static string PRM_3276_1 {
            get {
                return ResourceManager.GetString("PRM_3276_1", resourceCulture);
            }
        }
        
        public static string PRM_3276_2 {
            get {
                return ResourceManager.GetString("PRM_3276_2", resourceCulture);
            }
        }
        
        public static string PRM_3277_1 {
            get {
                return ResourceManager.GetString("PRM_3277_1", resourceCulture);
            }
        }
        
        public static string PRM_3277_2 {
            get {
                return ResourceManager.GetString("PRM_3277_2", resourceCulture);
            }
        }
        
        public static string PRM_3278_1 {
            get {
                return ResourceManager.GetString("PRM_3278_1", resourceCulture);
            }
        }
        
        public static string PRM_3278_2 {
            get {
                return ResourceManager.GetString("PRM_3278_2", resourceCulture);
            }
        }
        
        public static string PRM_3279_1 {
            get {
                return ResourceManager.GetString("PRM_3279_1", resourceCulture);
            }
        }
        
        public static string PRM_3279_2 {
            get {
                return ResourceManager.GetString("PRM_3279_2", resourceCulture);
            }
        }
        
        public static string PRM_3280_1 {
            get {
                return ResourceManager.GetString("PRM_3280_1", resourceCulture);
            }
        }
        
        public static string PRM_3280_2 {
            get {
                return ResourceManager.GetString("PRM_3280_2", resourceCulture);
            }
        }
        
        public static string PRM_3281_1 {
            get {
                return ResourceManager.GetString("PRM_3281_1", resourceCulture);
            }
        }
        
        public static string PRM_3281_2 {
            get {
                return ResourceManager.GetString("PRM_3281_2", resourceCulture);
            }
        }
        
        public static string PRM_3282_1 {
            get {
                return ResourceManager.GetString("PRM_3282_1", resourceCulture);
            }
        }
        
        public static string PRM_3282_2 {
            get {
                return ResourceManager.GetString("PRM_3282_2", resourceCulture);
            }
        }
        
        public static string PRM_3283_1 {
            get {
                return ResourceManager.GetString("PRM_3283_1", resourceCulture);
            }
        }
        
        public static string PRM_3283_2 {
            get {
                return ResourceManager.GetString("PRM_3283_2", resourceCulture);
            }
        }
        
        public static string PRM_3284_1 {
            get {
                return ResourceManager.GetString("PRM_3284_1", resourceCulture);
            }
        }
        
        public static string PRM_3284_2 {
            get {
                return ResourceManager.GetString("PRM_3284_2", resourceCulture);
            }
        }
        
        public static string PRM_3286_1 {
            get {
                return ResourceManager.GetString("PRM_3286_1", resourceCulture);
            }
        }
        
        public static string PRM_3286_2 {
            get {
                return ResourceManager.GetString("PRM_3286_2", resourceCulture);
            }
        }
        
        public static string PRM_3287_1 {
            get {
                return ResourceManager.GetString("PRM_3287_1", resourceCulture);
            }
        }
        
        public static string PRM_3287_2 {
            get {
                return ResourceManager.GetString("PRM_3287_2", resourceCulture);
            }
        }
        
        public static string PRM_3288_1 {
            get {
                return ResourceManager.GetString("PRM_3288_1", resourceCulture);
            }
        }
        
        public static string PRM_3288_2 {
            get {
                return ResourceManager.GetString("PRM_3288_2", resourceCulture);
            }
        }
        
        public static string PRM_3289_1 {
            get {
                return ResourceManager.GetString("PRM_3289_1", resourceCulture);
            }
        }
        
        public static string PRM_3289_2 {
            get {
                return ResourceManager.GetString("PRM_3289_2", resourceCulture);
            }
        }
        
        public static string PRM_3290_1 {
            get {
                return ResourceManager.GetString("PRM_3290_1", resourceCulture);
            }
        }
        
        public static string PRM_3290_2 {
            get {
                return ResourceManager.GetString("PRM_3290_2", resourceCulture);
            }
        }
        
        public static string PRM_3291_1 {
            get {
                return ResourceManager.GetString("PRM_3291_1", resourceCulture);
            }
        }
        
        public static string PRM_3291_2 {
            get {
                return ResourceManager.GetString("PRM_3291_2", resourceCulture);
            }
        }
        
        public static string PRM_3292_1 {
            get {
                return ResourceManager.GetString("PRM_3292_1", resourceCulture);
            }
        }
        
        public static string PRM_3292_2 {
            get {
                return ResourceManager.GetString("PRM_3292_2", resourceCulture);
            }
        }
        
        public static string PRM_3293_1 {
            get {
                return ResourceManager.GetString("PRM_3293_1", resourceCulture);
            }
        }
        
        public static string PRM_3293_2 {
            get {
                return ResourceManager.GetString("PRM_3293_2", resourceCulture);
            }
        }
        
        public static string PRM_3294_1 {
            get {
                return ResourceManager.GetString("PRM_3294_1", resourceCulture);
            }
        }
        
        public static string PRM_3294_2 {
            get {
                return ResourceManager.GetString("PRM_3294_2", resourceCulture);
            }
        }
        
        public static string PRM_3295_1 {
            get {
                return ResourceManager.GetString("PRM_3295_1", resourceCulture);
            }
        }
        
        public static string PRM_3295_2 {
            get {
                return ResourceManager.GetString("PRM_3295_2", resourceCulture);
            }
        }
        
        public static string PRM_3296_1 {
            get {
                return ResourceManager.GetString("PRM_3296_1", resourceCulture);
            }
        }
        
        public static string PRM_3296_2 {
            get {
                return ResourceManager.GetString("PRM_3296_2", resourceCulture);
            }
        }
        
        public static string PRM_3297_1 {
            get {
                return ResourceManager.GetString("PRM_3297_1", resourceCulture);
            }
        }
        
        public static string PRM_3297_2 {
            get {
                return ResourceManager.GetString("PRM_3297_2", resourceCulture);
            }
        }
        
        public static string PRM_33_1 {
            get {
                return ResourceManager.GetString("PRM_33_1", resourceCulture);
            }
        }
        
        public static string PRM_33_2 {
            get {
                return ResourceManager.GetString("PRM_33_2", resourceCulture);
            }
        }
        
        public static string PRM_3300_1 {
            get {
                return ResourceManager.GetString("PRM_3300_1", resourceCulture);
            }
        }
        
        public static string PRM_3300_2 {
            get {
                return ResourceManager.GetString("PRM_3300_2", resourceCulture);
            }
        }
        
        public static string PRM_3301_1 {
            get {
                return ResourceManager.GetString("PRM_3301_1", resourceCulture);
            }
        }
        
        public static string PRM_3301_2 {
            get {
                return ResourceManager.GetString("PRM_3301_2", resourceCulture);
            }
        }
        
        public static string PRM_3302_1 {
            get {
                return ResourceManager.GetString("PRM_3302_1", resourceCulture);
            }
        }
        
        public static string PRM_3302_2 {
            get {
                return ResourceManager.GetString("PRM_3302_2", resourceCulture);
            }
        }
        
        public static string PRM_3303_1 {
            get {
                return ResourceManager.GetString("PRM_3303_1", resourceCulture);
            }
        }
        
        public static string PRM_3303_2 {
            get {
                return ResourceManager.GetString("PRM_3303_2", resourceCulture);
            }
        }
        
        public static string PRM_3305_1 {
            get {
                return ResourceManager.GetString("PRM_3305_1", resourceCulture);
            }
        }
        
        public static string PRM_3305_2 {
            get {
                return ResourceManager.GetString("PRM_3305_2", resourceCulture);
            }
        }
        
        public static string PRM_3306_1 {
            get {
                return ResourceManager.GetString("PRM_3306_1", resourceCulture);
            }
        }
        
        public static string PRM_3306_2 {
            get {
                return ResourceManager.GetString("PRM_3306_2", resourceCulture);
            }
        }
        
        public static string PRM_3307_1 {
            get {
                return ResourceManager.GetString("PRM_3307_1", resourceCulture);
            }
        }
        
        public static string PRM_3307_2 {
            get {
                return ResourceManager.GetString("PRM_3307_2", resourceCulture);
            }
        }
        
        public static string PRM_3308_1 {
            get {
                return ResourceManager.GetString("PRM_3308_1", resourceCulture);
            }
        }
        
        public static string PRM_3308_2 {
            get {
                return ResourceManager.GetString("PRM_3308_2", resourceCulture);
            }
        }
        
        public static string PRM_3310_1 {
            get {
                return ResourceManager.GetString("PRM_3310_1", resourceCulture);
            }
        }
        
        public static string PRM_3310_2 {
            get {
                return ResourceManager.GetString("PRM_3310_2", resourceCulture);
            }
        }
        
        public static string PRM_3311_1 {
            get {
                return ResourceManager.GetString("PRM_3311_1", resourceCulture);
            }
        }
        
        public static string PRM_3311_2 {
            get {
                return ResourceManager.GetString("PRM_3311_2", resourceCulture);
            }
        }
        
        public static string PRM_3312_1 {
            get {
                return ResourceManager.GetString("PRM_3312_1", resourceCulture);
            }
        }
        
        public static string PRM_3312_2 {
            get {
                return ResourceManager.GetString("PRM_3312_2", resourceCulture);
            }
        }
        
        public static string PRM_3313_1 {
            get {
                return ResourceManager.GetString("PRM_3313_1", resourceCulture);
            }
        }
        
        public static string PRM_3313_2 {
            get {
                return ResourceManager.GetString("PRM_3313_2", resourceCulture);
            }
        }
        
        public static string PRM_3314_1 {
            get {
                return ResourceManager.GetString("PRM_3314_1", resourceCulture);
            }
        }
        
        public static string PRM_3314_2 {
            get {
                return ResourceManager.GetString("PRM_3314_2", resourceCulture);
            }
        }
        
        public static string PRM_3315_1 {
            get {
                return ResourceManager.GetString("PRM_3315_1", resourceCulture);
            }
        }
        
        public static string PRM_3315_2 {
            get {
                return ResourceManager.GetString("PRM_3315_2", resourceCulture);
            }
        }
        
        public static string PRM_3316_1 {
            get {
                return ResourceManager.GetString("PRM_3316_1", resourceCulture);
            }
        }
        
        public static string PRM_3316_2 {
            get {
                return ResourceManager.GetString("PRM_3316_2", resourceCulture);
            }
        }
        
        public static string PRM_3317_1 {
            get {
                return ResourceManager.GetString("PRM_3317_1", resourceCulture);
            }
        }
        
        public static string PRM_3317_2 {
            get {
                return ResourceManager.GetString("PRM_3317_2", resourceCulture);
            }
        }
        
        public static string PRM_3319_1 {
            get {
                return ResourceManager.GetString("PRM_3319_1", resourceCulture);
            }
        }
        
        public static string PRM_3319_2 {
            get {
                return ResourceManager.GetString("PRM_3319_2", resourceCulture);
            }
        }
        
        public static string PRM_3320_1 {
            get {
                return ResourceManager.GetString("PRM_3320_1", resourceCulture);
            }
        }
        
        public static string PRM_3320_2 {
            get {
                return ResourceManager.GetString("PRM_3320_2", resourceCulture);
            }
        }
        
        public static string PRM_3321_1 {
            get {
                return ResourceManager.GetString("PRM_3321_1", resourceCulture);
            }
        }
        
        public static string PRM_3321_2 {
            get {
                return ResourceManager.GetString("PRM_3321_2", resourceCulture);
            }
        }
        
        public static string PRM_3322_1 {
            get {
                return ResourceManager.GetString("PRM_3322_1", resourceCulture);
            }
        }
        
        public static string PRM_3322_2 {
            get {
                return ResourceManager.GetString("PRM_3322_2", resourceCulture);
            }
        }
        
        public static string PRM_3323_1 {
            get {
                return ResourceManager.GetString("PRM_3323_1", resourceCulture);
            }
        }
        
        public static string PRM_3323_2 {
            get {
                return ResourceManager.GetString("PRM_3323_2", resourceCulture);
            }
        }
        
        public static string PRM_3324_1 {
            get {
                return ResourceManager.GetString("PRM_3324_1", resourceCulture);
            }
        }
        
        public static string PRM_3324_2 {
            get {
                return ResourceManager.GetString("PRM_3324_2", resourceCulture);
            }
        }
        
        public static string PRM_3325_1 {
            get {
                return ResourceManager.GetString("PRM_3325_1", resourceCulture);
            }
        }
        
        public static string PRM_3325_2 {
            get {
                return ResourceManager.GetString("PRM_3325_2", resourceCulture);
            }
        }
        
        public static string PRM_3327_1 {
            get {
                return ResourceManager.GetString("PRM_3327_1", resourceCulture);
            }
        }
        
        public static string PRM_3327_2 {
            get {
                return ResourceManager.GetString("PRM_3327_2", resourceCulture);
            }
        }
        
        public static string PRM_3328_1 {
            get {
                return ResourceManager.GetString("PRM_3328_1", resourceCulture);
            }
        }
        
        public static string PRM_3328_2 {
            get {
                return ResourceManager.GetString("PRM_3328_2", resourceCulture);
            }
        }
        
        public static string PRM_3329_1 {
            get {
                return ResourceManager.GetString("PRM_3329_1", resourceCulture);
            }
        }
        
        public static string PRM_3329_2 {
            get {
                return ResourceManager.GetString("PRM_3329_2", resourceCulture);
            }
        }
        
        public static string PRM_3330_1 {
            get {
                return ResourceManager.GetString("PRM_3330_1", resourceCulture);
            }
        }
        
        public static string PRM_3331_1 {
            get {
                return ResourceManager.GetString("PRM_3331_1", resourceCulture);
            }
        }
        
        public static string PRM_3332_1 {
            get {
                return ResourceManager.GetString("PRM_3332_1", resourceCulture);
            }
        }
        
        public static string PRM_3332_2 {
            get {
                return ResourceManager.GetString("PRM_3332_2", resourceCulture);
            }
        }
        
        public static string PRM_3333_1 {
            get {
                return ResourceManager.GetString("PRM_3333_1", resourceCulture);
            }
        }
        
        public static string PRM_3333_2 {
            get {
                return ResourceManager.GetString("PRM_3333_2", resourceCulture);
            }
        }
        
        public static string PRM_3335_1 {
            get {
                return ResourceManager.GetString("PRM_3335_1", resourceCulture);
            }
        }
        
        public static string PRM_3335_2 {
            get {
                return ResourceManager.GetString("PRM_3335_2", resourceCulture);
            }
        }
        
        public static string PRM_3336_1 {
            get {
                return ResourceManager.GetString("PRM_3336_1", resourceCulture);
            }
        }
        
        public static string PRM_3336_2 {
            get {
                return ResourceManager.GetString("PRM_3336_2", resourceCulture);
            }
        }
        
        public static string PRM_3337_1 {
            get {
                return ResourceManager.GetString("PRM_3337_1", resourceCulture);
            }
        }
        
        public static string PRM_3337_2 {
            get {
                return ResourceManager.GetString("PRM_3337_2", resourceCulture);
            }
        }
        
        public static string PRM_3338_1 {
            get {
                return ResourceManager.GetString("PRM_3338_1", resourceCulture);
            }
        }
        
        public static string PRM_3338_2 {
            get {
                return ResourceManager.GetString("PRM_3338_2", resourceCulture);
            }
        }
        
        public static string PRM_3339_1 {
            get {
                return ResourceManager.GetString("PRM_3339_1", resourceCulture);
            }
        }
        
        public static string PRM_3339_2 {
            get {
                return ResourceManager.GetString("PRM_3339_2", resourceCulture);
            }
        }
        
        public static string PRM_3341_1 {
            get {
                return ResourceManager.GetString("PRM_3341_1", resourceCulture);
            }
        }
        
        public static string PRM_3341_2 {
            get {
                return ResourceManager.GetString("PRM_3341_2", resourceCulture);
            }
        }
        
        public static string PRM_3342_1 {
            get {
                return ResourceManager.GetString("PRM_3342_1", resourceCulture);
            }
        }
        
        public static string PRM_3342_2 {
            get {
                return ResourceManager.GetString("PRM_3342_2", resourceCulture);
            }
        }
        
        public static string PRM_3343_1 {
            get {
                return ResourceManager.GetString("PRM_3343_1", resourceCulture);
            }
        }
        
        public static string PRM_3343_2 {
            get {
                return ResourceManager.GetString("PRM_3343_2", resourceCulture);
            }
        }
        
        public static string PRM_3344_1 {
            get {
                return ResourceManager.GetString("PRM_3344_1", resourceCulture);
            }
        }
        
        public static string PRM_3344_2 {
            get {
                return ResourceManager.GetString("PRM_3344_2", resourceCulture);
            }
        }
        
        public static string PRM_3345_1 {
            get {
                return ResourceManager.GetString("PRM_3345_1", resourceCulture);
            }
        }
        
        public static string PRM_3345_2 {
            get {
                return ResourceManager.GetString("PRM_3345_2", resourceCulture);
            }
        }
        
        public static string PRM_3346_1 {
            get {
                return ResourceManager.GetString("PRM_3346_1", resourceCulture);
            }
        }
        
        public static string PRM_3346_2 {
            get {
                return ResourceManager.GetString("PRM_3346_2", resourceCulture);
            }
        }
        
        public static string PRM_3347_1 {
            get {
                return ResourceManager.GetString("PRM_3347_1", resourceCulture);
            }
        }
        
        public static string PRM_3347_2 {
            get {
                return ResourceManager.GetString("PRM_3347_2", resourceCulture);
            }
        }
        
        public static string PRM_3349_1 {
            get {
                return ResourceManager.GetString("PRM_3349_1", resourceCulture);
            }
        }
        
        public static string PRM_3349_2 {
            get {
                return ResourceManager.GetString("PRM_3349_2", resourceCulture);
            }
        }
        
        public static string PRM_3350_1 {
            get {
                return ResourceManager.GetString("PRM_3350_1", resourceCulture);
            }
        }
        
        public static string PRM_3350_2 {
            get {
                return ResourceManager.GetString("PRM_3350_2", resourceCulture);
            }
        }
        
        public static string PRM_3351_1 {
            get {
                return ResourceManager.GetString("PRM_3351_1", resourceCulture);
            }
        }
        
        public static string PRM_3351_2 {
            get {
                return ResourceManager.GetString("PRM_3351_2", resourceCulture);
            }
        }
        
        public static string PRM_3352_1 {
            get {
                return ResourceManager.GetString("PRM_3352_1", resourceCulture);
            }
        }
        
        public static string PRM_3352_2 {
            get {
                return ResourceManager.GetString("PRM_3352_2", resourceCulture);
            }
        }
        
        public static string PRM_3353_1 {
            get {
                return ResourceManager.GetString("PRM_3353_1", resourceCulture);
            }
        }
        
        public static string PRM_3353_2 {
            get {
                return ResourceManager.GetString("PRM_3353_2", resourceCulture);
            }
        }
        
        public static string PRM_3354_1 {
            get {
                return ResourceManager.GetString("PRM_3354_1", resourceCulture);
            }
        }
        
        public static string PRM_3354_2 {
            get {
                return ResourceManager.GetString("PRM_3354_2", resourceCulture);
            }
        }
        
        public static string PRM_3356_1 {
            get {
                return ResourceManager.GetString("PRM_3356_1", resourceCulture);
            }
        }
        
        public static string PRM_3356_2 {
            get {
                return ResourceManager.GetString("PRM_3356_2", resourceCulture);
            }
        }
        
        public static string PRM_3357_1 {
            get {
                return ResourceManager.GetString("PRM_3357_1", resourceCulture);
            }
        }
        
        public static string PRM_3357_2 {
            get {
                return ResourceManager.GetString("PRM_3357_2", resourceCulture);
            }
        }
        
        public static string PRM_3358_1 {
            get {
                return ResourceManager.GetString("PRM_3358_1", resourceCulture);
            }
        }
        
        public static string PRM_3358_2 {
            get {
                return ResourceManager.GetString("PRM_3358_2", resourceCulture);
            }
        }
        
        public static string PRM_3359_1 {
            get {
                return ResourceManager.GetString("PRM_3359_1", resourceCulture);
            }
        }
        
        public static string PRM_3359_2 {
            get {
                return ResourceManager.GetString("PRM_3359_2", resourceCulture);
            }
        }
        
        public static string PRM_3362_1 {
            get {
                return ResourceManager.GetString("PRM_3362_1", resourceCulture);
            }
        }
        
        public static string PRM_3364_1 {
            get {
                return ResourceManager.GetString("PRM_3364_1", resourceCulture);
            }
        }
        
        public static string PRM_3364_2 {
            get {
                return ResourceManager.GetString("PRM_3364_2", resourceCulture);
            }
        }
        
        public static string PRM_3365_1 {
            get {
                return ResourceManager.GetString("PRM_3365_1", resourceCulture);
            }
        }
        
        public static string PRM_3365_2 {
            get {
                return ResourceManager.GetString("PRM_3365_2", resourceCulture);
            }
        }
        
        public static string PRM_3366_1 {
            get {
                return ResourceManager.GetString("PRM_3366_1", resourceCulture);
            }
        }
        
        public static string PRM_3366_2 {
            get {
                return ResourceManager.GetString("PRM_3366_2", resourceCulture);
            }
        }
        
        public static string PRM_3367_1 {
            get {
                return ResourceManager.GetString("PRM_3367_1", resourceCulture);
            }
        }
        
        public static string PRM_3367_2 {
            get {
                return ResourceManager.GetString("PRM_3367_2", resourceCulture);
            }
        }
        
        public static string PRM_3368_1 {
            get {
                return ResourceManager.GetString("PRM_3368_1", resourceCulture);
            }
        }
        
        public static string PRM_3368_2 {
            get {
                return ResourceManager.GetString("PRM_3368_2", resourceCulture);
            }
        }
        
        public static string PRM_3370_1 {
            get {
                return ResourceManager.GetString("PRM_3370_1", resourceCulture);
            }
        }
        
        public static string PRM_3370_2 {
            get {
                return ResourceManager.GetString("PRM_3370_2", resourceCulture);
            }
        }
        
        public static string PRM_3371_1 {
            get {
                return ResourceManager.GetString("PRM_3371_1", resourceCulture);
            }
        }
        
        public static string PRM_3371_2 {
            get {
                return ResourceManager.GetString("PRM_3371_2", resourceCulture);
            }
        }
        
        public static string PRM_3372_1 {
            get {
                return ResourceManager.GetString("PRM_3372_1", resourceCulture);
            }
        }
        
        public static string PRM_3372_2 {
            get {
                return ResourceManager.GetString("PRM_3372_2", resourceCulture);
            }
        }
        
        public static string PRM_3373_1 {
            get {
                return ResourceManager.GetString("PRM_3373_1", resourceCulture);
            }
        }
        
        public static string PRM_3373_2 {
            get {
                return ResourceManager.GetString("PRM_3373_2", resourceCulture);
            }
        }
        
        public static string PRM_3374_1 {
            get {
                return ResourceManager.GetString("PRM_3374_1", resourceCulture);
            }
        }
        
        public static string PRM_3374_2 {
            get {
                return ResourceManager.GetString("PRM_3374_2", resourceCulture);
            }
        }
        
        public static string PRM_3377_1 {
            get {
                return ResourceManager.GetString("PRM_3377_1", resourceCulture);
            }
        }
        
        public static string PRM_3377_2 {
            get {
                return ResourceManager.GetString("PRM_3377_2", resourceCulture);
            }
        }
        
        public static string PRM_3378_1 {
            get {
                return ResourceManager.GetString("PRM_3378_1", resourceCulture);
            }
        }
        
        public static string PRM_3378_2 {
            get {
                return ResourceManager.GetString("PRM_3378_2", resourceCulture);
            }
        }
        
        public static string PRM_3379_1 {
            get {
                return ResourceManager.GetString("PRM_3379_1", resourceCulture);
            }
        }
        
        public static string PRM_3379_2 {
            get {
                return ResourceManager.GetString("PRM_3379_2", resourceCulture);
            }
        }
        
        public static string PRM_3380_1 {
            get {
                return ResourceManager.GetString("PRM_3380_1", resourceCulture);
            }
        }
        
        public static string PRM_3380_2 {
            get {
                return ResourceManager.GetString("PRM_3380_2", resourceCulture);
            }
        }
        
        public static string PRM_3381_1 {
            get {
                return ResourceManager.GetString("PRM_3381_1", resourceCulture);
            }
        }
        
        public static string PRM_3381_2 {
            get {
                return ResourceManager.GetString("PRM_3381_2", resourceCulture);
            }
        }
        
        public static string PRM_3382_1 {
            get {
                return ResourceManager.GetString("PRM_3382_1", resourceCulture);
            }
        }
        
        public static string PRM_3382_2 {
            get {
                return ResourceManager.GetString("PRM_3382_2", resourceCulture);
            }
        }
        
        public static string PRM_3383_1 {
            get {
                return ResourceManager.GetString("PRM_3383_1", resourceCulture);
            }
        }
    }
}
