namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_2809_2 {
            get {
                return ResourceManager.GetString("PRM_2809_2", resourceCulture);
            }
        }
        
        public static string PRM_2810_1 {
            get {
                return ResourceManager.GetString("PRM_2810_1", resourceCulture);
            }
        }
        
        public static string PRM_2810_2 {
            get {
                return ResourceManager.GetString("PRM_2810_2", resourceCulture);
            }
        }
        
        public static string PRM_2811_1 {
            get {
                return ResourceManager.GetString("PRM_2811_1", resourceCulture);
            }
        }
        
        public static string PRM_2811_2 {
            get {
                return ResourceManager.GetString("PRM_2811_2", resourceCulture);
            }
        }
        
        public static string PRM_2812_1 {
            get {
                return ResourceManager.GetString("PRM_2812_1", resourceCulture);
            }
        }
        
        public static string PRM_2812_2 {
            get {
                return ResourceManager.GetString("PRM_2812_2", resourceCulture);
            }
        }
        
        public static string PRM_2813_1 {
            get {
                return ResourceManager.GetString("PRM_2813_1", resourceCulture);
            }
        }
        
        public static string PRM_2813_2 {
            get {
                return ResourceManager.GetString("PRM_2813_2", resourceCulture);
            }
        }
        
        public static string PRM_2814_1 {
            get {
                return ResourceManager.GetString("PRM_2814_1", resourceCulture);
            }
        }
        
        public static string PRM_2814_2 {
            get {
                return ResourceManager.GetString("PRM_2814_2", resourceCulture);
            }
        }
        
        public static string PRM_2815_1 {
            get {
                return ResourceManager.GetString("PRM_2815_1", resourceCulture);
            }
        }
        
        public static string PRM_2815_2 {
            get {
                return ResourceManager.GetString("PRM_2815_2", resourceCulture);
            }
        }
        
        public static string PRM_2816_1 {
            get {
                return ResourceManager.GetString("PRM_2816_1", resourceCulture);
            }
        }
        
        public static string PRM_2816_2 {
            get {
                return ResourceManager.GetString("PRM_2816_2", resourceCulture);
            }
        }
        
        public static string PRM_2818_1 {
            get {
                return ResourceManager.GetString("PRM_2818_1", resourceCulture);
            }
        }
        
        public static string PRM_2818_2 {
            get {
                return ResourceManager.GetString("PRM_2818_2", resourceCulture);
            }
        }
        
        public static string PRM_2819_1 {
            get {
                return ResourceManager.GetString("PRM_2819_1", resourceCulture);
            }
        }
        
        public static string PRM_2819_2 {
            get {
                return ResourceManager.GetString("PRM_2819_2", resourceCulture);
            }
        }
        
        public static string PRM_2820_1 {
            get {
                return ResourceManager.GetString("PRM_2820_1", resourceCulture);
            }
        }
        
        public static string PRM_2820_2 {
            get {
                return ResourceManager.GetString("PRM_2820_2", resourceCulture);
            }
        }
        
        public static string PRM_2821_1 {
            get {
                return ResourceManager.GetString("PRM_2821_1", resourceCulture);
            }
        }
        
        public static string PRM_2821_2 {
            get {
                return ResourceManager.GetString("PRM_2821_2", resourceCulture);
            }
        }
        
        public static string PRM_2822_1 {
            get {
                return ResourceManager.GetString("PRM_2822_1", resourceCulture);
            }
        }
        
        public static string PRM_2822_2 {
            get {
                return ResourceManager.GetString("PRM_2822_2", resourceCulture);
            }
        }
        
        public static string PRM_2823_1 {
            get {
                return ResourceManager.GetString("PRM_2823_1", resourceCulture);
            }
        }
        
        public static string PRM_2823_2 {
            get {
                return ResourceManager.GetString("PRM_2823_2", resourceCulture);
            }
        }
        
        public static string PRM_2824_1 {
            get {
                return ResourceManager.GetString("PRM_2824_1", resourceCulture);
            }
        }
        
        public static string PRM_2824_2 {
            get {
                return ResourceManager.GetString("PRM_2824_2", resourceCulture);
            }
        }
        
        public static string PRM_2825_1 {
            get {
                return ResourceManager.GetString("PRM_2825_1", resourceCulture);
            }
        }
        
        public static string PRM_2825_2 {
            get {
                return ResourceManager.GetString("PRM_2825_2", resourceCulture);
            }
        }
        
        public static string PRM_2826_1 {
            get {
                return ResourceManager.GetString("PRM_2826_1", resourceCulture);
            }
        }
        
        public static string PRM_2826_2 {
            get {
                return ResourceManager.GetString("PRM_2826_2", resourceCulture);
            }
        }
        
        public static string PRM_2827_1 {
            get {
                return ResourceManager.GetString("PRM_2827_1", resourceCulture);
            }
        }
        
        public static string PRM_2827_2 {
            get {
                return ResourceManager.GetString("PRM_2827_2", resourceCulture);
            }
        }
        
        public static string PRM_2828_1 {
            get {
                return ResourceManager.GetString("PRM_2828_1", resourceCulture);
            }
        }
        
        public static string PRM_2828_2 {
            get {
                return ResourceManager.GetString("PRM_2828_2", resourceCulture);
            }
        }
        
        public static string PRM_2829_1 {
            get {
                return ResourceManager.GetString("PRM_2829_1", resourceCulture);
            }
        }
        
        public static string PRM_2829_2 {
            get {
                return ResourceManager.GetString("PRM_2829_2", resourceCulture);
            }
        }
        
        public static string PRM_283_1 {
            get {
                return ResourceManager.GetString("PRM_283_1", resourceCulture);
            }
        }
        
        public static string PRM_283_2 {
            get {
                return ResourceManager.GetString("PRM_283_2", resourceCulture);
            }
        }
        
        public static string PRM_2830_1 {
            get {
                return ResourceManager.GetString("PRM_2830_1", resourceCulture);
            }
        }
        
        public static string PRM_2830_2 {
            get {
                return ResourceManager.GetString("PRM_2830_2", resourceCulture);
            }
        }
        
        public static string PRM_2831_1 {
            get {
                return ResourceManager.GetString("PRM_2831_1", resourceCulture);
            }
        }
        
        public static string PRM_2831_2 {
            get {
                return ResourceManager.GetString("PRM_2831_2", resourceCulture);
            }
        }
        
        public static string PRM_2832_1 {
            get {
                return ResourceManager.GetString("PRM_2832_1", resourceCulture);
            }
        }
        
        public static string PRM_2832_2 {
            get {
                return ResourceManager.GetString("PRM_2832_2", resourceCulture);
            }
        }
        
        public static string PRM_2833_1 {
            get {
                return ResourceManager.GetString("PRM_2833_1", resourceCulture);
            }
        }
        
        public static string PRM_2833_2 {
            get {
                return ResourceManager.GetString("PRM_2833_2", resourceCulture);
            }
        }
        
        public static string PRM_2834_1 {
            get {
                return ResourceManager.GetString("PRM_2834_1", resourceCulture);
            }
        }
        
        public static string PRM_2834_2 {
            get {
                return ResourceManager.GetString("PRM_2834_2", resourceCulture);
            }
        }
        
        public static string PRM_2835_1 {
            get {
                return ResourceManager.GetString("PRM_2835_1", resourceCulture);
            }
        }
        
        public static string PRM_2835_2 {
            get {
                return ResourceManager.GetString("PRM_2835_2", resourceCulture);
            }
        }
        
        public static string PRM_2836_1 {
            get {
                return ResourceManager.GetString("PRM_2836_1", resourceCulture);
            }
        }
        
        public static string PRM_2836_2 {
            get {
                return ResourceManager.GetString("PRM_2836_2", resourceCulture);
            }
        }
        
        public static string PRM_2837_1 {
            get {
                return ResourceManager.GetString("PRM_2837_1", resourceCulture);
            }
        }
        
        public static string PRM_2837_2 {
            get {
                return ResourceManager.GetString("PRM_2837_2", resourceCulture);
            }
        }
        
        public static string PRM_2838_1 {
            get {
                return ResourceManager.GetString("PRM_2838_1", resourceCulture);
            }
        }
        
        public static string PRM_2838_2 {
            get {
                return ResourceManager.GetString("PRM_2838_2", resourceCulture);
            }
        }
        
        public static string PRM_2839_1 {
            get {
                return ResourceManager.GetString("PRM_2839_1", resourceCulture);
            }
        }
        
        public static string PRM_2839_2 {
            get {
                return ResourceManager.GetString("PRM_2839_2", resourceCulture);
            }
        }
        
        public static string PRM_284_1 {
            get {
                return ResourceManager.GetString("PRM_284_1", resourceCulture);
            }
        }
        
        public static string PRM_284_2 {
            get {
                return ResourceManager.GetString("PRM_284_2", resourceCulture);
            }
        }
        
        public static string PRM_2840_1 {
            get {
                return ResourceManager.GetString("PRM_2840_1", resourceCulture);
            }
        }
        
        public static string PRM_2840_2 {
            get {
                return ResourceManager.GetString("PRM_2840_2", resourceCulture);
            }
        }
        
        public static string PRM_2841_1 {
            get {
                return ResourceManager.GetString("PRM_2841_1", resourceCulture);
            }
        }
        
        public static string PRM_2841_2 {
            get {
                return ResourceManager.GetString("PRM_2841_2", resourceCulture);
            }
        }
        
        public static string PRM_2842_1 {
            get {
                return ResourceManager.GetString("PRM_2842_1", resourceCulture);
            }
        }
        
        public static string PRM_2842_2 {
            get {
                return ResourceManager.GetString("PRM_2842_2", resourceCulture);
            }
        }
        
        public static string PRM_2843_1 {
            get {
                return ResourceManager.GetString("PRM_2843_1", resourceCulture);
            }
        }
        
        public static string PRM_2843_2 {
            get {
                return ResourceManager.GetString("PRM_2843_2", resourceCulture);
            }
        }
        
        public static string PRM_2844_1 {
            get {
                return ResourceManager.GetString("PRM_2844_1", resourceCulture);
            }
        }
        
        public static string PRM_2844_2 {
            get {
                return ResourceManager.GetString("PRM_2844_2", resourceCulture);
            }
        }
        
        public static string PRM_2846_1 {
            get {
                return ResourceManager.GetString("PRM_2846_1", resourceCulture);
            }
        }
        
        public static string PRM_2846_2 {
            get {
                return ResourceManager.GetString("PRM_2846_2", resourceCulture);
            }
        }
        
        public static string PRM_2847_1 {
            get {
                return ResourceManager.GetString("PRM_2847_1", resourceCulture);
            }
        }
        
        public static string PRM_2847_2 {
            get {
                return ResourceManager.GetString("PRM_2847_2", resourceCulture);
            }
        }
        
        public static string PRM_2848_1 {
            get {
                return ResourceManager.GetString("PRM_2848_1", resourceCulture);
            }
        }
        
        public static string PRM_2848_2 {
            get {
                return ResourceManager.GetString("PRM_2848_2", resourceCulture);
            }
        }
        
        public static string PRM_2849_1 {
            get {
                return ResourceManager.GetString("PRM_2849_1", resourceCulture);
            }
        }
        
        public static string PRM_2849_2 {
            get {
                return ResourceManager.GetString("PRM_2849_2", resourceCulture);
            }
        }
        
        public static string PRM_2850_1 {
            get {
                return ResourceManager.GetString("PRM_2850_1", resourceCulture);
            }
        }
        
        public static string PRM_2850_2 {
            get {
                return ResourceManager.GetString("PRM_2850_2", resourceCulture);
            }
        }
        
        public static string PRM_2852_1 {
            get {
                return ResourceManager.GetString("PRM_2852_1", resourceCulture);
            }
        }
        
        public static string PRM_2852_2 {
            get {
                return ResourceManager.GetString("PRM_2852_2", resourceCulture);
            }
        }
        
        public static string PRM_2853_1 {
            get {
                return ResourceManager.GetString("PRM_2853_1", resourceCulture);
            }
        }
        
        public static string PRM_2853_2 {
            get {
                return ResourceManager.GetString("PRM_2853_2", resourceCulture);
            }
        }
        
        public static string PRM_2854_1 {
            get {
                return ResourceManager.GetString("PRM_2854_1", resourceCulture);
            }
        }
        
        public static string PRM_2854_2 {
            get {
                return ResourceManager.GetString("PRM_2854_2", resourceCulture);
            }
        }
        
        public static string PRM_2855_1 {
            get {
                return ResourceManager.GetString("PRM_2855_1", resourceCulture);
            }
        }
        
        public static string PRM_2855_2 {
            get {
                return ResourceManager.GetString("PRM_2855_2", resourceCulture);
            }
        }
        
        public static string PRM_2856_1 {
            get {
                return ResourceManager.GetString("PRM_2856_1", resourceCulture);
            }
        }
        
        public static string PRM_2856_2 {
            get {
                return ResourceManager.GetString("PRM_2856_2", resourceCulture);
            }
        }
        
        public static string PRM_2857_1 {
            get {
                return ResourceManager.GetString("PRM_2857_1", resourceCulture);
            }
        }
        
        public static string PRM_2857_2 {
            get {
                return ResourceManager.GetString("PRM_2857_2", resourceCulture);
            }
        }
        
        public static string PRM_2858_1 {
            get {
                return ResourceManager.GetString("PRM_2858_1", resourceCulture);
            }
        }
        
        public static string PRM_2858_2 {
            get {
                return ResourceManager.GetString("PRM_2858_2", resourceCulture);
            }
        }
        
        public static string PRM_2859_1 {
            get {
                return ResourceManager.GetString("PRM_2859_1", resourceCulture);
            }
        }
        
        public static string PRM_2859_2 {
            get {
                return ResourceManager.GetString("PRM_2859_2", resourceCulture);
            }
        }
        
        public static string PRM_2862_1 {
            get {
                return ResourceManager.GetString("PRM_2862_1", resourceCulture);
            }
        }
        
        public static string PRM_2862_2 {
            get {
                return ResourceManager.GetString("PRM_2862_2", resourceCulture);
            }
        }
        
        public static string PRM_2863_1 {
            get {
                return ResourceManager.GetString("PRM_2863_1", resourceCulture);
            }
        }
        
        public static string PRM_2863_2 {
            get {
                return ResourceManager.GetString("PRM_2863_2", resourceCulture);
            }
        }
        
        public static string PRM_2864_1 {
            get {
                return ResourceManager.GetString("PRM_2864_1", resourceCulture);
            }
        }
        
        public static string PRM_2864_2 {
            get {
                return ResourceManager.GetString("PRM_2864_2", resourceCulture);
            }
        }
        
        public static string PRM_2865_1 {
            get {
                return ResourceManager.GetString("PRM_2865_1", resourceCulture);
            }
        }
        
        public static string PRM_2865_2 {
            get {
                return ResourceManager.GetString("PRM_2865_2", resourceCulture);
            }
        }
        
        public static string PRM_2866_1 {
            get {
                return ResourceManager.GetString("PRM_2866_1", resourceCulture);
            }
        }
        
        public static string PRM_2866_2 {
            get {
                return ResourceManager.GetString("PRM_2866_2", resourceCulture);
            }
        }
        
        public static string PRM_2867_1 {
            get {
                return ResourceManager.GetString("PRM_2867_1", resourceCulture);
            }
        }
        
        public static string PRM_2869_1 {
            get {
                return ResourceManager.GetString("PRM_2869_1", resourceCulture);
            }
        }
        
        public static string PRM_2869_2 {
            get {
                return ResourceManager.GetString("PRM_2869_2", resourceCulture);
            }
        }
        
        public static string PRM_2870_1 {
            get {
                return ResourceManager.GetString("PRM_2870_1", resourceCulture);
            }
        }
        
        public static string PRM_2870_2 {
            get {
                return ResourceManager.GetString("PRM_2870_2", resourceCulture);
            }
        }
        
        public static string PRM_2871_1 {
            get {
                return ResourceManager.GetString("PRM_2871_1", resourceCulture);
            }
        }
        
        public static string PRM_2871_2 {
            get {
                return ResourceManager.GetString("PRM_2871_2", resourceCulture);
            }
        }
        
        public static string PRM_2872_1 {
            get {
                return ResourceManager.GetString("PRM_2872_1", resourceCulture);
            }
        }
        
        public static string PRM_2872_2 {
            get {
                return ResourceManager.GetString("PRM_2872_2", resourceCulture);
            }
        }
        
        public static string PRM_2873_1 {
            get {
                return ResourceManager.GetString("PRM_2873_1", resourceCulture);
            }
        }
        
        public static string PRM_2873_2 {
            get {
                return ResourceManager.GetString("PRM_2873_2", resourceCulture);
            }
        }
        
        public static string PRM_2875_1 {
            get {
                return ResourceManager.GetString("PRM_2875_1", resourceCulture);
            }
        }
        
        public static string PRM_2875_2 {
            get {
                return ResourceManager.GetString("PRM_2875_2", resourceCulture);
            }
        }
        
        public static string PRM_2876_1 {
            get {
                return ResourceManager.GetString("PRM_2876_1", resourceCulture);
            }
        }
        
        public static string PRM_2876_2 {
            get {
                return ResourceManager.GetString("PRM_2876_2", resourceCulture);
            }
        }
        
        public static string PRM_2877_1 {
            get {
                return ResourceManager.GetString("PRM_2877_1", resourceCulture);
            }
        }
        
        public static string PRM_2877_2 {
            get {
                return ResourceManager.GetString("PRM_2877_2", resourceCulture);
            }
        }
        
        public static string PRM_2878_1 {
            get {
                return ResourceManager.GetString("PRM_2878_1", resourceCulture);
            }
        }
        
        public static string PRM_2878_2 {
            get {
                return ResourceManager.GetString("PRM_2878_2", resourceCulture);
            }
        }
        
        public static string PRM_2879_1 {
            get {
                return ResourceManager.GetString("PRM_2879_1", resourceCulture);
            }
        }
        
        public static string PRM_2879_2 {
            get {
                return ResourceManager.GetString("PRM_2879_2", resourceCulture);
            }
        }
        
        public static string PRM_288_1 {
            get {
                return ResourceManager.GetString("PRM_288_1", resourceCulture);
            }
        }
        
        public static string PRM_288_2 {
            get {
                return ResourceManager.GetString("PRM_288_2", resourceCulture);
            }
        }
        
        public static string PRM_2881_1 {
            get {
                return ResourceManager.GetString("PRM_2881_1", resourceCulture);
            }
        }
        
        public static string PRM_2881_2 {
            get {
                return ResourceManager.GetString("PRM_2881_2", resourceCulture);
            }
        }
        
        public static string PRM_2882_1 {
            get {
                return ResourceManager.GetString("PRM_2882_1", resourceCulture);
            }
        }
        
        public static string PRM_2882_2 {
            get {
                return ResourceManager.GetString("PRM_2882_2", resourceCulture);
            }
        }
        
        public static string PRM_2883_1 {
            get {
                return ResourceManager.GetString("PRM_2883_1", resourceCulture);
            }
        }
        
        public static string PRM_2883_2 {
            get {
                return ResourceManager.GetString("PRM_2883_2", resourceCulture);
            }
        }
        
        public static string PRM_2884_1 {
            get {
                return ResourceManager.GetString("PRM_2884_1", resourceCulture);
            }
        }
        
        public static string PRM_2884_2 {
            get {
                return ResourceManager.GetString("PRM_2884_2", resourceCulture);
            }
        }
        
        public static string PRM_2885_1 {
            get {
                return ResourceManager.GetString("PRM_2885_1", resourceCulture);
            }
        }
        
        public static string PRM_2885_2 {
            get {
                return ResourceManager.GetString("PRM_2885_2", resourceCulture);
            }
        }
        
        public static string PRM_2887_1 {
            get {
                return ResourceManager.GetString("PRM_2887_1", resourceCulture);
            }
        }
        
        public static string PRM_2887_2 {
            get {
                return ResourceManager.GetString("PRM_2887_2", resourceCulture);
            }
        }
        
        public static string PRM_2888_1 {
            get {
                return ResourceManager.GetString("PRM_2888_1", resourceCulture);
            }
        }
        
        public static string PRM_2888_2 {
            get {
                return ResourceManager.GetString("PRM_2888_2", resourceCulture);
            }
        }
        
        public static string PRM_2889_1 {
            get {
                return ResourceManager.GetString("PRM_2889_1", resourceCulture);
            }
        }
        
        public static string PRM_2889_2 {
            get {
                return ResourceManager.GetString("PRM_2889_2", resourceCulture);
            }
        }
        
        public static string PRM_2890_1 {
            get {
                return ResourceManager.GetString("PRM_2890_1", resourceCulture);
            }
        }
        
        public static string PRM_2890_2 {
            get {
                return ResourceManager.GetString("PRM_2890_2", resourceCulture);
            }
        }
        
        public static string PRM_2891_1 {
            get {
                return ResourceManager.GetString("PRM_2891_1", resourceCulture);
            }
        }
        
        public static string PRM_2891_2 {
            get {
                return ResourceManager.GetString("PRM_2891_2", resourceCulture);
            }
        }
        
        public static string PRM_2892_1 {
            get {
                return ResourceManager.GetString("PRM_2892_1", resourceCulture);
            }
        }
        
        public static string PRM_2892_2 {
            get {
                return ResourceManager.GetString("PRM_2892_2", resourceCulture);
            }
        }
        
        public static string PRM_2893_1 {
            get {
                return ResourceManager.GetString("PRM_2893_1", resourceCulture);
            }
        }
        
        public static string PRM_2893_2 {
            get {
                return ResourceManager.GetString("PRM_2893_2", resourceCulture);
            }
        }
        
        public static string PRM_2894_1 {
            get {
                return ResourceManager.GetString("PRM_2894_1", resourceCulture);
            }
        }
        
        public static string PRM_2894_2 {
            get {
                return ResourceManager.GetString("PRM_2894_2", resourceCulture);
            }
        }
        
        public static string PRM_2895_1 {
            get {
                return ResourceManager.GetString("PRM_2895_1", resourceCulture);
            }
        }
        
        public static string PRM_2895_2 {
            get {
                return ResourceManager.GetString("PRM_2895_2", resourceCulture);
            }
        }
        
        public static string PRM_2896_1 {
            get {
                return ResourceManager.GetString("PRM_2896_1", resourceCulture);
            }
        }
        
        public static string PRM_2898_1 {
            get {
                return ResourceManager.GetString("PRM_2898_1", resourceCulture);
            }
        }
        
        public static string PRM_2898_2 {
            get {
                return ResourceManager.GetString("PRM_2898_2", resourceCulture);
            }
        }
        
        public static string PRM_2899_1 {
            get {
                return ResourceManager.GetString("PRM_2899_1", resourceCulture);
            }
        }
        
        public static string PRM_2899_2 {
            get {
                return ResourceManager.GetString("PRM_2899_2", resourceCulture);
            }
        }
        
        public static string PRM_29_1 {
            get {
                return ResourceManager.GetString("PRM_29_1", resourceCulture);
            }
        }
        
        public static string PRM_29_2 {
            get {
                return ResourceManager.GetString("PRM_29_2", resourceCulture);
            }
        }
        
        public static string PRM_290_1 {
            get {
                return ResourceManager.GetString("PRM_290_1", resourceCulture);
            }
        }
        
        public static string PRM_290_2 {
            get {
                return ResourceManager.GetString("PRM_290_2", resourceCulture);
            }
        }
        
        public static string PRM_2900_1 {
            get {
                return ResourceManager.GetString("PRM_2900_1", resourceCulture);
            }
        }
        
        public static string PRM_2900_2 {
            get {
                return ResourceManager.GetString("PRM_2900_2", resourceCulture);
            }
        }
        
        public static string PRM_2901_1 {
            get {
                return ResourceManager.GetString("PRM_2901_1", resourceCulture);
            }
        }
        
        public static string PRM_2901_2 {
            get {
                return ResourceManager.GetString("PRM_2901_2", resourceCulture);
            }
        }
        
        public static string PRM_2903_1 {
            get {
                return ResourceManager.GetString("PRM_2903_1", resourceCulture);
            }
        }
        
        public static string PRM_2903_2 {
            get {
                return ResourceManager.GetString("PRM_2903_2", resourceCulture);
            }
        }
        
        public static string PRM_2904_1 {
            get {
                return ResourceManager.GetString("PRM_2904_1", resourceCulture);
            }
        }
        
        public static string PRM_2904_2 {
            get {
                return ResourceManager.GetString("PRM_2904_2", resourceCulture);
            }
        }
        
        public static string PRM_2905_1 {
            get {
                return ResourceManager.GetString("PRM_2905_1", resourceCulture);
            }
        }
        
        public static string PRM_2905_2 {
            get {
                return ResourceManager.GetString("PRM_2905_2", resourceCulture);
            }
        }
        
        public static string PRM_2907_1 {
            get {
                return ResourceManager.GetString("PRM_2907_1", resourceCulture);
            }
        }
        
        public static string PRM_2907_2 {
            get {
                return ResourceManager.GetString("PRM_2907_2", resourceCulture);
            }
        }
        
        public static string PRM_2908_1 {
            get {
                return ResourceManager.GetString("PRM_2908_1", resourceCulture);
            }
        }
        
        public static string PRM_2908_2 {
            get {
                return ResourceManager.GetString("PRM_2908_2", resourceCulture);
            }
        }
        
        public static string PRM_2909_1 {
            get {
                return ResourceManager.GetString("PRM_2909_1", resourceCulture);
            }
        }
        
        public static string PRM_2909_2 {
            get {
                return ResourceManager.GetString("PRM_2909_2", resourceCulture);
            }
        }
        
        public static string PRM_291_1 {
            get {
                return ResourceManager.GetString("PRM_291_1", resourceCulture);
            }
        }
        
        public static string PRM_291_2 {
            get {
                return ResourceManager.GetString("PRM_291_2", resourceCulture);
            }
        }
        
        public static string PRM_2910_1 {
            get {
                return ResourceManager.GetString("PRM_2910_1", resourceCulture);
            }
        }
        
        public static string PRM_2910_2 {
            get {
                return ResourceManager.GetString("PRM_2910_2", resourceCulture);
            }
        }
        
        public static string PRM_2911_1 {
            get {
                return ResourceManager.GetString("PRM_2911_1", resourceCulture);
            }
        }
        
        public static string PRM_2913_1 {
            get {
                return ResourceManager.GetString("PRM_2913_1", resourceCulture);
            }
        }
        
        public static string PRM_2913_2 {
            get {
                return ResourceManager.GetString("PRM_2913_2", resourceCulture);
            }
        }
        
        public static string PRM_2914_1 {
            get {
                return ResourceManager.GetString("PRM_2914_1", resourceCulture);
            }
        }
        
        public static string PRM_2914_2 {
            get {
                return ResourceManager.GetString("PRM_2914_2", resourceCulture);
            }
        }
        
        public static string PRM_2915_1 {
            get {
                return ResourceManager.GetString("PRM_2915_1", resourceCulture);
            }
        }
        
        public static string PRM_2915_2 {
            get {
                return ResourceManager.GetString("PRM_2915_2", resourceCulture);
            }
        }
        
        public static string PRM_2916_1 {
            get {
                return ResourceManager.GetString("PRM_2916_1", resourceCulture);
            }
        }
        
        public static string PRM_2916_2 {
            get {
                return ResourceManager.GetString("PRM_2916_2", resourceCulture);
            }
        }
        
        public static string PRM_2917_1 {
            get {
                return ResourceManager.GetString("PRM_2917_1", resourceCulture);
            }
        }
        
        public static string PRM_2917_2 {
            get {
                return ResourceManager.GetString("PRM_2917_2", resourceCulture);
            }
        }
        
        public static string PRM_2919_1 {
            get {
                return ResourceManager.GetString("PRM_2919_1", resourceCulture);
            }
        }
        
        public static string PRM_2919_2 {
            get {
                return ResourceManager.GetString("PRM_2919_2", resourceCulture);
            }
        }
        
        public static string PRM_292_1 {
            get {
                return ResourceManager.GetString("PRM_292_1", resourceCulture);
            }
        }
        
        public static string PRM_292_2 {
            get {
                return ResourceManager.GetString("PRM_292_2", resourceCulture);
            }
        }
        
        public static string PRM_2920_1 {
            get {
                return ResourceManager.GetString("PRM_2920_1", resourceCulture);
            }
        }
        
        public static string PRM_2920_2 {
            get {
                return ResourceManager.GetString("PRM_2920_2", resourceCulture);
            }
        }
        
        public static string PRM_2921_1 {
            get {
                return ResourceManager.GetString("PRM_2921_1", resourceCulture);
            }
        }
        
        public static string PRM_2921_2 {
            get {
                return ResourceManager.GetString("PRM_2921_2", resourceCulture);
            }
        }
        
        public static string PRM_2922_1 {
            get {
                return ResourceManager.GetString("PRM_2922_1", resourceCulture);
            }
        }
        
        public static string PRM_2922_2 {
            get {
                return ResourceManager.GetString("PRM_2922_2", resourceCulture);
            }
        }
        
        public static string PRM_2923_1 {
            get {
                return ResourceManager.GetString("PRM_2923_1", resourceCulture);
            }
        }
        
        public static string PRM_2923_2 {
            get {
                return ResourceManager.GetString("PRM_2923_2", resourceCulture);
            }
        }
        
        public static string PRM_2924_1 {
            get {
                return ResourceManager.GetString("PRM_2924_1", resourceCulture);
            }
        }
        
        public static string PRM_2924_2 {
            get {
                return ResourceManager.GetString("PRM_2924_2", resourceCulture);
            }
        }
        
        public static string PRM_2925_1 {
            get {
                return ResourceManager.GetString("PRM_2925_1", resourceCulture);
            }
        }
        
        public static string PRM_2926_1 {
            get {
                return ResourceManager.GetString("PRM_2926_1", resourceCulture);
            }
        }
        
        public static string PRM_2926_2 {
            get {
                return ResourceManager.GetString("PRM_2926_2", resourceCulture);
            }
        }
        
        public static string PRM_2928_1 {
            get {
                return ResourceManager.GetString("PRM_2928_1", resourceCulture);
            }
        }
        
        public static string PRM_2928_2 {
            get {
                return ResourceManager.GetString("PRM_2928_2", resourceCulture);
            }
        }
        
        public static string PRM_2929_1 {
            get {
                return ResourceManager.GetString("PRM_2929_1", resourceCulture);
            }
        }
        
        public static string PRM_2929_2 {
            get {
                return ResourceManager.GetString("PRM_2929_2", resourceCulture);
            }
        }
        
        public static string PRM_293_1 {
            get {
                return ResourceManager.GetString("PRM_293_1", resourceCulture);
            }
        }
        
        public static string PRM_293_2 {
            get {
                return ResourceManager.GetString("PRM_293_2", resourceCulture);
            }
        }
        
        public static string PRM_2930_1 {
            get {
                return ResourceManager.GetString("PRM_2930_1", resourceCulture);
            }
        }
        
        public static string PRM_2930_2 {
            get {
                return ResourceManager.GetString("PRM_2930_2", resourceCulture);
            }
        }
        
        public static string PRM_2932_1 {
            get {
                return ResourceManager.GetString("PRM_2932_1", resourceCulture);
            }
        }
        
        public static string PRM_2932_2 {
            get {
                return ResourceManager.GetString("PRM_2932_2", resourceCulture);
            }
        }
        
        public static string PRM_2933_1 {
            get {
                return ResourceManager.GetString("PRM_2933_1", resourceCulture);
            }
        }
        
        public static string PRM_2933_2 {
            get {
                return ResourceManager.GetString("PRM_2933_2", resourceCulture);
            }
        }
        
        public static string PRM_2934_1 {
            get {
                return ResourceManager.GetString("PRM_2934_1", resourceCulture);
            }
        }
        
        public static string PRM_2934_2 {
            get {
                return ResourceManager.GetString("PRM_2934_2", resourceCulture);
            }
        }
        
        public static string PRM_2936_1 {
            get {
                return ResourceManager.GetString("PRM_2936_1", resourceCulture);
            }
        }
        
        public static string PRM_2936_2 {
            get {
                return ResourceManager.GetString("PRM_2936_2", resourceCulture);
            }
        }
        
        public static string PRM_2937_1 {
            get {
                return ResourceManager.GetString("PRM_2937_1", resourceCulture);
            }
        }
        
        public static string PRM_2937_2 {
            get {
                return ResourceManager.GetString("PRM_2937_2", resourceCulture);
            }
        }
        
        public static string PRM_2938_1 {
            get {
                return ResourceManager.GetString("PRM_2938_1", resourceCulture);
            }
        }
        
        public static string PRM_2938_2 {
            get {
                return ResourceManager.GetString("PRM_2938_2", resourceCulture);
            }
        }
        
        public static string PRM_2939_1 {
            get {
                return ResourceManager.GetString("PRM_2939_1", resourceCulture);
            }
        }
        
        public static string PRM_2939_2 {
            get {
                return ResourceManager.GetString("PRM_2939_2", resourceCulture);
            }
        }
    }
}
