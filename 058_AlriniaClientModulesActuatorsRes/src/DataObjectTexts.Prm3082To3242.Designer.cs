#pragma warning disable 1591

namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_3082_1 {
            get {
                return ResourceManager.GetString("PRM_3082_1", resourceCulture);
            }
        }
        
        public static string PRM_3082_2 {
            get {
                return ResourceManager.GetString("PRM_3082_2", resourceCulture);
            }
        }
        
        public static string PRM_3083_1 {
            get {
                return ResourceManager.GetString("PRM_3083_1", resourceCulture);
            }
        }
        
        public static string PRM_3083_2 {
            get {
                return ResourceManager.GetString("PRM_3083_2", resourceCulture);
            }
        }
        
        public static string PRM_3084_1 {
            get {
                return ResourceManager.GetString("PRM_3084_1", resourceCulture);
            }
        }
        
        public static string PRM_3084_2 {
            get {
                return ResourceManager.GetString("PRM_3084_2", resourceCulture);
            }
        }
        
        public static string PRM_3085_1 {
            get {
                return ResourceManager.GetString("PRM_3085_1", resourceCulture);
            }
        }
        
        public static string PRM_3085_2 {
            get {
                return ResourceManager.GetString("PRM_3085_2", resourceCulture);
            }
        }
        
        public static string PRM_3086_1 {
            get {
                return ResourceManager.GetString("PRM_3086_1", resourceCulture);
            }
        }
        
        public static string PRM_3086_2 {
            get {
                return ResourceManager.GetString("PRM_3086_2", resourceCulture);
            }
        }
        
        public static string PRM_3087_1 {
            get {
                return ResourceManager.GetString("PRM_3087_1", resourceCulture);
            }
        }
        
        public static string PRM_3087_2 {
            get {
                return ResourceManager.GetString("PRM_3087_2", resourceCulture);
            }
        }
        
        public static string PRM_3088_1 {
            get {
                return ResourceManager.GetString("PRM_3088_1", resourceCulture);
            }
        }
        
        public static string PRM_3090_1 {
            get {
                return ResourceManager.GetString("PRM_3090_1", resourceCulture);
            }
        }
        
        public static string PRM_3090_2 {
            get {
                return ResourceManager.GetString("PRM_3090_2", resourceCulture);
            }
        }
        
        public static string PRM_3091_1 {
            get {
                return ResourceManager.GetString("PRM_3091_1", resourceCulture);
            }
        }
        
        public static string PRM_3091_2 {
            get {
                return ResourceManager.GetString("PRM_3091_2", resourceCulture);
            }
        }
        
        public static string PRM_3092_1 {
            get {
                return ResourceManager.GetString("PRM_3092_1", resourceCulture);
            }
        }
        
        public static string PRM_3092_2 {
            get {
                return ResourceManager.GetString("PRM_3092_2", resourceCulture);
            }
        }
        
        public static string PRM_3094_1 {
            get {
                return ResourceManager.GetString("PRM_3094_1", resourceCulture);
            }
        }
        
        public static string PRM_3094_2 {
            get {
                return ResourceManager.GetString("PRM_3094_2", resourceCulture);
            }
        }
        
        public static string PRM_3095_1 {
            get {
                return ResourceManager.GetString("PRM_3095_1", resourceCulture);
            }
        }
        
        public static string PRM_3095_2 {
            get {
                return ResourceManager.GetString("PRM_3095_2", resourceCulture);
            }
        }
        
        public static string PRM_3096_1 {
            get {
                return ResourceManager.GetString("PRM_3096_1", resourceCulture);
            }
        }
        
        public static string PRM_3096_2 {
            get {
                return ResourceManager.GetString("PRM_3096_2", resourceCulture);
            }
        }
        
        public static string PRM_3099_1 {
            get {
                return ResourceManager.GetString("PRM_3099_1", resourceCulture);
            }
        }
        
        public static string PRM_3099_2 {
            get {
                return ResourceManager.GetString("PRM_3099_2", resourceCulture);
            }
        }
        
        public static string PRM_3100_1 {
            get {
                return ResourceManager.GetString("PRM_3100_1", resourceCulture);
            }
        }
        
        public static string PRM_3100_2 {
            get {
                return ResourceManager.GetString("PRM_3100_2", resourceCulture);
            }
        }
        
        public static string PRM_3101_1 {
            get {
                return ResourceManager.GetString("PRM_3101_1", resourceCulture);
            }
        }
        
        public static string PRM_3101_2 {
            get {
                return ResourceManager.GetString("PRM_3101_2", resourceCulture);
            }
        }
        
        public static string PRM_3102_1 {
            get {
                return ResourceManager.GetString("PRM_3102_1", resourceCulture);
            }
        }
        
        public static string PRM_3102_2 {
            get {
                return ResourceManager.GetString("PRM_3102_2", resourceCulture);
            }
        }
        
        public static string PRM_3103_1 {
            get {
                return ResourceManager.GetString("PRM_3103_1", resourceCulture);
            }
        }
        
        public static string PRM_3103_2 {
            get {
                return ResourceManager.GetString("PRM_3103_2", resourceCulture);
            }
        }
        
        public static string PRM_3105_1 {
            get {
                return ResourceManager.GetString("PRM_3105_1", resourceCulture);
            }
        }
        
        public static string PRM_3105_2 {
            get {
                return ResourceManager.GetString("PRM_3105_2", resourceCulture);
            }
        }
        
        public static string PRM_3106_1 {
            get {
                return ResourceManager.GetString("PRM_3106_1", resourceCulture);
            }
        }
        
        public static string PRM_3106_2 {
            get {
                return ResourceManager.GetString("PRM_3106_2", resourceCulture);
            }
        }
        
        public static string PRM_3107_1 {
            get {
                return ResourceManager.GetString("PRM_3107_1", resourceCulture);
            }
        }
        
        public static string PRM_3107_2 {
            get {
                return ResourceManager.GetString("PRM_3107_2", resourceCulture);
            }
        }
        
        public static string PRM_3108_1 {
            get {
                return ResourceManager.GetString("PRM_3108_1", resourceCulture);
            }
        }
        
        public static string PRM_3108_2 {
            get {
                return ResourceManager.GetString("PRM_3108_2", resourceCulture);
            }
        }
        
        public static string PRM_3109_1 {
            get {
                return ResourceManager.GetString("PRM_3109_1", resourceCulture);
            }
        }
        
        public static string PRM_3109_2 {
            get {
                return ResourceManager.GetString("PRM_3109_2", resourceCulture);
            }
        }
        
        public static string PRM_3110_1 {
            get {
                return ResourceManager.GetString("PRM_3110_1", resourceCulture);
            }
        }
        
        public static string PRM_3110_2 {
            get {
                return ResourceManager.GetString("PRM_3110_2", resourceCulture);
            }
        }
        
        public static string PRM_3112_1 {
            get {
                return ResourceManager.GetString("PRM_3112_1", resourceCulture);
            }
        }
        
        public static string PRM_3112_2 {
            get {
                return ResourceManager.GetString("PRM_3112_2", resourceCulture);
            }
        }
        
        public static string PRM_3113_1 {
            get {
                return ResourceManager.GetString("PRM_3113_1", resourceCulture);
            }
        }
        
        public static string PRM_3113_2 {
            get {
                return ResourceManager.GetString("PRM_3113_2", resourceCulture);
            }
        }
        
        public static string PRM_3114_1 {
            get {
                return ResourceManager.GetString("PRM_3114_1", resourceCulture);
            }
        }
        
        public static string PRM_3114_2 {
            get {
                return ResourceManager.GetString("PRM_3114_2", resourceCulture);
            }
        }
        
        public static string PRM_3116_1 {
            get {
                return ResourceManager.GetString("PRM_3116_1", resourceCulture);
            }
        }
        
        public static string PRM_3116_2 {
            get {
                return ResourceManager.GetString("PRM_3116_2", resourceCulture);
            }
        }
        
        public static string PRM_3117_1 {
            get {
                return ResourceManager.GetString("PRM_3117_1", resourceCulture);
            }
        }
        
        public static string PRM_3117_2 {
            get {
                return ResourceManager.GetString("PRM_3117_2", resourceCulture);
            }
        }
        
        public static string PRM_3118_1 {
            get {
                return ResourceManager.GetString("PRM_3118_1", resourceCulture);
            }
        }
        
        public static string PRM_3118_2 {
            get {
                return ResourceManager.GetString("PRM_3118_2", resourceCulture);
            }
        }
        
        public static string PRM_3119_1 {
            get {
                return ResourceManager.GetString("PRM_3119_1", resourceCulture);
            }
        }
        
        public static string PRM_3119_2 {
            get {
                return ResourceManager.GetString("PRM_3119_2", resourceCulture);
            }
        }
        
        public static string PRM_3122_1 {
            get {
                return ResourceManager.GetString("PRM_3122_1", resourceCulture);
            }
        }
        
        public static string PRM_3122_2 {
            get {
                return ResourceManager.GetString("PRM_3122_2", resourceCulture);
            }
        }
        
        public static string PRM_3123_1 {
            get {
                return ResourceManager.GetString("PRM_3123_1", resourceCulture);
            }
        }
        
        public static string PRM_3123_2 {
            get {
                return ResourceManager.GetString("PRM_3123_2", resourceCulture);
            }
        }
        
        public static string PRM_3124_1 {
            get {
                return ResourceManager.GetString("PRM_3124_1", resourceCulture);
            }
        }
        
        public static string PRM_3124_2 {
            get {
                return ResourceManager.GetString("PRM_3124_2", resourceCulture);
            }
        }
        
        public static string PRM_3125_1 {
            get {
                return ResourceManager.GetString("PRM_3125_1", resourceCulture);
            }
        }
        
        public static string PRM_3125_2 {
            get {
                return ResourceManager.GetString("PRM_3125_2", resourceCulture);
            }
        }
        
        public static string PRM_3126_1 {
            get {
                return ResourceManager.GetString("PRM_3126_1", resourceCulture);
            }
        }
        
        public static string PRM_3126_2 {
            get {
                return ResourceManager.GetString("PRM_3126_2", resourceCulture);
            }
        }
        
        public static string PRM_3127_1 {
            get {
                return ResourceManager.GetString("PRM_3127_1", resourceCulture);
            }
        }
        
        public static string PRM_3127_2 {
            get {
                return ResourceManager.GetString("PRM_3127_2", resourceCulture);
            }
        }
        
        public static string PRM_3128_1 {
            get {
                return ResourceManager.GetString("PRM_3128_1", resourceCulture);
            }
        }
        
        public static string PRM_3128_2 {
            get {
                return ResourceManager.GetString("PRM_3128_2", resourceCulture);
            }
        }
        
        public static string PRM_3129_1 {
            get {
                return ResourceManager.GetString("PRM_3129_1", resourceCulture);
            }
        }
        
        public static string PRM_3129_2 {
            get {
                return ResourceManager.GetString("PRM_3129_2", resourceCulture);
            }
        }
        
        public static string PRM_3130_1 {
            get {
                return ResourceManager.GetString("PRM_3130_1", resourceCulture);
            }
        }
        
        public static string PRM_3130_2 {
            get {
                return ResourceManager.GetString("PRM_3130_2", resourceCulture);
            }
        }
        
        public static string PRM_3131_1 {
            get {
                return ResourceManager.GetString("PRM_3131_1", resourceCulture);
            }
        }
        
        public static string PRM_3131_2 {
            get {
                return ResourceManager.GetString("PRM_3131_2", resourceCulture);
            }
        }
        
        public static string PRM_3132_1 {
            get {
                return ResourceManager.GetString("PRM_3132_1", resourceCulture);
            }
        }
        
        public static string PRM_3132_2 {
            get {
                return ResourceManager.GetString("PRM_3132_2", resourceCulture);
            }
        }
        
        public static string PRM_3133_1 {
            get {
                return ResourceManager.GetString("PRM_3133_1", resourceCulture);
            }
        }
        
        public static string PRM_3133_2 {
            get {
                return ResourceManager.GetString("PRM_3133_2", resourceCulture);
            }
        }
        
        public static string PRM_3134_1 {
            get {
                return ResourceManager.GetString("PRM_3134_1", resourceCulture);
            }
        }
        
        public static string PRM_3134_2 {
            get {
                return ResourceManager.GetString("PRM_3134_2", resourceCulture);
            }
        }
        
        public static string PRM_3135_1 {
            get {
                return ResourceManager.GetString("PRM_3135_1", resourceCulture);
            }
        }
        
        public static string PRM_3135_2 {
            get {
                return ResourceManager.GetString("PRM_3135_2", resourceCulture);
            }
        }
        
        public static string PRM_3136_1 {
            get {
                return ResourceManager.GetString("PRM_3136_1", resourceCulture);
            }
        }
        
        public static string PRM_3136_2 {
            get {
                return ResourceManager.GetString("PRM_3136_2", resourceCulture);
            }
        }
        
        public static string PRM_3139_1 {
            get {
                return ResourceManager.GetString("PRM_3139_1", resourceCulture);
            }
        }
        
        public static string PRM_3139_2 {
            get {
                return ResourceManager.GetString("PRM_3139_2", resourceCulture);
            }
        }
        
        public static string PRM_3140_1 {
            get {
                return ResourceManager.GetString("PRM_3140_1", resourceCulture);
            }
        }
        
        public static string PRM_3140_2 {
            get {
                return ResourceManager.GetString("PRM_3140_2", resourceCulture);
            }
        }
        
        public static string PRM_3141_1 {
            get {
                return ResourceManager.GetString("PRM_3141_1", resourceCulture);
            }
        }
        
        public static string PRM_3141_2 {
            get {
                return ResourceManager.GetString("PRM_3141_2", resourceCulture);
            }
        }
        
        public static string PRM_3142_1 {
            get {
                return ResourceManager.GetString("PRM_3142_1", resourceCulture);
            }
        }
        
        public static string PRM_3142_2 {
            get {
                return ResourceManager.GetString("PRM_3142_2", resourceCulture);
            }
        }
        
        public static string PRM_3143_1 {
            get {
                return ResourceManager.GetString("PRM_3143_1", resourceCulture);
            }
        }
        
        public static string PRM_3143_2 {
            get {
                return ResourceManager.GetString("PRM_3143_2", resourceCulture);
            }
        }
        
        public static string PRM_3144_1 {
            get {
                return ResourceManager.GetString("PRM_3144_1", resourceCulture);
            }
        }
        
        public static string PRM_3144_2 {
            get {
                return ResourceManager.GetString("PRM_3144_2", resourceCulture);
            }
        }
        
        public static string PRM_3146_1 {
            get {
                return ResourceManager.GetString("PRM_3146_1", resourceCulture);
            }
        }
        
        public static string PRM_3146_2 {
            get {
                return ResourceManager.GetString("PRM_3146_2", resourceCulture);
            }
        }
        
        public static string PRM_3148_1 {
            get {
                return ResourceManager.GetString("PRM_3148_1", resourceCulture);
            }
        }
        
        public static string PRM_3148_2 {
            get {
                return ResourceManager.GetString("PRM_3148_2", resourceCulture);
            }
        }
        
        public static string PRM_3149_1 {
            get {
                return ResourceManager.GetString("PRM_3149_1", resourceCulture);
            }
        }
        
        public static string PRM_3149_2 {
            get {
                return ResourceManager.GetString("PRM_3149_2", resourceCulture);
            }
        }
        
        public static string PRM_3150_1 {
            get {
                return ResourceManager.GetString("PRM_3150_1", resourceCulture);
            }
        }
        
        public static string PRM_3150_2 {
            get {
                return ResourceManager.GetString("PRM_3150_2", resourceCulture);
            }
        }
        
        public static string PRM_3151_1 {
            get {
                return ResourceManager.GetString("PRM_3151_1", resourceCulture);
            }
        }
        
        public static string PRM_3151_2 {
            get {
                return ResourceManager.GetString("PRM_3151_2", resourceCulture);
            }
        }
        
        public static string PRM_3152_1 {
            get {
                return ResourceManager.GetString("PRM_3152_1", resourceCulture);
            }
        }
        
        public static string PRM_3152_2 {
            get {
                return ResourceManager.GetString("PRM_3152_2", resourceCulture);
            }
        }
        
        public static string PRM_3153_1 {
            get {
                return ResourceManager.GetString("PRM_3153_1", resourceCulture);
            }
        }
        
        public static string PRM_3153_2 {
            get {
                return ResourceManager.GetString("PRM_3153_2", resourceCulture);
            }
        }
        
        public static string PRM_3155_1 {
            get {
                return ResourceManager.GetString("PRM_3155_1", resourceCulture);
            }
        }
        
        public static string PRM_3155_2 {
            get {
                return ResourceManager.GetString("PRM_3155_2", resourceCulture);
            }
        }
        
        public static string PRM_3156_1 {
            get {
                return ResourceManager.GetString("PRM_3156_1", resourceCulture);
            }
        }
        
        public static string PRM_3156_2 {
            get {
                return ResourceManager.GetString("PRM_3156_2", resourceCulture);
            }
        }
        
        public static string PRM_3157_1 {
            get {
                return ResourceManager.GetString("PRM_3157_1", resourceCulture);
            }
        }
        
        public static string PRM_3157_2 {
            get {
                return ResourceManager.GetString("PRM_3157_2", resourceCulture);
            }
        }
        
        public static string PRM_3158_1 {
            get {
                return ResourceManager.GetString("PRM_3158_1", resourceCulture);
            }
        }
        
        public static string PRM_3158_2 {
            get {
                return ResourceManager.GetString("PRM_3158_2", resourceCulture);
            }
        }
        
        public static string PRM_3159_1 {
            get {
                return ResourceManager.GetString("PRM_3159_1", resourceCulture);
            }
        }
        
        public static string PRM_3159_2 {
            get {
                return ResourceManager.GetString("PRM_3159_2", resourceCulture);
            }
        }
        
        public static string PRM_3160_1 {
            get {
                return ResourceManager.GetString("PRM_3160_1", resourceCulture);
            }
        }
        
        public static string PRM_3160_2 {
            get {
                return ResourceManager.GetString("PRM_3160_2", resourceCulture);
            }
        }
        
        public static string PRM_3161_1 {
            get {
                return ResourceManager.GetString("PRM_3161_1", resourceCulture);
            }
        }
        
        public static string PRM_3161_2 {
            get {
                return ResourceManager.GetString("PRM_3161_2", resourceCulture);
            }
        }
        
        public static string PRM_3162_1 {
            get {
                return ResourceManager.GetString("PRM_3162_1", resourceCulture);
            }
        }
        
        public static string PRM_3162_2 {
            get {
                return ResourceManager.GetString("PRM_3162_2", resourceCulture);
            }
        }
        
        public static string PRM_3163_1 {
            get {
                return ResourceManager.GetString("PRM_3163_1", resourceCulture);
            }
        }
        
        public static string PRM_3163_2 {
            get {
                return ResourceManager.GetString("PRM_3163_2", resourceCulture);
            }
        }
        
        public static string PRM_3164_1 {
            get {
                return ResourceManager.GetString("PRM_3164_1", resourceCulture);
            }
        }
        
        public static string PRM_3164_2 {
            get {
                return ResourceManager.GetString("PRM_3164_2", resourceCulture);
            }
        }
        
        public static string PRM_3165_1 {
            get {
                return ResourceManager.GetString("PRM_3165_1", resourceCulture);
            }
        }
        
        public static string PRM_3165_2 {
            get {
                return ResourceManager.GetString("PRM_3165_2", resourceCulture);
            }
        }
        
        public static string PRM_3167_1 {
            get {
                return ResourceManager.GetString("PRM_3167_1", resourceCulture);
            }
        }
        
        public static string PRM_3167_2 {
            get {
                return ResourceManager.GetString("PRM_3167_2", resourceCulture);
            }
        }
        
        public static string PRM_3168_1 {
            get {
                return ResourceManager.GetString("PRM_3168_1", resourceCulture);
            }
        }
        
        public static string PRM_3168_2 {
            get {
                return ResourceManager.GetString("PRM_3168_2", resourceCulture);
            }
        }
        
        public static string PRM_3169_1 {
            get {
                return ResourceManager.GetString("PRM_3169_1", resourceCulture);
            }
        }
        
        public static string PRM_3169_2 {
            get {
                return ResourceManager.GetString("PRM_3169_2", resourceCulture);
            }
        }
        
        public static string PRM_3170_1 {
            get {
                return ResourceManager.GetString("PRM_3170_1", resourceCulture);
            }
        }
        
        public static string PRM_3170_2 {
            get {
                return ResourceManager.GetString("PRM_3170_2", resourceCulture);
            }
        }
        
        public static string PRM_3171_1 {
            get {
                return ResourceManager.GetString("PRM_3171_1", resourceCulture);
            }
        }
        
        public static string PRM_3171_2 {
            get {
                return ResourceManager.GetString("PRM_3171_2", resourceCulture);
            }
        }
        
        public static string PRM_3172_1 {
            get {
                return ResourceManager.GetString("PRM_3172_1", resourceCulture);
            }
        }
        
        public static string PRM_3172_2 {
            get {
                return ResourceManager.GetString("PRM_3172_2", resourceCulture);
            }
        }
        
        public static string PRM_3174_1 {
            get {
                return ResourceManager.GetString("PRM_3174_1", resourceCulture);
            }
        }
        
        public static string PRM_3174_2 {
            get {
                return ResourceManager.GetString("PRM_3174_2", resourceCulture);
            }
        }
        
        public static string PRM_3175_1 {
            get {
                return ResourceManager.GetString("PRM_3175_1", resourceCulture);
            }
        }
        
        public static string PRM_3175_2 {
            get {
                return ResourceManager.GetString("PRM_3175_2", resourceCulture);
            }
        }
        
        public static string PRM_3176_1 {
            get {
                return ResourceManager.GetString("PRM_3176_1", resourceCulture);
            }
        }
        
        public static string PRM_3176_2 {
            get {
                return ResourceManager.GetString("PRM_3176_2", resourceCulture);
            }
        }
        
        public static string PRM_3177_1 {
            get {
                return ResourceManager.GetString("PRM_3177_1", resourceCulture);
            }
        }
        
        public static string PRM_3177_2 {
            get {
                return ResourceManager.GetString("PRM_3177_2", resourceCulture);
            }
        }
        
        public static string PRM_3178_1 {
            get {
                return ResourceManager.GetString("PRM_3178_1", resourceCulture);
            }
        }
        
        public static string PRM_3178_2 {
            get {
                return ResourceManager.GetString("PRM_3178_2", resourceCulture);
            }
        }
        
        public static string PRM_3180_1 {
            get {
                return ResourceManager.GetString("PRM_3180_1", resourceCulture);
            }
        }
        
        public static string PRM_3180_2 {
            get {
                return ResourceManager.GetString("PRM_3180_2", resourceCulture);
            }
        }
        
        public static string PRM_3182_1 {
            get {
                return ResourceManager.GetString("PRM_3182_1", resourceCulture);
            }
        }
        
        public static string PRM_3182_2 {
            get {
                return ResourceManager.GetString("PRM_3182_2", resourceCulture);
            }
        }
        
        public static string PRM_3183_1 {
            get {
                return ResourceManager.GetString("PRM_3183_1", resourceCulture);
            }
        }
        
        public static string PRM_3183_2 {
            get {
                return ResourceManager.GetString("PRM_3183_2", resourceCulture);
            }
        }
        
        public static string PRM_3185_1 {
            get {
                return ResourceManager.GetString("PRM_3185_1", resourceCulture);
            }
        }
        
        public static string PRM_3185_2 {
            get {
                return ResourceManager.GetString("PRM_3185_2", resourceCulture);
            }
        }
        
        public static string PRM_3186_1 {
            get {
                return ResourceManager.GetString("PRM_3186_1", resourceCulture);
            }
        }
        
        public static string PRM_3186_2 {
            get {
                return ResourceManager.GetString("PRM_3186_2", resourceCulture);
            }
        }
        
        public static string PRM_3187_1 {
            get {
                return ResourceManager.GetString("PRM_3187_1", resourceCulture);
            }
        }
        
        public static string PRM_3187_2 {
            get {
                return ResourceManager.GetString("PRM_3187_2", resourceCulture);
            }
        }
        
        public static string PRM_3188_1 {
            get {
                return ResourceManager.GetString("PRM_3188_1", resourceCulture);
            }
        }
        
        public static string PRM_3188_2 {
            get {
                return ResourceManager.GetString("PRM_3188_2", resourceCulture);
            }
        }
        
        public static string PRM_3189_1 {
            get {
                return ResourceManager.GetString("PRM_3189_1", resourceCulture);
            }
        }
        
        public static string PRM_3189_2 {
            get {
                return ResourceManager.GetString("PRM_3189_2", resourceCulture);
            }
        }
        
        public static string PRM_3191_1 {
            get {
                return ResourceManager.GetString("PRM_3191_1", resourceCulture);
            }
        }
        
        public static string PRM_3191_2 {
            get {
                return ResourceManager.GetString("PRM_3191_2", resourceCulture);
            }
        }
        
        public static string PRM_3192_1 {
            get {
                return ResourceManager.GetString("PRM_3192_1", resourceCulture);
            }
        }
        
        public static string PRM_3192_2 {
            get {
                return ResourceManager.GetString("PRM_3192_2", resourceCulture);
            }
        }
        
        public static string PRM_3193_1 {
            get {
                return ResourceManager.GetString("PRM_3193_1", resourceCulture);
            }
        }
        
        public static string PRM_3193_2 {
            get {
                return ResourceManager.GetString("PRM_3193_2", resourceCulture);
            }
        }
        
        public static string PRM_3196_1 {
            get {
                return ResourceManager.GetString("PRM_3196_1", resourceCulture);
            }
        }
        
        public static string PRM_3196_2 {
            get {
                return ResourceManager.GetString("PRM_3196_2", resourceCulture);
            }
        }
        
        public static string PRM_3208_1 {
            get {
                return ResourceManager.GetString("PRM_3208_1", resourceCulture);
            }
        }
        
        public static string PRM_3208_2 {
            get {
                return ResourceManager.GetString("PRM_3208_2", resourceCulture);
            }
        }
        
        public static string PRM_3209_1 {
            get {
                return ResourceManager.GetString("PRM_3209_1", resourceCulture);
            }
        }
        
        public static string PRM_3210_1 {
            get {
                return ResourceManager.GetString("PRM_3210_1", resourceCulture);
            }
        }
        
        public static string PRM_3210_2 {
            get {
                return ResourceManager.GetString("PRM_3210_2", resourceCulture);
            }
        }
        
        public static string PRM_3211_1 {
            get {
                return ResourceManager.GetString("PRM_3211_1", resourceCulture);
            }
        }
        
        public static string PRM_3211_2 {
            get {
                return ResourceManager.GetString("PRM_3211_2", resourceCulture);
            }
        }
        
        public static string PRM_3212_1 {
            get {
                return ResourceManager.GetString("PRM_3212_1", resourceCulture);
            }
        }
        
        public static string PRM_3212_2 {
            get {
                return ResourceManager.GetString("PRM_3212_2", resourceCulture);
            }
        }
        
        public static string PRM_3213_1 {
            get {
                return ResourceManager.GetString("PRM_3213_1", resourceCulture);
            }
        }
        
        public static string PRM_3213_2 {
            get {
                return ResourceManager.GetString("PRM_3213_2", resourceCulture);
            }
        }
        
        public static string PRM_3214_1 {
            get {
                return ResourceManager.GetString("PRM_3214_1", resourceCulture);
            }
        }
        
        public static string PRM_3214_2 {
            get {
                return ResourceManager.GetString("PRM_3214_2", resourceCulture);
            }
        }
        
        public static string PRM_3215_1 {
            get {
                return ResourceManager.GetString("PRM_3215_1", resourceCulture);
            }
        }
        
        public static string PRM_3216_1 {
            get {
                return ResourceManager.GetString("PRM_3216_1", resourceCulture);
            }
        }
        
        public static string PRM_3216_2 {
            get {
                return ResourceManager.GetString("PRM_3216_2", resourceCulture);
            }
        }
        
        public static string PRM_3217_1 {
            get {
                return ResourceManager.GetString("PRM_3217_1", resourceCulture);
            }
        }
        
        public static string PRM_3217_2 {
            get {
                return ResourceManager.GetString("PRM_3217_2", resourceCulture);
            }
        }
        
        public static string PRM_3218_1 {
            get {
                return ResourceManager.GetString("PRM_3218_1", resourceCulture);
            }
        }
        
        public static string PRM_3218_2 {
            get {
                return ResourceManager.GetString("PRM_3218_2", resourceCulture);
            }
        }
        
        public static string PRM_3219_1 {
            get {
                return ResourceManager.GetString("PRM_3219_1", resourceCulture);
            }
        }
        
        public static string PRM_3219_2 {
            get {
                return ResourceManager.GetString("PRM_3219_2", resourceCulture);
            }
        }
        
        public static string PRM_3222_1 {
            get {
                return ResourceManager.GetString("PRM_3222_1", resourceCulture);
            }
        }
        
        public static string PRM_3222_2 {
            get {
                return ResourceManager.GetString("PRM_3222_2", resourceCulture);
            }
        }
        
        public static string PRM_3223_1 {
            get {
                return ResourceManager.GetString("PRM_3223_1", resourceCulture);
            }
        }
        
        public static string PRM_3223_2 {
            get {
                return ResourceManager.GetString("PRM_3223_2", resourceCulture);
            }
        }
        
        public static string PRM_3224_1 {
            get {
                return ResourceManager.GetString("PRM_3224_1", resourceCulture);
            }
        }
        
        public static string PRM_3224_2 {
            get {
                return ResourceManager.GetString("PRM_3224_2", resourceCulture);
            }
        }
        
        public static string PRM_3225_1 {
            get {
                return ResourceManager.GetString("PRM_3225_1", resourceCulture);
            }
        }
        
        public static string PRM_3225_2 {
            get {
                return ResourceManager.GetString("PRM_3225_2", resourceCulture);
            }
        }
        
        public static string PRM_3226_1 {
            get {
                return ResourceManager.GetString("PRM_3226_1", resourceCulture);
            }
        }
        
        public static string PRM_3226_2 {
            get {
                return ResourceManager.GetString("PRM_3226_2", resourceCulture);
            }
        }
        
        public static string PRM_3227_1 {
            get {
                return ResourceManager.GetString("PRM_3227_1", resourceCulture);
            }
        }
        
        public static string PRM_3227_2 {
            get {
                return ResourceManager.GetString("PRM_3227_2", resourceCulture);
            }
        }
        
        public static string PRM_3228_1 {
            get {
                return ResourceManager.GetString("PRM_3228_1", resourceCulture);
            }
        }
        
        public static string PRM_3228_2 {
            get {
                return ResourceManager.GetString("PRM_3228_2", resourceCulture);
            }
        }
        
        public static string PRM_3232_1 {
            get {
                return ResourceManager.GetString("PRM_3232_1", resourceCulture);
            }
        }
        
        public static string PRM_3232_2 {
            get {
                return ResourceManager.GetString("PRM_3232_2", resourceCulture);
            }
        }
        
        public static string PRM_3233_1 {
            get {
                return ResourceManager.GetString("PRM_3233_1", resourceCulture);
            }
        }
        
        public static string PRM_3233_2 {
            get {
                return ResourceManager.GetString("PRM_3233_2", resourceCulture);
            }
        }
        
        public static string PRM_3234_1 {
            get {
                return ResourceManager.GetString("PRM_3234_1", resourceCulture);
            }
        }
        
        public static string PRM_3234_2 {
            get {
                return ResourceManager.GetString("PRM_3234_2", resourceCulture);
            }
        }
        
        public static string PRM_3237_1 {
            get {
                return ResourceManager.GetString("PRM_3237_1", resourceCulture);
            }
        }
        
        public static string PRM_3237_2 {
            get {
                return ResourceManager.GetString("PRM_3237_2", resourceCulture);
            }
        }
        
        public static string PRM_3238_1 {
            get {
                return ResourceManager.GetString("PRM_3238_1", resourceCulture);
            }
        }
        
        public static string PRM_3238_2 {
            get {
                return ResourceManager.GetString("PRM_3238_2", resourceCulture);
            }
        }
        
        public static string PRM_3239_1 {
            get {
                return ResourceManager.GetString("PRM_3239_1", resourceCulture);
            }
        }
        
        public static string PRM_3239_2 {
            get {
                return ResourceManager.GetString("PRM_3239_2", resourceCulture);
            }
        }
        
        public static string PRM_3240_1 {
            get {
                return ResourceManager.GetString("PRM_3240_1", resourceCulture);
            }
        }
        
        public static string PRM_3240_2 {
            get {
                return ResourceManager.GetString("PRM_3240_2", resourceCulture);
            }
        }
        
        public static string PRM_3241_1 {
            get {
                return ResourceManager.GetString("PRM_3241_1", resourceCulture);
            }
        }
        
        public static string PRM_3241_2 {
            get {
                return ResourceManager.GetString("PRM_3241_2", resourceCulture);
            }
        }
        
        public static string PRM_3242_1 {
            get {
                return ResourceManager.GetString("PRM_3242_1", resourceCulture);
            }
        }
    }
}

#pragma warning restore 1591
