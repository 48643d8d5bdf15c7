namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    public partial class DataObjectTexts {

        public static string DIS_246_1 {
            get {
                return ResourceManager.GetString("DIS_246_1", resourceCulture);
            }
        }
        
        public static string DIS_246_2 {
            get {
                return ResourceManager.GetString("DIS_246_2", resourceCulture);
            }
        }
        
        public static string DIS_2460_1 {
            get {
                return ResourceManager.GetString("DIS_2460_1", resourceCulture);
            }
        }
        
        public static string DIS_2460_2 {
            get {
                return ResourceManager.GetString("DIS_2460_2", resourceCulture);
            }
        }
        
        public static string DIS_2461_1 {
            get {
                return ResourceManager.GetString("DIS_2461_1", resourceCulture);
            }
        }
        
        public static string DIS_2461_2 {
            get {
                return ResourceManager.GetString("DIS_2461_2", resourceCulture);
            }
        }
        
        public static string DIS_2462_1 {
            get {
                return ResourceManager.GetString("DIS_2462_1", resourceCulture);
            }
        }
        
        public static string DIS_2462_2 {
            get {
                return ResourceManager.GetString("DIS_2462_2", resourceCulture);
            }
        }
        
        public static string DIS_2463_1 {
            get {
                return ResourceManager.GetString("DIS_2463_1", resourceCulture);
            }
        }
        
        public static string DIS_2463_2 {
            get {
                return ResourceManager.GetString("DIS_2463_2", resourceCulture);
            }
        }
        
        public static string DIS_2464_1 {
            get {
                return ResourceManager.GetString("DIS_2464_1", resourceCulture);
            }
        }
        
        public static string DIS_2464_2 {
            get {
                return ResourceManager.GetString("DIS_2464_2", resourceCulture);
            }
        }
        
        public static string DIS_2468_1 {
            get {
                return ResourceManager.GetString("DIS_2468_1", resourceCulture);
            }
        }
        
        public static string DIS_2468_2 {
            get {
                return ResourceManager.GetString("DIS_2468_2", resourceCulture);
            }
        }
        
        public static string DIS_2469_1 {
            get {
                return ResourceManager.GetString("DIS_2469_1", resourceCulture);
            }
        }
        
        public static string DIS_2469_2 {
            get {
                return ResourceManager.GetString("DIS_2469_2", resourceCulture);
            }
        }
        
        public static string DIS_247_1 {
            get {
                return ResourceManager.GetString("DIS_247_1", resourceCulture);
            }
        }
        
        public static string DIS_247_2 {
            get {
                return ResourceManager.GetString("DIS_247_2", resourceCulture);
            }
        }
        
        public static string DIS_2470_1 {
            get {
                return ResourceManager.GetString("DIS_2470_1", resourceCulture);
            }
        }
        
        public static string DIS_2470_2 {
            get {
                return ResourceManager.GetString("DIS_2470_2", resourceCulture);
            }
        }
        
        public static string DIS_2471_1 {
            get {
                return ResourceManager.GetString("DIS_2471_1", resourceCulture);
            }
        }
        
        public static string DIS_2471_2 {
            get {
                return ResourceManager.GetString("DIS_2471_2", resourceCulture);
            }
        }
        
        public static string DIS_248_1 {
            get {
                return ResourceManager.GetString("DIS_248_1", resourceCulture);
            }
        }
        
        public static string DIS_248_2 {
            get {
                return ResourceManager.GetString("DIS_248_2", resourceCulture);
            }
        }
        
        public static string DIS_2497_1 {
            get {
                return ResourceManager.GetString("DIS_2497_1", resourceCulture);
            }
        }
        
        public static string DIS_2497_2 {
            get {
                return ResourceManager.GetString("DIS_2497_2", resourceCulture);
            }
        }
        
        public static string DIS_2498_1 {
            get {
                return ResourceManager.GetString("DIS_2498_1", resourceCulture);
            }
        }
        
        public static string DIS_2498_2 {
            get {
                return ResourceManager.GetString("DIS_2498_2", resourceCulture);
            }
        }
        
        public static string DIS_2499_1 {
            get {
                return ResourceManager.GetString("DIS_2499_1", resourceCulture);
            }
        }
        
        public static string DIS_2499_2 {
            get {
                return ResourceManager.GetString("DIS_2499_2", resourceCulture);
            }
        }
        
        public static string DIS_25_1 {
            get {
                return ResourceManager.GetString("DIS_25_1", resourceCulture);
            }
        }
        
        public static string DIS_25_2 {
            get {
                return ResourceManager.GetString("DIS_25_2", resourceCulture);
            }
        }
        
        public static string DIS_2544_1 {
            get {
                return ResourceManager.GetString("DIS_2544_1", resourceCulture);
            }
        }
        
        public static string DIS_2544_2 {
            get {
                return ResourceManager.GetString("DIS_2544_2", resourceCulture);
            }
        }
        
        public static string DIS_2547_1 {
            get {
                return ResourceManager.GetString("DIS_2547_1", resourceCulture);
            }
        }
        
        public static string DIS_2547_2 {
            get {
                return ResourceManager.GetString("DIS_2547_2", resourceCulture);
            }
        }
        
        public static string DIS_2548_1 {
            get {
                return ResourceManager.GetString("DIS_2548_1", resourceCulture);
            }
        }
        
        public static string DIS_2548_2 {
            get {
                return ResourceManager.GetString("DIS_2548_2", resourceCulture);
            }
        }
        
        public static string DIS_2549_1 {
            get {
                return ResourceManager.GetString("DIS_2549_1", resourceCulture);
            }
        }
        
        public static string DIS_2549_2 {
            get {
                return ResourceManager.GetString("DIS_2549_2", resourceCulture);
            }
        }
        
        public static string DIS_2562_1 {
            get {
                return ResourceManager.GetString("DIS_2562_1", resourceCulture);
            }
        }
        
        public static string DIS_2562_2 {
            get {
                return ResourceManager.GetString("DIS_2562_2", resourceCulture);
            }
        }
        
        public static string DIS_2564_1 {
            get {
                return ResourceManager.GetString("DIS_2564_1", resourceCulture);
            }
        }
        
        public static string DIS_2564_2 {
            get {
                return ResourceManager.GetString("DIS_2564_2", resourceCulture);
            }
        }
        
        public static string DIS_2567_1 {
            get {
                return ResourceManager.GetString("DIS_2567_1", resourceCulture);
            }
        }
        
        public static string DIS_2567_2 {
            get {
                return ResourceManager.GetString("DIS_2567_2", resourceCulture);
            }
        }
        
        public static string DIS_257_1 {
            get {
                return ResourceManager.GetString("DIS_257_1", resourceCulture);
            }
        }
        
        public static string DIS_257_2 {
            get {
                return ResourceManager.GetString("DIS_257_2", resourceCulture);
            }
        }
        
        public static string DIS_2573_1 {
            get {
                return ResourceManager.GetString("DIS_2573_1", resourceCulture);
            }
        }
        
        public static string DIS_2573_2 {
            get {
                return ResourceManager.GetString("DIS_2573_2", resourceCulture);
            }
        }
        
        public static string DIS_2591_1 {
            get {
                return ResourceManager.GetString("DIS_2591_1", resourceCulture);
            }
        }
        
        public static string DIS_2591_2 {
            get {
                return ResourceManager.GetString("DIS_2591_2", resourceCulture);
            }
        }
        
        public static string DIS_2592_1 {
            get {
                return ResourceManager.GetString("DIS_2592_1", resourceCulture);
            }
        }
        
        public static string DIS_2592_2 {
            get {
                return ResourceManager.GetString("DIS_2592_2", resourceCulture);
            }
        }
        
        public static string DIS_2593_1 {
            get {
                return ResourceManager.GetString("DIS_2593_1", resourceCulture);
            }
        }
        
        public static string DIS_2593_2 {
            get {
                return ResourceManager.GetString("DIS_2593_2", resourceCulture);
            }
        }
        
        public static string DIS_2594_1 {
            get {
                return ResourceManager.GetString("DIS_2594_1", resourceCulture);
            }
        }
        
        public static string DIS_2594_2 {
            get {
                return ResourceManager.GetString("DIS_2594_2", resourceCulture);
            }
        }
        
        public static string DIS_2595_1 {
            get {
                return ResourceManager.GetString("DIS_2595_1", resourceCulture);
            }
        }
        
        public static string DIS_2595_2 {
            get {
                return ResourceManager.GetString("DIS_2595_2", resourceCulture);
            }
        }
        
        public static string DIS_2596_1 {
            get {
                return ResourceManager.GetString("DIS_2596_1", resourceCulture);
            }
        }
        
        public static string DIS_2596_2 {
            get {
                return ResourceManager.GetString("DIS_2596_2", resourceCulture);
            }
        }
        
        public static string DIS_26_1 {
            get {
                return ResourceManager.GetString("DIS_26_1", resourceCulture);
            }
        }
        
        public static string DIS_26_2 {
            get {
                return ResourceManager.GetString("DIS_26_2", resourceCulture);
            }
        }
        
        public static string DIS_2603_1 {
            get {
                return ResourceManager.GetString("DIS_2603_1", resourceCulture);
            }
        }
        
        public static string DIS_2603_2 {
            get {
                return ResourceManager.GetString("DIS_2603_2", resourceCulture);
            }
        }
        
        public static string DIS_2622_1 {
            get {
                return ResourceManager.GetString("DIS_2622_1", resourceCulture);
            }
        }
        
        public static string DIS_2622_2 {
            get {
                return ResourceManager.GetString("DIS_2622_2", resourceCulture);
            }
        }
        
        public static string DIS_2623_1 {
            get {
                return ResourceManager.GetString("DIS_2623_1", resourceCulture);
            }
        }
        
        public static string DIS_2623_2 {
            get {
                return ResourceManager.GetString("DIS_2623_2", resourceCulture);
            }
        }
        
        public static string DIS_2632_1 {
            get {
                return ResourceManager.GetString("DIS_2632_1", resourceCulture);
            }
        }
        
        public static string DIS_2632_2 {
            get {
                return ResourceManager.GetString("DIS_2632_2", resourceCulture);
            }
        }
        
        public static string DIS_2653_1 {
            get {
                return ResourceManager.GetString("DIS_2653_1", resourceCulture);
            }
        }
        
        public static string DIS_2653_2 {
            get {
                return ResourceManager.GetString("DIS_2653_2", resourceCulture);
            }
        }
        
        public static string DIS_2654_1 {
            get {
                return ResourceManager.GetString("DIS_2654_1", resourceCulture);
            }
        }
        
        public static string DIS_2654_2 {
            get {
                return ResourceManager.GetString("DIS_2654_2", resourceCulture);
            }
        }
        
        public static string DIS_2655_1 {
            get {
                return ResourceManager.GetString("DIS_2655_1", resourceCulture);
            }
        }
        
        public static string DIS_2655_2 {
            get {
                return ResourceManager.GetString("DIS_2655_2", resourceCulture);
            }
        }
        
        public static string DIS_266_1 {
            get {
                return ResourceManager.GetString("DIS_266_1", resourceCulture);
            }
        }
        
        public static string DIS_266_2 {
            get {
                return ResourceManager.GetString("DIS_266_2", resourceCulture);
            }
        }
        
        public static string DIS_267_1 {
            get {
                return ResourceManager.GetString("DIS_267_1", resourceCulture);
            }
        }
        
        public static string DIS_267_2 {
            get {
                return ResourceManager.GetString("DIS_267_2", resourceCulture);
            }
        }
        
        public static string DIS_2671_1 {
            get {
                return ResourceManager.GetString("DIS_2671_1", resourceCulture);
            }
        }
        
        public static string DIS_2671_2 {
            get {
                return ResourceManager.GetString("DIS_2671_2", resourceCulture);
            }
        }
        
        public static string DIS_2675_1 {
            get {
                return ResourceManager.GetString("DIS_2675_1", resourceCulture);
            }
        }
        
        public static string DIS_2675_2 {
            get {
                return ResourceManager.GetString("DIS_2675_2", resourceCulture);
            }
        }
        
        public static string DIS_268_1 {
            get {
                return ResourceManager.GetString("DIS_268_1", resourceCulture);
            }
        }
        
        public static string DIS_268_2 {
            get {
                return ResourceManager.GetString("DIS_268_2", resourceCulture);
            }
        }
        
        public static string DIS_2684_1 {
            get {
                return ResourceManager.GetString("DIS_2684_1", resourceCulture);
            }
        }
        
        public static string DIS_2684_1_PF {
            get {
                return ResourceManager.GetString("DIS_2684_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_2684_2 {
            get {
                return ResourceManager.GetString("DIS_2684_2", resourceCulture);
            }
        }
        
        public static string DIS_2684_2_PF {
            get {
                return ResourceManager.GetString("DIS_2684_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_2686_1 {
            get {
                return ResourceManager.GetString("DIS_2686_1", resourceCulture);
            }
        }
        
        public static string DIS_2686_2 {
            get {
                return ResourceManager.GetString("DIS_2686_2", resourceCulture);
            }
        }
        
        public static string DIS_2687_1 {
            get {
                return ResourceManager.GetString("DIS_2687_1", resourceCulture);
            }
        }
        
        public static string DIS_2687_2 {
            get {
                return ResourceManager.GetString("DIS_2687_2", resourceCulture);
            }
        }
        
        public static string DIS_2688_1 {
            get {
                return ResourceManager.GetString("DIS_2688_1", resourceCulture);
            }
        }
        
        public static string DIS_2688_2 {
            get {
                return ResourceManager.GetString("DIS_2688_2", resourceCulture);
            }
        }
        
        public static string DIS_2689_1 {
            get {
                return ResourceManager.GetString("DIS_2689_1", resourceCulture);
            }
        }
        
        public static string DIS_2689_2 {
            get {
                return ResourceManager.GetString("DIS_2689_2", resourceCulture);
            }
        }
        
        public static string DIS_2690_1 {
            get {
                return ResourceManager.GetString("DIS_2690_1", resourceCulture);
            }
        }
        
        public static string DIS_2690_2 {
            get {
                return ResourceManager.GetString("DIS_2690_2", resourceCulture);
            }
        }
        
        public static string DIS_2691_1 {
            get {
                return ResourceManager.GetString("DIS_2691_1", resourceCulture);
            }
        }
        
        public static string DIS_2691_2 {
            get {
                return ResourceManager.GetString("DIS_2691_2", resourceCulture);
            }
        }
        
        public static string DIS_2709_1 {
            get {
                return ResourceManager.GetString("DIS_2709_1", resourceCulture);
            }
        }
        
        public static string DIS_2709_2 {
            get {
                return ResourceManager.GetString("DIS_2709_2", resourceCulture);
            }
        }
        
        public static string DIS_2712_1 {
            get {
                return ResourceManager.GetString("DIS_2712_1", resourceCulture);
            }
        }
        
        public static string DIS_2712_2 {
            get {
                return ResourceManager.GetString("DIS_2712_2", resourceCulture);
            }
        }
        
        public static string DIS_2734_1 {
            get {
                return ResourceManager.GetString("DIS_2734_1", resourceCulture);
            }
        }
        
        public static string DIS_2734_2 {
            get {
                return ResourceManager.GetString("DIS_2734_2", resourceCulture);
            }
        }
        
        public static string DIS_2745_1 {
            get {
                return ResourceManager.GetString("DIS_2745_1", resourceCulture);
            }
        }
        
        public static string DIS_2745_2 {
            get {
                return ResourceManager.GetString("DIS_2745_2", resourceCulture);
            }
        }
        
        public static string DIS_2746_1 {
            get {
                return ResourceManager.GetString("DIS_2746_1", resourceCulture);
            }
        }
        
        public static string DIS_2746_2 {
            get {
                return ResourceManager.GetString("DIS_2746_2", resourceCulture);
            }
        }
        
        public static string DIS_2748_1 {
            get {
                return ResourceManager.GetString("DIS_2748_1", resourceCulture);
            }
        }
        
        public static string DIS_2748_2 {
            get {
                return ResourceManager.GetString("DIS_2748_2", resourceCulture);
            }
        }
        
        public static string DIS_2749_1 {
            get {
                return ResourceManager.GetString("DIS_2749_1", resourceCulture);
            }
        }
        
        public static string DIS_2749_2 {
            get {
                return ResourceManager.GetString("DIS_2749_2", resourceCulture);
            }
        }
        
        public static string DIS_2750_1 {
            get {
                return ResourceManager.GetString("DIS_2750_1", resourceCulture);
            }
        }
        
        public static string DIS_2750_2 {
            get {
                return ResourceManager.GetString("DIS_2750_2", resourceCulture);
            }
        }
        
        public static string DIS_2751_1 {
            get {
                return ResourceManager.GetString("DIS_2751_1", resourceCulture);
            }
        }
        
        public static string DIS_2751_2 {
            get {
                return ResourceManager.GetString("DIS_2751_2", resourceCulture);
            }
        }
        
        public static string DIS_2752_1 {
            get {
                return ResourceManager.GetString("DIS_2752_1", resourceCulture);
            }
        }
        
        public static string DIS_2752_2 {
            get {
                return ResourceManager.GetString("DIS_2752_2", resourceCulture);
            }
        }
        
        public static string DIS_2753_1 {
            get {
                return ResourceManager.GetString("DIS_2753_1", resourceCulture);
            }
        }
        
        public static string DIS_2753_2 {
            get {
                return ResourceManager.GetString("DIS_2753_2", resourceCulture);
            }
        }
        
        public static string DIS_2754_1 {
            get {
                return ResourceManager.GetString("DIS_2754_1", resourceCulture);
            }
        }
        
        public static string DIS_2754_2 {
            get {
                return ResourceManager.GetString("DIS_2754_2", resourceCulture);
            }
        }
        
        public static string DIS_2768_1 {
            get {
                return ResourceManager.GetString("DIS_2768_1", resourceCulture);
            }
        }
        
        public static string DIS_2768_2 {
            get {
                return ResourceManager.GetString("DIS_2768_2", resourceCulture);
            }
        }
        
        public static string DIS_2771_1 {
            get {
                return ResourceManager.GetString("DIS_2771_1", resourceCulture);
            }
        }
        
        public static string DIS_2771_2 {
            get {
                return ResourceManager.GetString("DIS_2771_2", resourceCulture);
            }
        }
        
        public static string DIS_2772_1 {
            get {
                return ResourceManager.GetString("DIS_2772_1", resourceCulture);
            }
        }
        
        public static string DIS_2772_2 {
            get {
                return ResourceManager.GetString("DIS_2772_2", resourceCulture);
            }
        }
        
        public static string DIS_2776_1 {
            get {
                return ResourceManager.GetString("DIS_2776_1", resourceCulture);
            }
        }
        
        public static string DIS_2776_2 {
            get {
                return ResourceManager.GetString("DIS_2776_2", resourceCulture);
            }
        }
        
        public static string DIS_28_1 {
            get {
                return ResourceManager.GetString("DIS_28_1", resourceCulture);
            }
        }
        
        public static string DIS_28_2 {
            get {
                return ResourceManager.GetString("DIS_28_2", resourceCulture);
            }
        }
        
        public static string DIS_2814_1 {
            get {
                return ResourceManager.GetString("DIS_2814_1", resourceCulture);
            }
        }
        
        public static string DIS_2814_2 {
            get {
                return ResourceManager.GetString("DIS_2814_2", resourceCulture);
            }
        }
        
        public static string DIS_2818_1 {
            get {
                return ResourceManager.GetString("DIS_2818_1", resourceCulture);
            }
        }
        
        public static string DIS_2818_2 {
            get {
                return ResourceManager.GetString("DIS_2818_2", resourceCulture);
            }
        }
        
        public static string DIS_2819_1 {
            get {
                return ResourceManager.GetString("DIS_2819_1", resourceCulture);
            }
        }
        
        public static string DIS_2819_2 {
            get {
                return ResourceManager.GetString("DIS_2819_2", resourceCulture);
            }
        }
        
        public static string DIS_2820_1 {
            get {
                return ResourceManager.GetString("DIS_2820_1", resourceCulture);
            }
        }
        
        public static string DIS_2820_2 {
            get {
                return ResourceManager.GetString("DIS_2820_2", resourceCulture);
            }
        }
        
        public static string DIS_2821_1 {
            get {
                return ResourceManager.GetString("DIS_2821_1", resourceCulture);
            }
        }
        
        public static string DIS_2821_2 {
            get {
                return ResourceManager.GetString("DIS_2821_2", resourceCulture);
            }
        }
        
        public static string DIS_2822_1 {
            get {
                return ResourceManager.GetString("DIS_2822_1", resourceCulture);
            }
        }
        
        public static string DIS_2822_2 {
            get {
                return ResourceManager.GetString("DIS_2822_2", resourceCulture);
            }
        }
        
        public static string DIS_2823_1 {
            get {
                return ResourceManager.GetString("DIS_2823_1", resourceCulture);
            }
        }
        
        public static string DIS_2823_2 {
            get {
                return ResourceManager.GetString("DIS_2823_2", resourceCulture);
            }
        }
        
        public static string DIS_2824_1 {
            get {
                return ResourceManager.GetString("DIS_2824_1", resourceCulture);
            }
        }
        
        public static string DIS_2824_2 {
            get {
                return ResourceManager.GetString("DIS_2824_2", resourceCulture);
            }
        }
        
        public static string DIS_2825_1 {
            get {
                return ResourceManager.GetString("DIS_2825_1", resourceCulture);
            }
        }
        
        public static string DIS_2825_2 {
            get {
                return ResourceManager.GetString("DIS_2825_2", resourceCulture);
            }
        }
        
        public static string DIS_2826_1 {
            get {
                return ResourceManager.GetString("DIS_2826_1", resourceCulture);
            }
        }
        
        public static string DIS_2826_2 {
            get {
                return ResourceManager.GetString("DIS_2826_2", resourceCulture);
            }
        }
        
        public static string DIS_2827_1 {
            get {
                return ResourceManager.GetString("DIS_2827_1", resourceCulture);
            }
        }
        
        public static string DIS_2827_2 {
            get {
                return ResourceManager.GetString("DIS_2827_2", resourceCulture);
            }
        }
        
        public static string DIS_2828_1 {
            get {
                return ResourceManager.GetString("DIS_2828_1", resourceCulture);
            }
        }
        
        public static string DIS_2828_2 {
            get {
                return ResourceManager.GetString("DIS_2828_2", resourceCulture);
            }
        }
        
        public static string DIS_2829_1 {
            get {
                return ResourceManager.GetString("DIS_2829_1", resourceCulture);
            }
        }
        
        public static string DIS_2829_1_PF {
            get {
                return ResourceManager.GetString("DIS_2829_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_2829_2 {
            get {
                return ResourceManager.GetString("DIS_2829_2", resourceCulture);
            }
        }
        
        public static string DIS_2829_2_PF {
            get {
                return ResourceManager.GetString("DIS_2829_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_2830_1 {
            get {
                return ResourceManager.GetString("DIS_2830_1", resourceCulture);
            }
        }
        
        public static string DIS_2830_2 {
            get {
                return ResourceManager.GetString("DIS_2830_2", resourceCulture);
            }
        }
        
        public static string DIS_2831_1 {
            get {
                return ResourceManager.GetString("DIS_2831_1", resourceCulture);
            }
        }
        
        public static string DIS_2831_2 {
            get {
                return ResourceManager.GetString("DIS_2831_2", resourceCulture);
            }
        }
        
        public static string DIS_2863_1 {
            get {
                return ResourceManager.GetString("DIS_2863_1", resourceCulture);
            }
        }
        
        public static string DIS_2863_2 {
            get {
                return ResourceManager.GetString("DIS_2863_2", resourceCulture);
            }
        }
        
        public static string DIS_2866_1 {
            get {
                return ResourceManager.GetString("DIS_2866_1", resourceCulture);
            }
        }
        
        public static string DIS_2866_2 {
            get {
                return ResourceManager.GetString("DIS_2866_2", resourceCulture);
            }
        }
        
        public static string DIS_2867_1 {
            get {
                return ResourceManager.GetString("DIS_2867_1", resourceCulture);
            }
        }
        
        public static string DIS_2867_2 {
            get {
                return ResourceManager.GetString("DIS_2867_2", resourceCulture);
            }
        }
        
        public static string DIS_2868_1 {
            get {
                return ResourceManager.GetString("DIS_2868_1", resourceCulture);
            }
        }
        
        public static string DIS_2868_2 {
            get {
                return ResourceManager.GetString("DIS_2868_2", resourceCulture);
            }
        }
        
        public static string DIS_2875_1 {
            get {
                return ResourceManager.GetString("DIS_2875_1", resourceCulture);
            }
        }
        
        public static string DIS_2875_2 {
            get {
                return ResourceManager.GetString("DIS_2875_2", resourceCulture);
            }
        }
        
        public static string DIS_2877_1 {
            get {
                return ResourceManager.GetString("DIS_2877_1", resourceCulture);
            }
        }
        
        public static string DIS_2877_2 {
            get {
                return ResourceManager.GetString("DIS_2877_2", resourceCulture);
            }
        }
        
        public static string DIS_29_1 {
            get {
                return ResourceManager.GetString("DIS_29_1", resourceCulture);
            }
        }
        
        public static string DIS_29_2 {
            get {
                return ResourceManager.GetString("DIS_29_2", resourceCulture);
            }
        }
        
        public static string DIS_2900_1 {
            get {
                return ResourceManager.GetString("DIS_2900_1", resourceCulture);
            }
        }
        
        public static string DIS_2900_2 {
            get {
                return ResourceManager.GetString("DIS_2900_2", resourceCulture);
            }
        }
        
        public static string DIS_2901_1 {
            get {
                return ResourceManager.GetString("DIS_2901_1", resourceCulture);
            }
        }
        
        public static string DIS_2901_2 {
            get {
                return ResourceManager.GetString("DIS_2901_2", resourceCulture);
            }
        }
        
        public static string DIS_2902_1 {
            get {
                return ResourceManager.GetString("DIS_2902_1", resourceCulture);
            }
        }
        
        public static string DIS_2902_2 {
            get {
                return ResourceManager.GetString("DIS_2902_2", resourceCulture);
            }
        }
        
        public static string DIS_2903_1 {
            get {
                return ResourceManager.GetString("DIS_2903_1", resourceCulture);
            }
        }
        
        public static string DIS_2903_2 {
            get {
                return ResourceManager.GetString("DIS_2903_2", resourceCulture);
            }
        }
        
        public static string DIS_2919_1 {
            get {
                return ResourceManager.GetString("DIS_2919_1", resourceCulture);
            }
        }
        
        public static string DIS_2919_2 {
            get {
                return ResourceManager.GetString("DIS_2919_2", resourceCulture);
            }
        }
        
        public static string DIS_2933_1 {
            get {
                return ResourceManager.GetString("DIS_2933_1", resourceCulture);
            }
        }
        
        public static string DIS_2933_2 {
            get {
                return ResourceManager.GetString("DIS_2933_2", resourceCulture);
            }
        }
        
        public static string DIS_2934_1 {
            get {
                return ResourceManager.GetString("DIS_2934_1", resourceCulture);
            }
        }
        
        public static string DIS_2934_2 {
            get {
                return ResourceManager.GetString("DIS_2934_2", resourceCulture);
            }
        }
        
        public static string DIS_2945_1 {
            get {
                return ResourceManager.GetString("DIS_2945_1", resourceCulture);
            }
        }
        
        public static string DIS_2945_2 {
            get {
                return ResourceManager.GetString("DIS_2945_2", resourceCulture);
            }
        }
        
        public static string DIS_2949_1 {
            get {
                return ResourceManager.GetString("DIS_2949_1", resourceCulture);
            }
        }
        
        public static string DIS_2949_2 {
            get {
                return ResourceManager.GetString("DIS_2949_2", resourceCulture);
            }
        }
        
        public static string DIS_2956_1 {
            get {
                return ResourceManager.GetString("DIS_2956_1", resourceCulture);
            }
        }
        
        public static string DIS_2956_2 {
            get {
                return ResourceManager.GetString("DIS_2956_2", resourceCulture);
            }
        }
        
        public static string DIS_297_1 {
            get {
                return ResourceManager.GetString("DIS_297_1", resourceCulture);
            }
        }
        
        public static string DIS_297_2 {
            get {
                return ResourceManager.GetString("DIS_297_2", resourceCulture);
            }
        }
        
        public static string DIS_298_1 {
            get {
                return ResourceManager.GetString("DIS_298_1", resourceCulture);
            }
        }
        
        public static string DIS_298_2 {
            get {
                return ResourceManager.GetString("DIS_298_2", resourceCulture);
            }
        }
        
        public static string DIS_299_1 {
            get {
                return ResourceManager.GetString("DIS_299_1", resourceCulture);
            }
        }
        
        public static string DIS_299_2 {
            get {
                return ResourceManager.GetString("DIS_299_2", resourceCulture);
            }
        }
        
        public static string DIS_3007_1 {
            get {
                return ResourceManager.GetString("DIS_3007_1", resourceCulture);
            }
        }
        
        public static string DIS_3007_2 {
            get {
                return ResourceManager.GetString("DIS_3007_2", resourceCulture);
            }
        }
        
        public static string DIS_3008_1 {
            get {
                return ResourceManager.GetString("DIS_3008_1", resourceCulture);
            }
        }
        
        public static string DIS_3008_2 {
            get {
                return ResourceManager.GetString("DIS_3008_2", resourceCulture);
            }
        }
        
        public static string DIS_3009_1 {
            get {
                return ResourceManager.GetString("DIS_3009_1", resourceCulture);
            }
        }
        
        public static string DIS_3009_2 {
            get {
                return ResourceManager.GetString("DIS_3009_2", resourceCulture);
            }
        }
        
        public static string DIS_3019_1 {
            get {
                return ResourceManager.GetString("DIS_3019_1", resourceCulture);
            }
        }
        
        public static string DIS_3019_2 {
            get {
                return ResourceManager.GetString("DIS_3019_2", resourceCulture);
            }
        }
        
        public static string DIS_3029_1 {
            get {
                return ResourceManager.GetString("DIS_3029_1", resourceCulture);
            }
        }
        
        public static string DIS_3029_1_PF {
            get {
                return ResourceManager.GetString("DIS_3029_1_PF", resourceCulture);
            }
        }
        
        public static string DIS_3029_2 {
            get {
                return ResourceManager.GetString("DIS_3029_2", resourceCulture);
            }
        }
        
        public static string DIS_3029_2_PF {
            get {
                return ResourceManager.GetString("DIS_3029_2_PF", resourceCulture);
            }
        }
        
        public static string DIS_3046_1 {
            get {
                return ResourceManager.GetString("DIS_3046_1", resourceCulture);
            }
        }
        
        public static string DIS_3046_2 {
            get {
                return ResourceManager.GetString("DIS_3046_2", resourceCulture);
            }
        }
        
        public static string DIS_3052_1 {
            get {
                return ResourceManager.GetString("DIS_3052_1", resourceCulture);
            }
        }
        
        public static string DIS_3052_2 {
            get {
                return ResourceManager.GetString("DIS_3052_2", resourceCulture);
            }
        }
        
        public static string DIS_3055_1 {
            get {
                return ResourceManager.GetString("DIS_3055_1", resourceCulture);
            }
        }
        
        public static string DIS_3055_2 {
            get {
                return ResourceManager.GetString("DIS_3055_2", resourceCulture);
            }
        }
        
        public static string DIS_3059_1 {
            get {
                return ResourceManager.GetString("DIS_3059_1", resourceCulture);
            }
        }
        
        public static string DIS_3059_2 {
            get {
                return ResourceManager.GetString("DIS_3059_2", resourceCulture);
            }
        }
        
        public static string DIS_3068_1 {
            get {
                return ResourceManager.GetString("DIS_3068_1", resourceCulture);
            }
        }
        
        public static string DIS_3068_2 {
            get {
                return ResourceManager.GetString("DIS_3068_2", resourceCulture);
            }
        }
        
        public static string DIS_3076_1 {
            get {
                return ResourceManager.GetString("DIS_3076_1", resourceCulture);
            }
        }
        
        public static string DIS_3076_2 {
            get {
                return ResourceManager.GetString("DIS_3076_2", resourceCulture);
            }
        }
        
        public static string DIS_3077_1 {
            get {
                return ResourceManager.GetString("DIS_3077_1", resourceCulture);
            }
        }
        
        public static string DIS_3077_2 {
            get {
                return ResourceManager.GetString("DIS_3077_2", resourceCulture);
            }
        }
        
        public static string DIS_3080_1 {
            get {
                return ResourceManager.GetString("DIS_3080_1", resourceCulture);
            }
        }
        
        public static string DIS_3080_2 {
            get {
                return ResourceManager.GetString("DIS_3080_2", resourceCulture);
            }
        }
        
        public static string DIS_3089_1 {
            get {
                return ResourceManager.GetString("DIS_3089_1", resourceCulture);
            }
        }
    }
}
