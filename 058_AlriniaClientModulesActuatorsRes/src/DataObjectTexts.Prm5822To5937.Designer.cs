namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_5822_2 {
            get {
                return ResourceManager.GetString("PRM_5822_2", resourceCulture);
            }
        }
        
        public static string PRM_5823_1 {
            get {
                return ResourceManager.GetString("PRM_5823_1", resourceCulture);
            }
        }
        
        public static string PRM_5823_2 {
            get {
                return ResourceManager.GetString("PRM_5823_2", resourceCulture);
            }
        }
        
        public static string PRM_5824_1 {
            get {
                return ResourceManager.GetString("PRM_5824_1", resourceCulture);
            }
        }
        
        public static string PRM_5824_2 {
            get {
                return ResourceManager.GetString("PRM_5824_2", resourceCulture);
            }
        }
        
        public static string PRM_5825_1 {
            get {
                return ResourceManager.GetString("PRM_5825_1", resourceCulture);
            }
        }
        
        public static string PRM_5826_1 {
            get {
                return ResourceManager.GetString("PRM_5826_1", resourceCulture);
            }
        }
        
        public static string PRM_5827_1 {
            get {
                return ResourceManager.GetString("PRM_5827_1", resourceCulture);
            }
        }
        
        public static string PRM_5828_1 {
            get {
                return ResourceManager.GetString("PRM_5828_1", resourceCulture);
            }
        }
        
        public static string PRM_5829_1 {
            get {
                return ResourceManager.GetString("PRM_5829_1", resourceCulture);
            }
        }
        
        public static string PRM_583_1 {
            get {
                return ResourceManager.GetString("PRM_583_1", resourceCulture);
            }
        }
        
        public static string PRM_583_2 {
            get {
                return ResourceManager.GetString("PRM_583_2", resourceCulture);
            }
        }
        
        public static string PRM_5830_1 {
            get {
                return ResourceManager.GetString("PRM_5830_1", resourceCulture);
            }
        }
        
        public static string PRM_5830_2 {
            get {
                return ResourceManager.GetString("PRM_5830_2", resourceCulture);
            }
        }
        
        public static string PRM_5831_1 {
            get {
                return ResourceManager.GetString("PRM_5831_1", resourceCulture);
            }
        }
        
        public static string PRM_5831_2 {
            get {
                return ResourceManager.GetString("PRM_5831_2", resourceCulture);
            }
        }
        
        public static string PRM_5832_1 {
            get {
                return ResourceManager.GetString("PRM_5832_1", resourceCulture);
            }
        }
        
        public static string PRM_5832_2 {
            get {
                return ResourceManager.GetString("PRM_5832_2", resourceCulture);
            }
        }
        
        public static string PRM_5833_1 {
            get {
                return ResourceManager.GetString("PRM_5833_1", resourceCulture);
            }
        }
        
        public static string PRM_5833_2 {
            get {
                return ResourceManager.GetString("PRM_5833_2", resourceCulture);
            }
        }
        
        public static string PRM_5834_1 {
            get {
                return ResourceManager.GetString("PRM_5834_1", resourceCulture);
            }
        }
        
        public static string PRM_5835_1 {
            get {
                return ResourceManager.GetString("PRM_5835_1", resourceCulture);
            }
        }
        
        public static string PRM_5835_2 {
            get {
                return ResourceManager.GetString("PRM_5835_2", resourceCulture);
            }
        }
        
        public static string PRM_5836_1 {
            get {
                return ResourceManager.GetString("PRM_5836_1", resourceCulture);
            }
        }
        
        public static string PRM_5836_2 {
            get {
                return ResourceManager.GetString("PRM_5836_2", resourceCulture);
            }
        }
        
        public static string PRM_5837_1 {
            get {
                return ResourceManager.GetString("PRM_5837_1", resourceCulture);
            }
        }

        public static string PRM_5837_2 {
            get {
                return ResourceManager.GetString("PRM_5837_2", resourceCulture);
            }
        }
        
        public static string PRM_5838_1 {
            get {
                return ResourceManager.GetString("PRM_5838_1", resourceCulture);
            }
        }
        
        public static string PRM_5838_2 {
            get {
                return ResourceManager.GetString("PRM_5838_2", resourceCulture);
            }
        }
        
        public static string PRM_5839_1 {
            get {
                return ResourceManager.GetString("PRM_5839_1", resourceCulture);
            }
        }
        
        public static string PRM_5839_2 {
            get {
                return ResourceManager.GetString("PRM_5839_2", resourceCulture);
            }
        }
        
        public static string PRM_584_1 {
            get {
                return ResourceManager.GetString("PRM_584_1", resourceCulture);
            }
        }
        
        public static string PRM_584_2 {
            get {
                return ResourceManager.GetString("PRM_584_2", resourceCulture);
            }
        }
        
        public static string PRM_5840_1 {
            get {
                return ResourceManager.GetString("PRM_5840_1", resourceCulture);
            }
        }
        
        public static string PRM_5841_1 {
            get {
                return ResourceManager.GetString("PRM_5841_1", resourceCulture);
            }
        }

        public static string PRM_5842_1 {
            get {
                return ResourceManager.GetString("PRM_5842_1", resourceCulture);
            }
        }
        
        public static string PRM_5842_2 {
            get {
                return ResourceManager.GetString("PRM_5842_2", resourceCulture);
            }
        }
        
        public static string PRM_5843_1 {
            get {
                return ResourceManager.GetString("PRM_5843_1", resourceCulture);
            }
        }

        public static string PRM_5843_2 {
            get {
                return ResourceManager.GetString("PRM_5843_2", resourceCulture);
            }
        }
        
        public static string PRM_5844_1 {
            get {
                return ResourceManager.GetString("PRM_5844_1", resourceCulture);
            }
        }
        
        public static string PRM_5844_2 {
            get {
                return ResourceManager.GetString("PRM_5844_2", resourceCulture);
            }
        }
        
        public static string PRM_5845_1 {
            get {
                return ResourceManager.GetString("PRM_5845_1", resourceCulture);
            }
        }
        
        public static string PRM_5845_2 {
            get {
                return ResourceManager.GetString("PRM_5845_2", resourceCulture);
            }
        }
        
        public static string PRM_5846_1 {
            get {
                return ResourceManager.GetString("PRM_5846_1", resourceCulture);
            }
        }
        
        public static string PRM_5846_2 {
            get {
                return ResourceManager.GetString("PRM_5846_2", resourceCulture);
            }
        }
        
        public static string PRM_5847_1 {
            get {
                return ResourceManager.GetString("PRM_5847_1", resourceCulture);
            }
        }
        
        public static string PRM_5847_2 {
            get {
                return ResourceManager.GetString("PRM_5847_2", resourceCulture);
            }
        }
        
        public static string PRM_5848_1 {
            get {
                return ResourceManager.GetString("PRM_5848_1", resourceCulture);
            }
        }
        
        public static string PRM_5848_2 {
            get {
                return ResourceManager.GetString("PRM_5848_2", resourceCulture);
            }
        }

        public static string PRM_5849_1 {
            get {
                return ResourceManager.GetString("PRM_5849_1", resourceCulture);
            }
        }
        
        public static string PRM_5849_2 {
            get {
                return ResourceManager.GetString("PRM_5849_2", resourceCulture);
            }
        }
        
        public static string PRM_585_1 {
            get {
                return ResourceManager.GetString("PRM_585_1", resourceCulture);
            }
        }

        public static string PRM_585_2 {
            get {
                return ResourceManager.GetString("PRM_585_2", resourceCulture);
            }
        }

        public static string PRM_5850_1 {
            get {
                return ResourceManager.GetString("PRM_5850_1", resourceCulture);
            }
        }
        
        public static string PRM_5850_2 {
            get {
                return ResourceManager.GetString("PRM_5850_2", resourceCulture);
            }
        }
        
        public static string PRM_5851_1 {
            get {
                return ResourceManager.GetString("PRM_5851_1", resourceCulture);
            }
        }
        
        public static string PRM_5851_2 {
            get {
                return ResourceManager.GetString("PRM_5851_2", resourceCulture);
            }
        }
        
        public static string PRM_5852_1 {
            get {
                return ResourceManager.GetString("PRM_5852_1", resourceCulture);
            }
        }
        
        public static string PRM_5852_2 {
            get {
                return ResourceManager.GetString("PRM_5852_2", resourceCulture);
            }
        }
        
        public static string PRM_5853_1 {
            get {
                return ResourceManager.GetString("PRM_5853_1", resourceCulture);
            }
        }
        
        public static string PRM_5853_2 {
            get {
                return ResourceManager.GetString("PRM_5853_2", resourceCulture);
            }
        }
        
        public static string PRM_5854_1 {
            get {
                return ResourceManager.GetString("PRM_5854_1", resourceCulture);
            }
        }
        
        public static string PRM_5854_2 {
            get {
                return ResourceManager.GetString("PRM_5854_2", resourceCulture);
            }
        }
        
        public static string PRM_5855_1 {
            get {
                return ResourceManager.GetString("PRM_5855_1", resourceCulture);
            }
        }
        
        public static string PRM_5855_2 {
            get {
                return ResourceManager.GetString("PRM_5855_2", resourceCulture);
            }
        }
        
        public static string PRM_5856_1 {
            get {
                return ResourceManager.GetString("PRM_5856_1", resourceCulture);
            }
        }
        
        public static string PRM_5856_2 {
            get {
                return ResourceManager.GetString("PRM_5856_2", resourceCulture);
            }
        }
        
        public static string PRM_5857_1 {
            get {
                return ResourceManager.GetString("PRM_5857_1", resourceCulture);
            }
        }

        public static string PRM_5857_2 {
            get {
                return ResourceManager.GetString("PRM_5857_2", resourceCulture);
            }
        }
        
        public static string PRM_5858_1 {
            get {
                return ResourceManager.GetString("PRM_5858_1", resourceCulture);
            }
        }
        
        public static string PRM_5858_2 {
            get {
                return ResourceManager.GetString("PRM_5858_2", resourceCulture);
            }
        }
        
        public static string PRM_5859_1 {
            get {
                return ResourceManager.GetString("PRM_5859_1", resourceCulture);
            }
        }
        
        public static string PRM_5859_2 {
            get {
                return ResourceManager.GetString("PRM_5859_2", resourceCulture);
            }
        }
        
        public static string PRM_586_1 {
            get {
                return ResourceManager.GetString("PRM_586_1", resourceCulture);
            }
        }
        
        public static string PRM_586_2 {
            get {
                return ResourceManager.GetString("PRM_586_2", resourceCulture);
            }
        }

        public static string PRM_5860_1 {
            get {
                return ResourceManager.GetString("PRM_5860_1", resourceCulture);
            }
        }
        
        public static string PRM_5860_2 {
            get {
                return ResourceManager.GetString("PRM_5860_2", resourceCulture);
            }
        }
        
        public static string PRM_5861_1 {
            get {
                return ResourceManager.GetString("PRM_5861_1", resourceCulture);
            }
        }
        
        public static string PRM_5861_2 {
            get {
                return ResourceManager.GetString("PRM_5861_2", resourceCulture);
            }
        }
        
        public static string PRM_5862_1 {
            get {
                return ResourceManager.GetString("PRM_5862_1", resourceCulture);
            }
        }
        
        public static string PRM_5862_2 {
            get {
                return ResourceManager.GetString("PRM_5862_2", resourceCulture);
            }
        }
        
        public static string PRM_5863_1 {
            get {
                return ResourceManager.GetString("PRM_5863_1", resourceCulture);
            }
        }

        public static string PRM_5863_2 {
            get {
                return ResourceManager.GetString("PRM_5863_2", resourceCulture);
            }
        }
        
        public static string PRM_5864_1 {
            get {
                return ResourceManager.GetString("PRM_5864_1", resourceCulture);
            }
        }
        
        public static string PRM_5864_2 {
            get {
                return ResourceManager.GetString("PRM_5864_2", resourceCulture);
            }
        }
        
        public static string PRM_5865_1 {
            get {
                return ResourceManager.GetString("PRM_5865_1", resourceCulture);
            }
        }

        public static string PRM_5865_2 {
            get {
                return ResourceManager.GetString("PRM_5865_2", resourceCulture);
            }
        }
        
        public static string PRM_5866_1 {
            get {
                return ResourceManager.GetString("PRM_5866_1", resourceCulture);
            }
        }

        public static string PRM_5867_1 {
            get {
                return ResourceManager.GetString("PRM_5867_1", resourceCulture);
            }
        }
        
        public static string PRM_5868_1 {
            get {
                return ResourceManager.GetString("PRM_5868_1", resourceCulture);
            }
        }
        
        public static string PRM_5869_1 {
            get {
                return ResourceManager.GetString("PRM_5869_1", resourceCulture);
            }
        }
        
        public static string PRM_587_1 {
            get {
                return ResourceManager.GetString("PRM_587_1", resourceCulture);
            }
        }
        
        public static string PRM_587_2 {
            get {
                return ResourceManager.GetString("PRM_587_2", resourceCulture);
            }
        }
        
        public static string PRM_5870_1 {
            get {
                return ResourceManager.GetString("PRM_5870_1", resourceCulture);
            }
        }
        
        public static string PRM_5870_2 {
            get {
                return ResourceManager.GetString("PRM_5870_2", resourceCulture);
            }
        }

        public static string PRM_5871_1 {
            get {
                return ResourceManager.GetString("PRM_5871_1", resourceCulture);
            }
        }
        
        public static string PRM_5871_2 {
            get {
                return ResourceManager.GetString("PRM_5871_2", resourceCulture);
            }
        }
        
        public static string PRM_5872_1 {
            get {
                return ResourceManager.GetString("PRM_5872_1", resourceCulture);
            }
        }
        
        public static string PRM_5872_2 {
            get {
                return ResourceManager.GetString("PRM_5872_2", resourceCulture);
            }
        }
        
        public static string PRM_5873_1 {
            get {
                return ResourceManager.GetString("PRM_5873_1", resourceCulture);
            }
        }
        
        public static string PRM_5873_2 {
            get {
                return ResourceManager.GetString("PRM_5873_2", resourceCulture);
            }
        }
        
        public static string PRM_5874_1 {
            get {
                return ResourceManager.GetString("PRM_5874_1", resourceCulture);
            }
        }
        
        public static string PRM_5874_2 {
            get {
                return ResourceManager.GetString("PRM_5874_2", resourceCulture);
            }
        }
        
        public static string PRM_5875_1 {
            get {
                return ResourceManager.GetString("PRM_5875_1", resourceCulture);
            }
        }
        
        public static string PRM_5875_2 {
            get {
                return ResourceManager.GetString("PRM_5875_2", resourceCulture);
            }
        }
        
        public static string PRM_5876_1 {
            get {
                return ResourceManager.GetString("PRM_5876_1", resourceCulture);
            }
        }
        
        public static string PRM_5876_2 {
            get {
                return ResourceManager.GetString("PRM_5876_2", resourceCulture);
            }
        }
        
        public static string PRM_5877_1 {
            get {
                return ResourceManager.GetString("PRM_5877_1", resourceCulture);
            }
        }
        
        public static string PRM_5877_2 {
            get {
                return ResourceManager.GetString("PRM_5877_2", resourceCulture);
            }
        }
        
        public static string PRM_5878_1 {
            get {
                return ResourceManager.GetString("PRM_5878_1", resourceCulture);
            }
        }
        
        public static string PRM_5878_2 {
            get {
                return ResourceManager.GetString("PRM_5878_2", resourceCulture);
            }
        }
        
        public static string PRM_5879_1 {
            get {
                return ResourceManager.GetString("PRM_5879_1", resourceCulture);
            }
        }
        
        public static string PRM_5879_2 {
            get {
                return ResourceManager.GetString("PRM_5879_2", resourceCulture);
            }
        }
        
        public static string PRM_588_1 {
            get {
                return ResourceManager.GetString("PRM_588_1", resourceCulture);
            }
        }
        
        public static string PRM_588_2 {
            get {
                return ResourceManager.GetString("PRM_588_2", resourceCulture);
            }
        }
        
        public static string PRM_5880_1 {
            get {
                return ResourceManager.GetString("PRM_5880_1", resourceCulture);
            }
        }
        
        public static string PRM_5880_2 {
            get {
                return ResourceManager.GetString("PRM_5880_2", resourceCulture);
            }
        }
        
        public static string PRM_5881_1 {
            get {
                return ResourceManager.GetString("PRM_5881_1", resourceCulture);
            }
        }
        
        public static string PRM_5881_2 {
            get {
                return ResourceManager.GetString("PRM_5881_2", resourceCulture);
            }
        }
        
        public static string PRM_5882_1 {
            get {
                return ResourceManager.GetString("PRM_5882_1", resourceCulture);
            }
        }
        
        public static string PRM_5883_1 {
            get {
                return ResourceManager.GetString("PRM_5883_1", resourceCulture);
            }
        }
        
        public static string PRM_5883_2 {
            get {
                return ResourceManager.GetString("PRM_5883_2", resourceCulture);
            }
        }
        
        public static string PRM_5884_1 {
            get {
                return ResourceManager.GetString("PRM_5884_1", resourceCulture);
            }
        }
        
        public static string PRM_5884_2 {
            get {
                return ResourceManager.GetString("PRM_5884_2", resourceCulture);
            }
        }
        
        public static string PRM_5885_1 {
            get {
                return ResourceManager.GetString("PRM_5885_1", resourceCulture);
            }
        }
        
        public static string PRM_5885_2 {
            get {
                return ResourceManager.GetString("PRM_5885_2", resourceCulture);
            }
        }
        
        public static string PRM_5886_1 {
            get {
                return ResourceManager.GetString("PRM_5886_1", resourceCulture);
            }
        }
        
        public static string PRM_5886_2 {
            get {
                return ResourceManager.GetString("PRM_5886_2", resourceCulture);
            }
        }
        
        public static string PRM_5887_1 {
            get {
                return ResourceManager.GetString("PRM_5887_1", resourceCulture);
            }
        }
        
        public static string PRM_5887_2 {
            get {
                return ResourceManager.GetString("PRM_5887_2", resourceCulture);
            }
        }
        
        public static string PRM_5888_1 {
            get {
                return ResourceManager.GetString("PRM_5888_1", resourceCulture);
            }
        }
        
        public static string PRM_5888_2 {
            get {
                return ResourceManager.GetString("PRM_5888_2", resourceCulture);
            }
        }
        
        public static string PRM_5889_1 {
            get {
                return ResourceManager.GetString("PRM_5889_1", resourceCulture);
            }
        }

        public static string PRM_5889_2 {
            get {
                return ResourceManager.GetString("PRM_5889_2", resourceCulture);
            }
        }
        
        public static string PRM_589_1 {
            get {
                return ResourceManager.GetString("PRM_589_1", resourceCulture);
            }
        }
        
        public static string PRM_589_2 {
            get {
                return ResourceManager.GetString("PRM_589_2", resourceCulture);
            }
        }
        
        public static string PRM_5890_1 {
            get {
                return ResourceManager.GetString("PRM_5890_1", resourceCulture);
            }
        }
        
        public static string PRM_5890_2 {
            get {
                return ResourceManager.GetString("PRM_5890_2", resourceCulture);
            }
        }
        
        public static string PRM_5891_1 {
            get {
                return ResourceManager.GetString("PRM_5891_1", resourceCulture);
            }
        }
        
        public static string PRM_5891_2 {
            get {
                return ResourceManager.GetString("PRM_5891_2", resourceCulture);
            }
        }
        
        public static string PRM_5892_1 {
            get {
                return ResourceManager.GetString("PRM_5892_1", resourceCulture);
            }
        }
        
        public static string PRM_5892_2 {
            get {
                return ResourceManager.GetString("PRM_5892_2", resourceCulture);
            }
        }

        public static string PRM_5893_1 {
            get {
                return ResourceManager.GetString("PRM_5893_1", resourceCulture);
            }
        }
        
        public static string PRM_5893_2 {
            get {
                return ResourceManager.GetString("PRM_5893_2", resourceCulture);
            }
        }
        
        public static string PRM_5894_1 {
            get {
                return ResourceManager.GetString("PRM_5894_1", resourceCulture);
            }
        }
        
        public static string PRM_5894_2 {
            get {
                return ResourceManager.GetString("PRM_5894_2", resourceCulture);
            }
        }
        
        public static string PRM_5895_1 {
            get {
                return ResourceManager.GetString("PRM_5895_1", resourceCulture);
            }
        }
        
        public static string PRM_5895_2 {
            get {
                return ResourceManager.GetString("PRM_5895_2", resourceCulture);
            }
        }
        
        public static string PRM_5896_1 {
            get {
                return ResourceManager.GetString("PRM_5896_1", resourceCulture);
            }
        }
        
        public static string PRM_5896_2 {
            get {
                return ResourceManager.GetString("PRM_5896_2", resourceCulture);
            }
        }
        
        public static string PRM_5897_1 {
            get {
                return ResourceManager.GetString("PRM_5897_1", resourceCulture);
            }
        }
        
        public static string PRM_5897_2 {
            get {
                return ResourceManager.GetString("PRM_5897_2", resourceCulture);
            }
        }
        
        public static string PRM_5898_1 {
            get {
                return ResourceManager.GetString("PRM_5898_1", resourceCulture);
            }
        }

        public static string PRM_5898_2 {
            get {
                return ResourceManager.GetString("PRM_5898_2", resourceCulture);
            }
        }
        
        public static string PRM_5899_1 {
            get {
                return ResourceManager.GetString("PRM_5899_1", resourceCulture);
            }
        }
        
        public static string PRM_5899_2 {
            get {
                return ResourceManager.GetString("PRM_5899_2", resourceCulture);
            }
        }
        
        public static string PRM_590_1 {
            get {
                return ResourceManager.GetString("PRM_590_1", resourceCulture);
            }
        }
        
        public static string PRM_590_2 {
            get {
                return ResourceManager.GetString("PRM_590_2", resourceCulture);
            }
        }
        
        public static string PRM_5900_1 {
            get {
                return ResourceManager.GetString("PRM_5900_1", resourceCulture);
            }
        }
        
        public static string PRM_5900_2 {
            get {
                return ResourceManager.GetString("PRM_5900_2", resourceCulture);
            }
        }
        
        public static string PRM_5901_1 {
            get {
                return ResourceManager.GetString("PRM_5901_1", resourceCulture);
            }
        }
        
        public static string PRM_5901_2 {
            get {
                return ResourceManager.GetString("PRM_5901_2", resourceCulture);
            }
        }
        
        public static string PRM_5902_1 {
            get {
                return ResourceManager.GetString("PRM_5902_1", resourceCulture);
            }
        }
        
        public static string PRM_5902_2 {
            get {
                return ResourceManager.GetString("PRM_5902_2", resourceCulture);
            }
        }
        
        public static string PRM_5903_1 {
            get {
                return ResourceManager.GetString("PRM_5903_1", resourceCulture);
            }
        }
        
        public static string PRM_5903_2 {
            get {
                return ResourceManager.GetString("PRM_5903_2", resourceCulture);
            }
        }
        
        public static string PRM_5904_1 {
            get {
                return ResourceManager.GetString("PRM_5904_1", resourceCulture);
            }
        }
        
        public static string PRM_5904_2 {
            get {
                return ResourceManager.GetString("PRM_5904_2", resourceCulture);
            }
        }
        
        public static string PRM_5905_1 {
            get {
                return ResourceManager.GetString("PRM_5905_1", resourceCulture);
            }
        }
        
        public static string PRM_5905_2 {
            get {
                return ResourceManager.GetString("PRM_5905_2", resourceCulture);
            }
        }
        
        public static string PRM_5906_1 {
            get {
                return ResourceManager.GetString("PRM_5906_1", resourceCulture);
            }
        }
        
        public static string PRM_5906_2 {
            get {
                return ResourceManager.GetString("PRM_5906_2", resourceCulture);
            }
        }
        
        public static string PRM_5907_1 {
            get {
                return ResourceManager.GetString("PRM_5907_1", resourceCulture);
            }
        }
        
        public static string PRM_5907_2 {
            get {
                return ResourceManager.GetString("PRM_5907_2", resourceCulture);
            }
        }
        
        public static string PRM_5908_1 {
            get {
                return ResourceManager.GetString("PRM_5908_1", resourceCulture);
            }
        }
        
        public static string PRM_5908_2 {
            get {
                return ResourceManager.GetString("PRM_5908_2", resourceCulture);
            }
        }
        
        public static string PRM_5909_1 {
            get {
                return ResourceManager.GetString("PRM_5909_1", resourceCulture);
            }
        }
        
        public static string PRM_5909_2 {
            get {
                return ResourceManager.GetString("PRM_5909_2", resourceCulture);
            }
        }
        
        public static string PRM_591_1 {
            get {
                return ResourceManager.GetString("PRM_591_1", resourceCulture);
            }
        }
        
        public static string PRM_591_2 {
            get {
                return ResourceManager.GetString("PRM_591_2", resourceCulture);
            }
        }
        
        public static string PRM_5910_1 {
            get {
                return ResourceManager.GetString("PRM_5910_1", resourceCulture);
            }
        }
        
        public static string PRM_5910_2 {
            get {
                return ResourceManager.GetString("PRM_5910_2", resourceCulture);
            }
        }
        
        public static string PRM_5911_1 {
            get {
                return ResourceManager.GetString("PRM_5911_1", resourceCulture);
            }
        }
        
        public static string PRM_5911_2 {
            get {
                return ResourceManager.GetString("PRM_5911_2", resourceCulture);
            }
        }
        
        public static string PRM_5912_1 {
            get {
                return ResourceManager.GetString("PRM_5912_1", resourceCulture);
            }
        }
        
        public static string PRM_5912_2 {
            get {
                return ResourceManager.GetString("PRM_5912_2", resourceCulture);
            }
        }
        
        public static string PRM_5913_1 {
            get {
                return ResourceManager.GetString("PRM_5913_1", resourceCulture);
            }
        }
        
        public static string PRM_5913_2 {
            get {
                return ResourceManager.GetString("PRM_5913_2", resourceCulture);
            }
        }
        
        public static string PRM_5914_1 {
            get {
                return ResourceManager.GetString("PRM_5914_1", resourceCulture);
            }
        }
        
        public static string PRM_5914_2 {
            get {
                return ResourceManager.GetString("PRM_5914_2", resourceCulture);
            }
        }
        
        public static string PRM_5915_1 {
            get {
                return ResourceManager.GetString("PRM_5915_1", resourceCulture);
            }
        }
        
        public static string PRM_5915_2 {
            get {
                return ResourceManager.GetString("PRM_5915_2", resourceCulture);
            }
        }
        
        public static string PRM_5916_1 {
            get {
                return ResourceManager.GetString("PRM_5916_1", resourceCulture);
            }
        }
        
        public static string PRM_5916_2 {
            get {
                return ResourceManager.GetString("PRM_5916_2", resourceCulture);
            }
        }
        
        public static string PRM_5917_1 {
            get {
                return ResourceManager.GetString("PRM_5917_1", resourceCulture);
            }
        }
        
        public static string PRM_5917_2 {
            get {
                return ResourceManager.GetString("PRM_5917_2", resourceCulture);
            }
        }
        
        public static string PRM_5918_1 {
            get {
                return ResourceManager.GetString("PRM_5918_1", resourceCulture);
            }
        }
        
        public static string PRM_5918_2 {
            get {
                return ResourceManager.GetString("PRM_5918_2", resourceCulture);
            }
        }
        
        public static string PRM_5919_1 {
            get {
                return ResourceManager.GetString("PRM_5919_1", resourceCulture);
            }
        }
        
        public static string PRM_5919_2 {
            get {
                return ResourceManager.GetString("PRM_5919_2", resourceCulture);
            }
        }
        
        public static string PRM_592_1 {
            get {
                return ResourceManager.GetString("PRM_592_1", resourceCulture);
            }
        }
        
        public static string PRM_592_2 {
            get {
                return ResourceManager.GetString("PRM_592_2", resourceCulture);
            }
        }
        
        public static string PRM_5920_1 {
            get {
                return ResourceManager.GetString("PRM_5920_1", resourceCulture);
            }
        }
        
        public static string PRM_5920_2 {
            get {
                return ResourceManager.GetString("PRM_5920_2", resourceCulture);
            }
        }
        
        public static string PRM_5921_1 {
            get {
                return ResourceManager.GetString("PRM_5921_1", resourceCulture);
            }
        }
        
        public static string PRM_5921_2 {
            get {
                return ResourceManager.GetString("PRM_5921_2", resourceCulture);
            }
        }
        
        public static string PRM_5922_1 {
            get {
                return ResourceManager.GetString("PRM_5922_1", resourceCulture);
            }
        }
        
        public static string PRM_5922_2 {
            get {
                return ResourceManager.GetString("PRM_5922_2", resourceCulture);
            }
        }
        
        public static string PRM_5923_1 {
            get {
                return ResourceManager.GetString("PRM_5923_1", resourceCulture);
            }
        }
        
        public static string PRM_5923_2 {
            get {
                return ResourceManager.GetString("PRM_5923_2", resourceCulture);
            }
        }
        
        public static string PRM_5924_1 {
            get {
                return ResourceManager.GetString("PRM_5924_1", resourceCulture);
            }
        }
        
        public static string PRM_5924_2 {
            get {
                return ResourceManager.GetString("PRM_5924_2", resourceCulture);
            }
        }
        
        public static string PRM_5925_1 {
            get {
                return ResourceManager.GetString("PRM_5925_1", resourceCulture);
            }
        }
        
        public static string PRM_5925_2 {
            get {
                return ResourceManager.GetString("PRM_5925_2", resourceCulture);
            }
        }
        
        public static string PRM_5926_1 {
            get {
                return ResourceManager.GetString("PRM_5926_1", resourceCulture);
            }
        }
        
        public static string PRM_5926_2 {
            get {
                return ResourceManager.GetString("PRM_5926_2", resourceCulture);
            }
        }
        
        public static string PRM_5927_1 {
            get {
                return ResourceManager.GetString("PRM_5927_1", resourceCulture);
            }
        }
        
        public static string PRM_5927_2 {
            get {
                return ResourceManager.GetString("PRM_5927_2", resourceCulture);
            }
        }
        
        public static string PRM_5928_1 {
            get {
                return ResourceManager.GetString("PRM_5928_1", resourceCulture);
            }
        }
        
        public static string PRM_5928_2 {
            get {
                return ResourceManager.GetString("PRM_5928_2", resourceCulture);
            }
        }
        
        public static string PRM_5929_1 {
            get {
                return ResourceManager.GetString("PRM_5929_1", resourceCulture);
            }
        }
        
        public static string PRM_5929_2 {
            get {
                return ResourceManager.GetString("PRM_5929_2", resourceCulture);
            }
        }
        
        public static string PRM_593_1 {
            get {
                return ResourceManager.GetString("PRM_593_1", resourceCulture);
            }
        }
        
        public static string PRM_593_2 {
            get {
                return ResourceManager.GetString("PRM_593_2", resourceCulture);
            }
        }
        
        public static string PRM_5930_1 {
            get {
                return ResourceManager.GetString("PRM_5930_1", resourceCulture);
            }
        }
        
        public static string PRM_5930_2 {
            get {
                return ResourceManager.GetString("PRM_5930_2", resourceCulture);
            }
        }
        
        public static string PRM_5931_1 {
            get {
                return ResourceManager.GetString("PRM_5931_1", resourceCulture);
            }
        }
        
        public static string PRM_5931_2 {
            get {
                return ResourceManager.GetString("PRM_5931_2", resourceCulture);
            }
        }
        
        public static string PRM_5932_1 {
            get {
                return ResourceManager.GetString("PRM_5932_1", resourceCulture);
            }
        }
        
        public static string PRM_5932_2 {
            get {
                return ResourceManager.GetString("PRM_5932_2", resourceCulture);
            }
        }
        
        public static string PRM_5933_1 {
            get {
                return ResourceManager.GetString("PRM_5933_1", resourceCulture);
            }
        }
        
        public static string PRM_5933_2 {
            get {
                return ResourceManager.GetString("PRM_5933_2", resourceCulture);
            }
        }
        
        public static string PRM_5934_1 {
            get {
                return ResourceManager.GetString("PRM_5934_1", resourceCulture);
            }
        }
        
        public static string PRM_5934_2 {
            get {
                return ResourceManager.GetString("PRM_5934_2", resourceCulture);
            }
        }
        
        public static string PRM_5935_1 {
            get {
                return ResourceManager.GetString("PRM_5935_1", resourceCulture);
            }
        }
        
        public static string PRM_5935_2 {
            get {
                return ResourceManager.GetString("PRM_5935_2", resourceCulture);
            }
        }
        
        public static string PRM_5936_1 {
            get {
                return ResourceManager.GetString("PRM_5936_1", resourceCulture);
            }
        }
        
        public static string PRM_5936_2 {
            get {
                return ResourceManager.GetString("PRM_5936_2", resourceCulture);
            }
        }
        
        public static string PRM_5937_1 {
            get {
                return ResourceManager.GetString("PRM_5937_1", resourceCulture);
            }
        }
    }
}
