namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    using System.CodeDom.Compiler;
    
    
    public partial class DataObjectTexts {
        
        public static string TYP_248_1 {
            get {
                return ResourceManager.GetString("TYP_248_1", resourceCulture);
            }
        }
        
        public static string TYP_248_2 {
            get {
                return ResourceManager.GetString("TYP_248_2", resourceCulture);
            }
        }
        
        public static string TYP_2480_1 {
            get {
                return ResourceManager.GetString("TYP_2480_1", resourceCulture);
            }
        }
        
        public static string TYP_2481_1 {
            get {
                return ResourceManager.GetString("TYP_2481_1", resourceCulture);
            }
        }
        
        public static string TYP_2482_1 {
            get {
                return ResourceManager.GetString("TYP_2482_1", resourceCulture);
            }
        }
        
        public static string TYP_2483_1 {
            get {
                return ResourceManager.GetString("TYP_2483_1", resourceCulture);
            }
        }
        
        public static string TYP_2484_1 {
            get {
                return ResourceManager.GetString("TYP_2484_1", resourceCulture);
            }
        }
        
        public static string TYP_2485_1 {
            get {
                return ResourceManager.GetString("TYP_2485_1", resourceCulture);
            }
        }
        
        public static string TYP_2486_1 {
            get {
                return ResourceManager.GetString("TYP_2486_1", resourceCulture);
            }
        }
        
        public static string TYP_2487_1 {
            get {
                return ResourceManager.GetString("TYP_2487_1", resourceCulture);
            }
        }
        
        public static string TYP_2488_1 {
            get {
                return ResourceManager.GetString("TYP_2488_1", resourceCulture);
            }
        }
        
        public static string TYP_2489_1 {
            get {
                return ResourceManager.GetString("TYP_2489_1", resourceCulture);
            }
        }
        
        public static string TYP_2490_1 {
            get {
                return ResourceManager.GetString("TYP_2490_1", resourceCulture);
            }
        }
        
        public static string TYP_2491_1 {
            get {
                return ResourceManager.GetString("TYP_2491_1", resourceCulture);
            }
        }
        
        public static string TYP_2492_1 {
            get {
                return ResourceManager.GetString("TYP_2492_1", resourceCulture);
            }
        }
        
        public static string TYP_2493_1 {
            get {
                return ResourceManager.GetString("TYP_2493_1", resourceCulture);
            }
        }
        
        public static string TYP_2494_1 {
            get {
                return ResourceManager.GetString("TYP_2494_1", resourceCulture);
            }
        }
        
        public static string TYP_2495_1 {
            get {
                return ResourceManager.GetString("TYP_2495_1", resourceCulture);
            }
        }
        
        public static string TYP_2496_1 {
            get {
                return ResourceManager.GetString("TYP_2496_1", resourceCulture);
            }
        }
        
        public static string TYP_2497_1 {
            get {
                return ResourceManager.GetString("TYP_2497_1", resourceCulture);
            }
        }
        
        public static string TYP_2498_1 {
            get {
                return ResourceManager.GetString("TYP_2498_1", resourceCulture);
            }
        }
        
        public static string TYP_2499_1 {
            get {
                return ResourceManager.GetString("TYP_2499_1", resourceCulture);
            }
        }
        
        public static string TYP_250_1 {
            get {
                return ResourceManager.GetString("TYP_250_1", resourceCulture);
            }
        }
        
        public static string TYP_250_2 {
            get {
                return ResourceManager.GetString("TYP_250_2", resourceCulture);
            }
        }
        
        public static string TYP_2500_1 {
            get {
                return ResourceManager.GetString("TYP_2500_1", resourceCulture);
            }
        }
        
        public static string TYP_2502_1 {
            get {
                return ResourceManager.GetString("TYP_2502_1", resourceCulture);
            }
        }
        
        public static string TYP_2502_2 {
            get {
                return ResourceManager.GetString("TYP_2502_2", resourceCulture);
            }
        }
        
        public static string TYP_2503_1 {
            get {
                return ResourceManager.GetString("TYP_2503_1", resourceCulture);
            }
        }
        
        public static string TYP_2503_2 {
            get {
                return ResourceManager.GetString("TYP_2503_2", resourceCulture);
            }
        }
        
        public static string TYP_2504_1 {
            get {
                return ResourceManager.GetString("TYP_2504_1", resourceCulture);
            }
        }
        
        public static string TYP_2504_2 {
            get {
                return ResourceManager.GetString("TYP_2504_2", resourceCulture);
            }
        }
        
        public static string TYP_2505_1 {
            get {
                return ResourceManager.GetString("TYP_2505_1", resourceCulture);
            }
        }
        
        public static string TYP_2505_2 {
            get {
                return ResourceManager.GetString("TYP_2505_2", resourceCulture);
            }
        }
        
        public static string TYP_2506_1 {
            get {
                return ResourceManager.GetString("TYP_2506_1", resourceCulture);
            }
        }
        
        public static string TYP_2506_2 {
            get {
                return ResourceManager.GetString("TYP_2506_2", resourceCulture);
            }
        }
        
        public static string TYP_2507_1 {
            get {
                return ResourceManager.GetString("TYP_2507_1", resourceCulture);
            }
        }
        
        public static string TYP_2507_2 {
            get {
                return ResourceManager.GetString("TYP_2507_2", resourceCulture);
            }
        }
        
        public static string TYP_2508_1 {
            get {
                return ResourceManager.GetString("TYP_2508_1", resourceCulture);
            }
        }
        
        public static string TYP_2508_2 {
            get {
                return ResourceManager.GetString("TYP_2508_2", resourceCulture);
            }
        }
        
        public static string TYP_2509_1 {
            get {
                return ResourceManager.GetString("TYP_2509_1", resourceCulture);
            }
        }
        
        public static string TYP_2509_2 {
            get {
                return ResourceManager.GetString("TYP_2509_2", resourceCulture);
            }
        }
        
        public static string TYP_251_1 {
            get {
                return ResourceManager.GetString("TYP_251_1", resourceCulture);
            }
        }
        
        public static string TYP_251_2 {
            get {
                return ResourceManager.GetString("TYP_251_2", resourceCulture);
            }
        }
        
        public static string TYP_2510_1 {
            get {
                return ResourceManager.GetString("TYP_2510_1", resourceCulture);
            }
        }
        
        public static string TYP_2510_2 {
            get {
                return ResourceManager.GetString("TYP_2510_2", resourceCulture);
            }
        }
        
        public static string TYP_2511_1 {
            get {
                return ResourceManager.GetString("TYP_2511_1", resourceCulture);
            }
        }
        
        public static string TYP_2511_2 {
            get {
                return ResourceManager.GetString("TYP_2511_2", resourceCulture);
            }
        }
        
        public static string TYP_2512_1 {
            get {
                return ResourceManager.GetString("TYP_2512_1", resourceCulture);
            }
        }
        
        public static string TYP_2512_2 {
            get {
                return ResourceManager.GetString("TYP_2512_2", resourceCulture);
            }
        }
        
        public static string TYP_2513_1 {
            get {
                return ResourceManager.GetString("TYP_2513_1", resourceCulture);
            }
        }
        
        public static string TYP_2513_2 {
            get {
                return ResourceManager.GetString("TYP_2513_2", resourceCulture);
            }
        }
        
        public static string TYP_2517_1 {
            get {
                return ResourceManager.GetString("TYP_2517_1", resourceCulture);
            }
        }
        
        public static string TYP_2518_1 {
            get {
                return ResourceManager.GetString("TYP_2518_1", resourceCulture);
            }
        }
        
        public static string TYP_2519_1 {
            get {
                return ResourceManager.GetString("TYP_2519_1", resourceCulture);
            }
        }
        
        public static string TYP_2520_1 {
            get {
                return ResourceManager.GetString("TYP_2520_1", resourceCulture);
            }
        }
        
        public static string TYP_2521_1 {
            get {
                return ResourceManager.GetString("TYP_2521_1", resourceCulture);
            }
        }
        
        public static string TYP_2522_1 {
            get {
                return ResourceManager.GetString("TYP_2522_1", resourceCulture);
            }
        }
        
        public static string TYP_2523_1 {
            get {
                return ResourceManager.GetString("TYP_2523_1", resourceCulture);
            }
        }
        
        public static string TYP_2525_1 {
            get {
                return ResourceManager.GetString("TYP_2525_1", resourceCulture);
            }
        }
        
        public static string TYP_2525_2 {
            get {
                return ResourceManager.GetString("TYP_2525_2", resourceCulture);
            }
        }
        
        public static string TYP_2526_1 {
            get {
                return ResourceManager.GetString("TYP_2526_1", resourceCulture);
            }
        }
        
        public static string TYP_2526_2 {
            get {
                return ResourceManager.GetString("TYP_2526_2", resourceCulture);
            }
        }
        
        public static string TYP_2527_1 {
            get {
                return ResourceManager.GetString("TYP_2527_1", resourceCulture);
            }
        }
        
        public static string TYP_2527_2 {
            get {
                return ResourceManager.GetString("TYP_2527_2", resourceCulture);
            }
        }
        
        public static string TYP_2528_1 {
            get {
                return ResourceManager.GetString("TYP_2528_1", resourceCulture);
            }
        }
        
        public static string TYP_2528_2 {
            get {
                return ResourceManager.GetString("TYP_2528_2", resourceCulture);
            }
        }
        
        public static string TYP_2529_1 {
            get {
                return ResourceManager.GetString("TYP_2529_1", resourceCulture);
            }
        }
        
        public static string TYP_2529_2 {
            get {
                return ResourceManager.GetString("TYP_2529_2", resourceCulture);
            }
        }
        
        public static string TYP_2530_1 {
            get {
                return ResourceManager.GetString("TYP_2530_1", resourceCulture);
            }
        }
        
        public static string TYP_2530_2 {
            get {
                return ResourceManager.GetString("TYP_2530_2", resourceCulture);
            }
        }
        
        public static string TYP_2531_1 {
            get {
                return ResourceManager.GetString("TYP_2531_1", resourceCulture);
            }
        }
        
        public static string TYP_2531_2 {
            get {
                return ResourceManager.GetString("TYP_2531_2", resourceCulture);
            }
        }
        
        public static string TYP_2534_1 {
            get {
                return ResourceManager.GetString("TYP_2534_1", resourceCulture);
            }
        }
        
        public static string TYP_2534_2 {
            get {
                return ResourceManager.GetString("TYP_2534_2", resourceCulture);
            }
        }
        
        public static string TYP_2535_1 {
            get {
                return ResourceManager.GetString("TYP_2535_1", resourceCulture);
            }
        }
        
        public static string TYP_2535_2 {
            get {
                return ResourceManager.GetString("TYP_2535_2", resourceCulture);
            }
        }
        
        public static string TYP_2536_1 {
            get {
                return ResourceManager.GetString("TYP_2536_1", resourceCulture);
            }
        }
        
        public static string TYP_2536_2 {
            get {
                return ResourceManager.GetString("TYP_2536_2", resourceCulture);
            }
        }
        
        public static string TYP_2537_1 {
            get {
                return ResourceManager.GetString("TYP_2537_1", resourceCulture);
            }
        }
        
        public static string TYP_2537_2 {
            get {
                return ResourceManager.GetString("TYP_2537_2", resourceCulture);
            }
        }
        
        public static string TYP_2538_1 {
            get {
                return ResourceManager.GetString("TYP_2538_1", resourceCulture);
            }
        }
        
        public static string TYP_2538_2 {
            get {
                return ResourceManager.GetString("TYP_2538_2", resourceCulture);
            }
        }
        
        public static string TYP_2539_1 {
            get {
                return ResourceManager.GetString("TYP_2539_1", resourceCulture);
            }
        }
        
        public static string TYP_2539_2 {
            get {
                return ResourceManager.GetString("TYP_2539_2", resourceCulture);
            }
        }
        
        public static string TYP_2542_1 {
            get {
                return ResourceManager.GetString("TYP_2542_1", resourceCulture);
            }
        }
        
        public static string TYP_2543_1 {
            get {
                return ResourceManager.GetString("TYP_2543_1", resourceCulture);
            }
        }
        
        public static string TYP_2544_1 {
            get {
                return ResourceManager.GetString("TYP_2544_1", resourceCulture);
            }
        }
        
        public static string TYP_2545_1 {
            get {
                return ResourceManager.GetString("TYP_2545_1", resourceCulture);
            }
        }
        
        public static string TYP_2546_1 {
            get {
                return ResourceManager.GetString("TYP_2546_1", resourceCulture);
            }
        }
        
        public static string TYP_2547_1 {
            get {
                return ResourceManager.GetString("TYP_2547_1", resourceCulture);
            }
        }
        
        public static string TYP_2548_1 {
            get {
                return ResourceManager.GetString("TYP_2548_1", resourceCulture);
            }
        }
        
        public static string TYP_2549_1 {
            get {
                return ResourceManager.GetString("TYP_2549_1", resourceCulture);
            }
        }
        
        public static string TYP_255_1 {
            get {
                return ResourceManager.GetString("TYP_255_1", resourceCulture);
            }
        }
        
        public static string TYP_2550_1 {
            get {
                return ResourceManager.GetString("TYP_2550_1", resourceCulture);
            }
        }
        
        public static string TYP_2551_1 {
            get {
                return ResourceManager.GetString("TYP_2551_1", resourceCulture);
            }
        }
        
        public static string TYP_2552_1 {
            get {
                return ResourceManager.GetString("TYP_2552_1", resourceCulture);
            }
        }
        
        public static string TYP_2553_1 {
            get {
                return ResourceManager.GetString("TYP_2553_1", resourceCulture);
            }
        }
        
        public static string TYP_2554_1 {
            get {
                return ResourceManager.GetString("TYP_2554_1", resourceCulture);
            }
        }
        
        public static string TYP_2555_1 {
            get {
                return ResourceManager.GetString("TYP_2555_1", resourceCulture);
            }
        }
        
        public static string TYP_2556_1 {
            get {
                return ResourceManager.GetString("TYP_2556_1", resourceCulture);
            }
        }
        
        public static string TYP_2557_1 {
            get {
                return ResourceManager.GetString("TYP_2557_1", resourceCulture);
            }
        }
        
        public static string TYP_2558_1 {
            get {
                return ResourceManager.GetString("TYP_2558_1", resourceCulture);
            }
        }
        
        public static string TYP_2559_1 {
            get {
                return ResourceManager.GetString("TYP_2559_1", resourceCulture);
            }
        }
        
        public static string TYP_256_1 {
            get {
                return ResourceManager.GetString("TYP_256_1", resourceCulture);
            }
        }
        
        public static string TYP_2560_1 {
            get {
                return ResourceManager.GetString("TYP_2560_1", resourceCulture);
            }
        }
        
        public static string TYP_2561_1 {
            get {
                return ResourceManager.GetString("TYP_2561_1", resourceCulture);
            }
        }
        
        public static string TYP_2562_1 {
            get {
                return ResourceManager.GetString("TYP_2562_1", resourceCulture);
            }
        }
        
        public static string TYP_2563_1 {
            get {
                return ResourceManager.GetString("TYP_2563_1", resourceCulture);
            }
        }
        
        public static string TYP_2564_1 {
            get {
                return ResourceManager.GetString("TYP_2564_1", resourceCulture);
            }
        }
        
        public static string TYP_2565_1 {
            get {
                return ResourceManager.GetString("TYP_2565_1", resourceCulture);
            }
        }
        
        public static string TYP_2567_1 {
            get {
                return ResourceManager.GetString("TYP_2567_1", resourceCulture);
            }
        }
        
        public static string TYP_2568_1 {
            get {
                return ResourceManager.GetString("TYP_2568_1", resourceCulture);
            }
        }
        
        public static string TYP_2569_1 {
            get {
                return ResourceManager.GetString("TYP_2569_1", resourceCulture);
            }
        }
        
        public static string TYP_257_1 {
            get {
                return ResourceManager.GetString("TYP_257_1", resourceCulture);
            }
        }
        
        public static string TYP_2570_1 {
            get {
                return ResourceManager.GetString("TYP_2570_1", resourceCulture);
            }
        }
        
        public static string TYP_2571_1 {
            get {
                return ResourceManager.GetString("TYP_2571_1", resourceCulture);
            }
        }
        
        public static string TYP_2572_1 {
            get {
                return ResourceManager.GetString("TYP_2572_1", resourceCulture);
            }
        }
        
        public static string TYP_2573_1 {
            get {
                return ResourceManager.GetString("TYP_2573_1", resourceCulture);
            }
        }
        
        public static string TYP_2574_1 {
            get {
                return ResourceManager.GetString("TYP_2574_1", resourceCulture);
            }
        }
        
        public static string TYP_2575_1 {
            get {
                return ResourceManager.GetString("TYP_2575_1", resourceCulture);
            }
        }
        
        public static string TYP_2576_1 {
            get {
                return ResourceManager.GetString("TYP_2576_1", resourceCulture);
            }
        }
        
        public static string TYP_2577_1 {
            get {
                return ResourceManager.GetString("TYP_2577_1", resourceCulture);
            }
        }
        
        public static string TYP_2578_1 {
            get {
                return ResourceManager.GetString("TYP_2578_1", resourceCulture);
            }
        }
        
        public static string TYP_2579_1 {
            get {
                return ResourceManager.GetString("TYP_2579_1", resourceCulture);
            }
        }
        
        public static string TYP_258_1 {
            get {
                return ResourceManager.GetString("TYP_258_1", resourceCulture);
            }
        }
        
        public static string TYP_2580_1 {
            get {
                return ResourceManager.GetString("TYP_2580_1", resourceCulture);
            }
        }
        
        public static string TYP_2581_1 {
            get {
                return ResourceManager.GetString("TYP_2581_1", resourceCulture);
            }
        }
        
        public static string TYP_2582_1 {
            get {
                return ResourceManager.GetString("TYP_2582_1", resourceCulture);
            }
        }
        
        public static string TYP_2583_1 {
            get {
                return ResourceManager.GetString("TYP_2583_1", resourceCulture);
            }
        }
        
        public static string TYP_2584_1 {
            get {
                return ResourceManager.GetString("TYP_2584_1", resourceCulture);
            }
        }
        
        public static string TYP_2585_1 {
            get {
                return ResourceManager.GetString("TYP_2585_1", resourceCulture);
            }
        }
        
        public static string TYP_2586_1 {
            get {
                return ResourceManager.GetString("TYP_2586_1", resourceCulture);
            }
        }
        
        public static string TYP_2587_1 {
            get {
                return ResourceManager.GetString("TYP_2587_1", resourceCulture);
            }
        }
        
        public static string TYP_2588_1 {
            get {
                return ResourceManager.GetString("TYP_2588_1", resourceCulture);
            }
        }
        
        public static string TYP_2589_1 {
            get {
                return ResourceManager.GetString("TYP_2589_1", resourceCulture);
            }
        }
        
        public static string TYP_259_1 {
            get {
                return ResourceManager.GetString("TYP_259_1", resourceCulture);
            }
        }
        
        public static string TYP_2590_1 {
            get {
                return ResourceManager.GetString("TYP_2590_1", resourceCulture);
            }
        }
        
        public static string TYP_2591_1 {
            get {
                return ResourceManager.GetString("TYP_2591_1", resourceCulture);
            }
        }
        
        public static string TYP_2592_1 {
            get {
                return ResourceManager.GetString("TYP_2592_1", resourceCulture);
            }
        }
        
        public static string TYP_2593_1 {
            get {
                return ResourceManager.GetString("TYP_2593_1", resourceCulture);
            }
        }
        
        public static string TYP_2594_1 {
            get {
                return ResourceManager.GetString("TYP_2594_1", resourceCulture);
            }
        }
        
        public static string TYP_2595_1 {
            get {
                return ResourceManager.GetString("TYP_2595_1", resourceCulture);
            }
        }
        
        public static string TYP_2596_1 {
            get {
                return ResourceManager.GetString("TYP_2596_1", resourceCulture);
            }
        }
        
        public static string TYP_2597_1 {
            get {
                return ResourceManager.GetString("TYP_2597_1", resourceCulture);
            }
        }
        
        public static string TYP_2598_1 {
            get {
                return ResourceManager.GetString("TYP_2598_1", resourceCulture);
            }
        }
        
        public static string TYP_2599_1 {
            get {
                return ResourceManager.GetString("TYP_2599_1", resourceCulture);
            }
        }
        
        public static string TYP_260_1 {
            get {
                return ResourceManager.GetString("TYP_260_1", resourceCulture);
            }
        }
        
        public static string TYP_2600_1 {
            get {
                return ResourceManager.GetString("TYP_2600_1", resourceCulture);
            }
        }
        
        public static string TYP_2601_1 {
            get {
                return ResourceManager.GetString("TYP_2601_1", resourceCulture);
            }
        }
        
        public static string TYP_2602_1 {
            get {
                return ResourceManager.GetString("TYP_2602_1", resourceCulture);
            }
        }
        
        public static string TYP_2603_1 {
            get {
                return ResourceManager.GetString("TYP_2603_1", resourceCulture);
            }
        }
        
        public static string TYP_2604_1 {
            get {
                return ResourceManager.GetString("TYP_2604_1", resourceCulture);
            }
        }
        
        public static string TYP_2605_1 {
            get {
                return ResourceManager.GetString("TYP_2605_1", resourceCulture);
            }
        }
        
        public static string TYP_2606_1 {
            get {
                return ResourceManager.GetString("TYP_2606_1", resourceCulture);
            }
        }
        
        public static string TYP_2607_1 {
            get {
                return ResourceManager.GetString("TYP_2607_1", resourceCulture);
            }
        }
        
        public static string TYP_2608_1 {
            get {
                return ResourceManager.GetString("TYP_2608_1", resourceCulture);
            }
        }
        
        public static string TYP_2609_1 {
            get {
                return ResourceManager.GetString("TYP_2609_1", resourceCulture);
            }
        }
        
        public static string TYP_261_1 {
            get {
                return ResourceManager.GetString("TYP_261_1", resourceCulture);
            }
        }
        
        public static string TYP_2610_1 {
            get {
                return ResourceManager.GetString("TYP_2610_1", resourceCulture);
            }
        }
        
        public static string TYP_2611_1 {
            get {
                return ResourceManager.GetString("TYP_2611_1", resourceCulture);
            }
        }
        
        public static string TYP_2612_1 {
            get {
                return ResourceManager.GetString("TYP_2612_1", resourceCulture);
            }
        }
        
        public static string TYP_2613_1 {
            get {
                return ResourceManager.GetString("TYP_2613_1", resourceCulture);
            }
        }
        
        public static string TYP_2614_1 {
            get {
                return ResourceManager.GetString("TYP_2614_1", resourceCulture);
            }
        }
        
        public static string TYP_2615_1 {
            get {
                return ResourceManager.GetString("TYP_2615_1", resourceCulture);
            }
        }
        
        public static string TYP_2616_1 {
            get {
                return ResourceManager.GetString("TYP_2616_1", resourceCulture);
            }
        }
        
        public static string TYP_2617_1 {
            get {
                return ResourceManager.GetString("TYP_2617_1", resourceCulture);
            }
        }
        
        public static string TYP_2618_1 {
            get {
                return ResourceManager.GetString("TYP_2618_1", resourceCulture);
            }
        }
        
        public static string TYP_2619_1 {
            get {
                return ResourceManager.GetString("TYP_2619_1", resourceCulture);
            }
        }
        
        public static string TYP_262_1 {
            get {
                return ResourceManager.GetString("TYP_262_1", resourceCulture);
            }
        }
        
        public static string TYP_2620_1 {
            get {
                return ResourceManager.GetString("TYP_2620_1", resourceCulture);
            }
        }
        
        public static string TYP_2621_1 {
            get {
                return ResourceManager.GetString("TYP_2621_1", resourceCulture);
            }
        }
        
        public static string TYP_2622_1 {
            get {
                return ResourceManager.GetString("TYP_2622_1", resourceCulture);
            }
        }
        
        public static string TYP_2623_1 {
            get {
                return ResourceManager.GetString("TYP_2623_1", resourceCulture);
            }
        }
        
        public static string TYP_2624_1 {
            get {
                return ResourceManager.GetString("TYP_2624_1", resourceCulture);
            }
        }
        
        public static string TYP_2625_1 {
            get {
                return ResourceManager.GetString("TYP_2625_1", resourceCulture);
            }
        }
        
        public static string TYP_2626_1 {
            get {
                return ResourceManager.GetString("TYP_2626_1", resourceCulture);
            }
        }
        
        public static string TYP_2627_1 {
            get {
                return ResourceManager.GetString("TYP_2627_1", resourceCulture);
            }
        }
        
        public static string TYP_2628_1 {
            get {
                return ResourceManager.GetString("TYP_2628_1", resourceCulture);
            }
        }
        
        public static string TYP_2629_1 {
            get {
                return ResourceManager.GetString("TYP_2629_1", resourceCulture);
            }
        }
        
        public static string TYP_263_1 {
            get {
                return ResourceManager.GetString("TYP_263_1", resourceCulture);
            }
        }
        
        public static string TYP_2630_1 {
            get {
                return ResourceManager.GetString("TYP_2630_1", resourceCulture);
            }
        }
        
        public static string TYP_2631_1 {
            get {
                return ResourceManager.GetString("TYP_2631_1", resourceCulture);
            }
        }
        
        public static string TYP_2632_1 {
            get {
                return ResourceManager.GetString("TYP_2632_1", resourceCulture);
            }
        }
        
        public static string TYP_2633_1 {
            get {
                return ResourceManager.GetString("TYP_2633_1", resourceCulture);
            }
        }
        
        public static string TYP_2634_1 {
            get {
                return ResourceManager.GetString("TYP_2634_1", resourceCulture);
            }
        }
        
        public static string TYP_2635_1 {
            get {
                return ResourceManager.GetString("TYP_2635_1", resourceCulture);
            }
        }
        
        public static string TYP_2636_1 {
            get {
                return ResourceManager.GetString("TYP_2636_1", resourceCulture);
            }
        }
        
        public static string TYP_2637_1 {
            get {
                return ResourceManager.GetString("TYP_2637_1", resourceCulture);
            }
        }
        
        public static string TYP_2638_1 {
            get {
                return ResourceManager.GetString("TYP_2638_1", resourceCulture);
            }
        }
        
        public static string TYP_2639_1 {
            get {
                return ResourceManager.GetString("TYP_2639_1", resourceCulture);
            }
        }
        
        public static string TYP_2640_1 {
            get {
                return ResourceManager.GetString("TYP_2640_1", resourceCulture);
            }
        }
        
        public static string TYP_2641_1 {
            get {
                return ResourceManager.GetString("TYP_2641_1", resourceCulture);
            }
        }
        
        public static string TYP_2642_1 {
            get {
                return ResourceManager.GetString("TYP_2642_1", resourceCulture);
            }
        }
        
        public static string TYP_2643_1 {
            get {
                return ResourceManager.GetString("TYP_2643_1", resourceCulture);
            }
        }
        
        public static string TYP_2644_1 {
            get {
                return ResourceManager.GetString("TYP_2644_1", resourceCulture);
            }
        }
        
        public static string TYP_2645_1 {
            get {
                return ResourceManager.GetString("TYP_2645_1", resourceCulture);
            }
        }
        
        public static string TYP_2646_1 {
            get {
                return ResourceManager.GetString("TYP_2646_1", resourceCulture);
            }
        }
        
        public static string TYP_2647_1 {
            get {
                return ResourceManager.GetString("TYP_2647_1", resourceCulture);
            }
        }
        
        public static string TYP_2648_1 {
            get {
                return ResourceManager.GetString("TYP_2648_1", resourceCulture);
            }
        }
        
        public static string TYP_2649_1 {
            get {
                return ResourceManager.GetString("TYP_2649_1", resourceCulture);
            }
        }
        
        public static string TYP_2650_1 {
            get {
                return ResourceManager.GetString("TYP_2650_1", resourceCulture);
            }
        }
        
        public static string TYP_2651_1 {
            get {
                return ResourceManager.GetString("TYP_2651_1", resourceCulture);
            }
        }
        
        public static string TYP_2652_1 {
            get {
                return ResourceManager.GetString("TYP_2652_1", resourceCulture);
            }
        }
        
        public static string TYP_2653_1 {
            get {
                return ResourceManager.GetString("TYP_2653_1", resourceCulture);
            }
        }
        
        public static string TYP_2655_1 {
            get {
                return ResourceManager.GetString("TYP_2655_1", resourceCulture);
            }
        }
        
        public static string TYP_2656_1 {
            get {
                return ResourceManager.GetString("TYP_2656_1", resourceCulture);
            }
        }
        
        public static string TYP_2657_1 {
            get {
                return ResourceManager.GetString("TYP_2657_1", resourceCulture);
            }
        }
        
        public static string TYP_2658_1 {
            get {
                return ResourceManager.GetString("TYP_2658_1", resourceCulture);
            }
        }
        
        public static string TYP_2659_1 {
            get {
                return ResourceManager.GetString("TYP_2659_1", resourceCulture);
            }
        }
        
        public static string TYP_2660_1 {
            get {
                return ResourceManager.GetString("TYP_2660_1", resourceCulture);
            }
        }
        
        public static string TYP_2661_1 {
            get {
                return ResourceManager.GetString("TYP_2661_1", resourceCulture);
            }
        }
        
        public static string TYP_2662_1 {
            get {
                return ResourceManager.GetString("TYP_2662_1", resourceCulture);
            }
        }
        
        public static string TYP_2664_1 {
            get {
                return ResourceManager.GetString("TYP_2664_1", resourceCulture);
            }
        }
        
        public static string TYP_2665_1 {
            get {
                return ResourceManager.GetString("TYP_2665_1", resourceCulture);
            }
        }
        
        public static string TYP_2666_1 {
            get {
                return ResourceManager.GetString("TYP_2666_1", resourceCulture);
            }
        }
        
        public static string TYP_2667_1 {
            get {
                return ResourceManager.GetString("TYP_2667_1", resourceCulture);
            }
        }
        
        public static string TYP_2668_1 {
            get {
                return ResourceManager.GetString("TYP_2668_1", resourceCulture);
            }
        }
        
        public static string TYP_2669_1 {
            get {
                return ResourceManager.GetString("TYP_2669_1", resourceCulture);
            }
        }
        
        public static string TYP_2670_1 {
            get {
                return ResourceManager.GetString("TYP_2670_1", resourceCulture);
            }
        }
        
        public static string TYP_2671_1 {
            get {
                return ResourceManager.GetString("TYP_2671_1", resourceCulture);
            }
        }
        
        public static string TYP_2672_1 {
            get {
                return ResourceManager.GetString("TYP_2672_1", resourceCulture);
            }
        }
        
        public static string TYP_2673_1 {
            get {
                return ResourceManager.GetString("TYP_2673_1", resourceCulture);
            }
        }
        
        public static string TYP_2674_1 {
            get {
                return ResourceManager.GetString("TYP_2674_1", resourceCulture);
            }
        }
        
        public static string TYP_2674_2 {
            get {
                return ResourceManager.GetString("TYP_2674_2", resourceCulture);
            }
        }
        
        public static string TYP_2675_1 {
            get {
                return ResourceManager.GetString("TYP_2675_1", resourceCulture);
            }
        }
        
        public static string TYP_2675_2 {
            get {
                return ResourceManager.GetString("TYP_2675_2", resourceCulture);
            }
        }
        
        public static string TYP_2676_1 {
            get {
                return ResourceManager.GetString("TYP_2676_1", resourceCulture);
            }
        }
        
        public static string TYP_2676_2 {
            get {
                return ResourceManager.GetString("TYP_2676_2", resourceCulture);
            }
        }
        
        public static string TYP_2677_1 {
            get {
                return ResourceManager.GetString("TYP_2677_1", resourceCulture);
            }
        }
        
        public static string TYP_2678_1 {
            get {
                return ResourceManager.GetString("TYP_2678_1", resourceCulture);
            }
        }
        
        public static string TYP_2679_1 {
            get {
                return ResourceManager.GetString("TYP_2679_1", resourceCulture);
            }
        }
        
        public static string TYP_2680_1 {
            get {
                return ResourceManager.GetString("TYP_2680_1", resourceCulture);
            }
        }
        
        public static string TYP_2681_1 {
            get {
                return ResourceManager.GetString("TYP_2681_1", resourceCulture);
            }
        }
        
        public static string TYP_2682_1 {
            get {
                return ResourceManager.GetString("TYP_2682_1", resourceCulture);
            }
        }
        
        public static string TYP_2683_1 {
            get {
                return ResourceManager.GetString("TYP_2683_1", resourceCulture);
            }
        }
        
        public static string TYP_2684_1 {
            get {
                return ResourceManager.GetString("TYP_2684_1", resourceCulture);
            }
        }
        
        public static string TYP_2685_1 {
            get {
                return ResourceManager.GetString("TYP_2685_1", resourceCulture);
            }
        }
        
        public static string TYP_2686_1 {
            get {
                return ResourceManager.GetString("TYP_2686_1", resourceCulture);
            }
        }
        
        public static string TYP_2687_1 {
            get {
                return ResourceManager.GetString("TYP_2687_1", resourceCulture);
            }
        }
    }
}
