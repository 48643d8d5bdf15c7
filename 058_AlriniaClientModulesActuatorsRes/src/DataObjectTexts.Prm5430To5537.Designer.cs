namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_5430_1 {
            get {
                return ResourceManager.GetString("PRM_5430_1", resourceCulture);
            }
        }
        
        public static string PRM_5430_2 {
            get {
                return ResourceManager.GetString("PRM_5430_2", resourceCulture);
            }
        }
        
        public static string PRM_5431_1 {
            get {
                return ResourceManager.GetString("PRM_5431_1", resourceCulture);
            }
        }
        
        public static string PRM_5431_2 {
            get {
                return ResourceManager.GetString("PRM_5431_2", resourceCulture);
            }
        }
        
        public static string PRM_5432_1 {
            get {
                return ResourceManager.GetString("PRM_5432_1", resourceCulture);
            }
        }
        
        public static string PRM_5432_2 {
            get {
                return ResourceManager.GetString("PRM_5432_2", resourceCulture);
            }
        }
        
        public static string PRM_5433_1 {
            get {
                return ResourceManager.GetString("PRM_5433_1", resourceCulture);
            }
        }
        
        public static string PRM_5433_2 {
            get {
                return ResourceManager.GetString("PRM_5433_2", resourceCulture);
            }
        }
        
        public static string PRM_5434_1 {
            get {
                return ResourceManager.GetString("PRM_5434_1", resourceCulture);
            }
        }
        
        public static string PRM_5434_2 {
            get {
                return ResourceManager.GetString("PRM_5434_2", resourceCulture);
            }
        }
        
        public static string PRM_5435_1 {
            get {
                return ResourceManager.GetString("PRM_5435_1", resourceCulture);
            }
        }
        
        public static string PRM_5435_2 {
            get {
                return ResourceManager.GetString("PRM_5435_2", resourceCulture);
            }
        }
        
        public static string PRM_5436_1 {
            get {
                return ResourceManager.GetString("PRM_5436_1", resourceCulture);
            }
        }
        
        public static string PRM_5436_2 {
            get {
                return ResourceManager.GetString("PRM_5436_2", resourceCulture);
            }
        }
        
        public static string PRM_5437_1 {
            get {
                return ResourceManager.GetString("PRM_5437_1", resourceCulture);
            }
        }
        
        public static string PRM_5437_2 {
            get {
                return ResourceManager.GetString("PRM_5437_2", resourceCulture);
            }
        }
        
        public static string PRM_5438_1 {
            get {
                return ResourceManager.GetString("PRM_5438_1", resourceCulture);
            }
        }
        
        public static string PRM_5438_2 {
            get {
                return ResourceManager.GetString("PRM_5438_2", resourceCulture);
            }
        }
        
        public static string PRM_5439_1 {
            get {
                return ResourceManager.GetString("PRM_5439_1", resourceCulture);
            }
        }
        
        public static string PRM_5439_2 {
            get {
                return ResourceManager.GetString("PRM_5439_2", resourceCulture);
            }
        }
        
        public static string PRM_544_1 {
            get {
                return ResourceManager.GetString("PRM_544_1", resourceCulture);
            }
        }
        
        public static string PRM_544_2 {
            get {
                return ResourceManager.GetString("PRM_544_2", resourceCulture);
            }
        }
        
        public static string PRM_5440_1 {
            get {
                return ResourceManager.GetString("PRM_5440_1", resourceCulture);
            }
        }
        
        public static string PRM_5440_2 {
            get {
                return ResourceManager.GetString("PRM_5440_2", resourceCulture);
            }
        }
        
        public static string PRM_5441_1 {
            get {
                return ResourceManager.GetString("PRM_5441_1", resourceCulture);
            }
        }
        
        public static string PRM_5441_2 {
            get {
                return ResourceManager.GetString("PRM_5441_2", resourceCulture);
            }
        }
        
        public static string PRM_5442_1 {
            get {
                return ResourceManager.GetString("PRM_5442_1", resourceCulture);
            }
        }
        
        public static string PRM_5442_2 {
            get {
                return ResourceManager.GetString("PRM_5442_2", resourceCulture);
            }
        }
        
        public static string PRM_5443_1 {
            get {
                return ResourceManager.GetString("PRM_5443_1", resourceCulture);
            }
        }
        
        public static string PRM_5443_2 {
            get {
                return ResourceManager.GetString("PRM_5443_2", resourceCulture);
            }
        }
        
        public static string PRM_5444_1 {
            get {
                return ResourceManager.GetString("PRM_5444_1", resourceCulture);
            }
        }
        
        public static string PRM_5444_2 {
            get {
                return ResourceManager.GetString("PRM_5444_2", resourceCulture);
            }
        }
        
        public static string PRM_5445_1 {
            get {
                return ResourceManager.GetString("PRM_5445_1", resourceCulture);
            }
        }
        
        public static string PRM_5445_2 {
            get {
                return ResourceManager.GetString("PRM_5445_2", resourceCulture);
            }
        }
        
        public static string PRM_5446_1 {
            get {
                return ResourceManager.GetString("PRM_5446_1", resourceCulture);
            }
        }
        
        public static string PRM_5446_2 {
            get {
                return ResourceManager.GetString("PRM_5446_2", resourceCulture);
            }
        }
        
        public static string PRM_5447_1 {
            get {
                return ResourceManager.GetString("PRM_5447_1", resourceCulture);
            }
        }
        
        public static string PRM_5447_2 {
            get {
                return ResourceManager.GetString("PRM_5447_2", resourceCulture);
            }
        }
        
        public static string PRM_5448_1 {
            get {
                return ResourceManager.GetString("PRM_5448_1", resourceCulture);
            }
        }
        
        public static string PRM_5448_2 {
            get {
                return ResourceManager.GetString("PRM_5448_2", resourceCulture);
            }
        }
        
        public static string PRM_5449_1 {
            get {
                return ResourceManager.GetString("PRM_5449_1", resourceCulture);
            }
        }
        
        public static string PRM_5449_2 {
            get {
                return ResourceManager.GetString("PRM_5449_2", resourceCulture);
            }
        }
        
        public static string PRM_545_1 {
            get {
                return ResourceManager.GetString("PRM_545_1", resourceCulture);
            }
        }
        
        public static string PRM_545_2 {
            get {
                return ResourceManager.GetString("PRM_545_2", resourceCulture);
            }
        }
        
        public static string PRM_5450_1 {
            get {
                return ResourceManager.GetString("PRM_5450_1", resourceCulture);
            }
        }
        
        public static string PRM_5450_2 {
            get {
                return ResourceManager.GetString("PRM_5450_2", resourceCulture);
            }
        }
        
        public static string PRM_5451_1 {
            get {
                return ResourceManager.GetString("PRM_5451_1", resourceCulture);
            }
        }
        
        public static string PRM_5451_2 {
            get {
                return ResourceManager.GetString("PRM_5451_2", resourceCulture);
            }
        }
        
        public static string PRM_5452_1 {
            get {
                return ResourceManager.GetString("PRM_5452_1", resourceCulture);
            }
        }
        
        public static string PRM_5452_2 {
            get {
                return ResourceManager.GetString("PRM_5452_2", resourceCulture);
            }
        }
        
        public static string PRM_5453_1 {
            get {
                return ResourceManager.GetString("PRM_5453_1", resourceCulture);
            }
        }
        
        public static string PRM_5453_2 {
            get {
                return ResourceManager.GetString("PRM_5453_2", resourceCulture);
            }
        }
        
        public static string PRM_5454_1 {
            get {
                return ResourceManager.GetString("PRM_5454_1", resourceCulture);
            }
        }
        
        public static string PRM_5454_2 {
            get {
                return ResourceManager.GetString("PRM_5454_2", resourceCulture);
            }
        }
        
        public static string PRM_5455_1 {
            get {
                return ResourceManager.GetString("PRM_5455_1", resourceCulture);
            }
        }
        
        public static string PRM_5455_2 {
            get {
                return ResourceManager.GetString("PRM_5455_2", resourceCulture);
            }
        }
        
        public static string PRM_5456_1 {
            get {
                return ResourceManager.GetString("PRM_5456_1", resourceCulture);
            }
        }
        
        public static string PRM_5456_2 {
            get {
                return ResourceManager.GetString("PRM_5456_2", resourceCulture);
            }
        }
        
        public static string PRM_5457_1 {
            get {
                return ResourceManager.GetString("PRM_5457_1", resourceCulture);
            }
        }
        
        public static string PRM_5457_2 {
            get {
                return ResourceManager.GetString("PRM_5457_2", resourceCulture);
            }
        }
        
        public static string PRM_5458_1 {
            get {
                return ResourceManager.GetString("PRM_5458_1", resourceCulture);
            }
        }
        
        public static string PRM_5458_2 {
            get {
                return ResourceManager.GetString("PRM_5458_2", resourceCulture);
            }
        }
        
        public static string PRM_5459_1 {
            get {
                return ResourceManager.GetString("PRM_5459_1", resourceCulture);
            }
        }
        
        public static string PRM_5459_2 {
            get {
                return ResourceManager.GetString("PRM_5459_2", resourceCulture);
            }
        }
        
        public static string PRM_546_1 {
            get {
                return ResourceManager.GetString("PRM_546_1", resourceCulture);
            }
        }
        
        public static string PRM_546_2 {
            get {
                return ResourceManager.GetString("PRM_546_2", resourceCulture);
            }
        }
        
        public static string PRM_5460_1 {
            get {
                return ResourceManager.GetString("PRM_5460_1", resourceCulture);
            }
        }
        
        public static string PRM_5460_2 {
            get {
                return ResourceManager.GetString("PRM_5460_2", resourceCulture);
            }
        }
        
        public static string PRM_5461_1 {
            get {
                return ResourceManager.GetString("PRM_5461_1", resourceCulture);
            }
        }
        
        public static string PRM_5461_2 {
            get {
                return ResourceManager.GetString("PRM_5461_2", resourceCulture);
            }
        }
        
        public static string PRM_5462_1 {
            get {
                return ResourceManager.GetString("PRM_5462_1", resourceCulture);
            }
        }
        
        public static string PRM_5462_2 {
            get {
                return ResourceManager.GetString("PRM_5462_2", resourceCulture);
            }
        }
        
        public static string PRM_5463_1 {
            get {
                return ResourceManager.GetString("PRM_5463_1", resourceCulture);
            }
        }
        
        public static string PRM_5463_2 {
            get {
                return ResourceManager.GetString("PRM_5463_2", resourceCulture);
            }
        }
        
        public static string PRM_5464_1 {
            get {
                return ResourceManager.GetString("PRM_5464_1", resourceCulture);
            }
        }
        
        public static string PRM_5464_2 {
            get {
                return ResourceManager.GetString("PRM_5464_2", resourceCulture);
            }
        }
        
        public static string PRM_5465_1 {
            get {
                return ResourceManager.GetString("PRM_5465_1", resourceCulture);
            }
        }
        
        public static string PRM_5465_2 {
            get {
                return ResourceManager.GetString("PRM_5465_2", resourceCulture);
            }
        }
        
        public static string PRM_5466_1 {
            get {
                return ResourceManager.GetString("PRM_5466_1", resourceCulture);
            }
        }
        
        public static string PRM_5466_2 {
            get {
                return ResourceManager.GetString("PRM_5466_2", resourceCulture);
            }
        }
        
        public static string PRM_5467_1 {
            get {
                return ResourceManager.GetString("PRM_5467_1", resourceCulture);
            }
        }
        
        public static string PRM_5467_2 {
            get {
                return ResourceManager.GetString("PRM_5467_2", resourceCulture);
            }
        }
        
        public static string PRM_5468_1 {
            get {
                return ResourceManager.GetString("PRM_5468_1", resourceCulture);
            }
        }
        
        public static string PRM_5468_2 {
            get {
                return ResourceManager.GetString("PRM_5468_2", resourceCulture);
            }
        }
        
        public static string PRM_5469_1 {
            get {
                return ResourceManager.GetString("PRM_5469_1", resourceCulture);
            }
        }
        
        public static string PRM_5469_2 {
            get {
                return ResourceManager.GetString("PRM_5469_2", resourceCulture);
            }
        }
        
        public static string PRM_547_1 {
            get {
                return ResourceManager.GetString("PRM_547_1", resourceCulture);
            }
        }
        
        public static string PRM_547_2 {
            get {
                return ResourceManager.GetString("PRM_547_2", resourceCulture);
            }
        }
        
        public static string PRM_5470_1 {
            get {
                return ResourceManager.GetString("PRM_5470_1", resourceCulture);
            }
        }
        
        public static string PRM_5470_2 {
            get {
                return ResourceManager.GetString("PRM_5470_2", resourceCulture);
            }
        }
        
        public static string PRM_5471_1 {
            get {
                return ResourceManager.GetString("PRM_5471_1", resourceCulture);
            }
        }
        
        public static string PRM_5471_2 {
            get {
                return ResourceManager.GetString("PRM_5471_2", resourceCulture);
            }
        }
        
        public static string PRM_5472_1 {
            get {
                return ResourceManager.GetString("PRM_5472_1", resourceCulture);
            }
        }
        
        public static string PRM_5472_2 {
            get {
                return ResourceManager.GetString("PRM_5472_2", resourceCulture);
            }
        }
        
        public static string PRM_5473_1 {
            get {
                return ResourceManager.GetString("PRM_5473_1", resourceCulture);
            }
        }
        
        public static string PRM_5473_2 {
            get {
                return ResourceManager.GetString("PRM_5473_2", resourceCulture);
            }
        }
        
        public static string PRM_5474_1 {
            get {
                return ResourceManager.GetString("PRM_5474_1", resourceCulture);
            }
        }
        
        public static string PRM_5474_2 {
            get {
                return ResourceManager.GetString("PRM_5474_2", resourceCulture);
            }
        }
        
        public static string PRM_5475_1 {
            get {
                return ResourceManager.GetString("PRM_5475_1", resourceCulture);
            }
        }
        
        public static string PRM_5475_2 {
            get {
                return ResourceManager.GetString("PRM_5475_2", resourceCulture);
            }
        }
        
        public static string PRM_5476_1 {
            get {
                return ResourceManager.GetString("PRM_5476_1", resourceCulture);
            }
        }
        
        public static string PRM_5476_2 {
            get {
                return ResourceManager.GetString("PRM_5476_2", resourceCulture);
            }
        }
        
        public static string PRM_5477_1 {
            get {
                return ResourceManager.GetString("PRM_5477_1", resourceCulture);
            }
        }
        
        public static string PRM_5477_2 {
            get {
                return ResourceManager.GetString("PRM_5477_2", resourceCulture);
            }
        }
        
        public static string PRM_5478_1 {
            get {
                return ResourceManager.GetString("PRM_5478_1", resourceCulture);
            }
        }
        
        public static string PRM_5478_2 {
            get {
                return ResourceManager.GetString("PRM_5478_2", resourceCulture);
            }
        }
        
        public static string PRM_5479_1 {
            get {
                return ResourceManager.GetString("PRM_5479_1", resourceCulture);
            }
        }
        
        public static string PRM_5479_2 {
            get {
                return ResourceManager.GetString("PRM_5479_2", resourceCulture);
            }
        }
        
        public static string PRM_548_1 {
            get {
                return ResourceManager.GetString("PRM_548_1", resourceCulture);
            }
        }
        
        public static string PRM_548_2 {
            get {
                return ResourceManager.GetString("PRM_548_2", resourceCulture);
            }
        }
        
        public static string PRM_5480_1 {
            get {
                return ResourceManager.GetString("PRM_5480_1", resourceCulture);
            }
        }
        
        public static string PRM_5480_2 {
            get {
                return ResourceManager.GetString("PRM_5480_2", resourceCulture);
            }
        }
        
        public static string PRM_5481_1 {
            get {
                return ResourceManager.GetString("PRM_5481_1", resourceCulture);
            }
        }
        
        public static string PRM_5481_2 {
            get {
                return ResourceManager.GetString("PRM_5481_2", resourceCulture);
            }
        }
        
        public static string PRM_5482_1 {
            get {
                return ResourceManager.GetString("PRM_5482_1", resourceCulture);
            }
        }
        
        public static string PRM_5482_2 {
            get {
                return ResourceManager.GetString("PRM_5482_2", resourceCulture);
            }
        }
        
        public static string PRM_5483_1 {
            get {
                return ResourceManager.GetString("PRM_5483_1", resourceCulture);
            }
        }
        
        public static string PRM_5483_2 {
            get {
                return ResourceManager.GetString("PRM_5483_2", resourceCulture);
            }
        }
        
        public static string PRM_5484_1 {
            get {
                return ResourceManager.GetString("PRM_5484_1", resourceCulture);
            }
        }
        
        public static string PRM_5484_2 {
            get {
                return ResourceManager.GetString("PRM_5484_2", resourceCulture);
            }
        }
        
        public static string PRM_5485_1 {
            get {
                return ResourceManager.GetString("PRM_5485_1", resourceCulture);
            }
        }
        
        public static string PRM_5485_2 {
            get {
                return ResourceManager.GetString("PRM_5485_2", resourceCulture);
            }
        }
        
        public static string PRM_5486_1 {
            get {
                return ResourceManager.GetString("PRM_5486_1", resourceCulture);
            }
        }
        
        public static string PRM_5486_2 {
            get {
                return ResourceManager.GetString("PRM_5486_2", resourceCulture);
            }
        }
        
        public static string PRM_5487_1 {
            get {
                return ResourceManager.GetString("PRM_5487_1", resourceCulture);
            }
        }
        
        public static string PRM_5487_2 {
            get {
                return ResourceManager.GetString("PRM_5487_2", resourceCulture);
            }
        }
        
        public static string PRM_5488_1 {
            get {
                return ResourceManager.GetString("PRM_5488_1", resourceCulture);
            }
        }
        
        public static string PRM_5488_2 {
            get {
                return ResourceManager.GetString("PRM_5488_2", resourceCulture);
            }
        }
        
        public static string PRM_5489_1 {
            get {
                return ResourceManager.GetString("PRM_5489_1", resourceCulture);
            }
        }
        
        public static string PRM_5489_2 {
            get {
                return ResourceManager.GetString("PRM_5489_2", resourceCulture);
            }
        }
        
        public static string PRM_549_1 {
            get {
                return ResourceManager.GetString("PRM_549_1", resourceCulture);
            }
        }
        
        public static string PRM_549_2 {
            get {
                return ResourceManager.GetString("PRM_549_2", resourceCulture);
            }
        }
        
        public static string PRM_5490_1 {
            get {
                return ResourceManager.GetString("PRM_5490_1", resourceCulture);
            }
        }
        
        public static string PRM_5490_2 {
            get {
                return ResourceManager.GetString("PRM_5490_2", resourceCulture);
            }
        }
        
        public static string PRM_5491_1 {
            get {
                return ResourceManager.GetString("PRM_5491_1", resourceCulture);
            }
        }
        
        public static string PRM_5491_2 {
            get {
                return ResourceManager.GetString("PRM_5491_2", resourceCulture);
            }
        }
        
        public static string PRM_5492_1 {
            get {
                return ResourceManager.GetString("PRM_5492_1", resourceCulture);
            }
        }
        
        public static string PRM_5492_2 {
            get {
                return ResourceManager.GetString("PRM_5492_2", resourceCulture);
            }
        }
        
        public static string PRM_5493_1 {
            get {
                return ResourceManager.GetString("PRM_5493_1", resourceCulture);
            }
        }
        
        public static string PRM_5493_2 {
            get {
                return ResourceManager.GetString("PRM_5493_2", resourceCulture);
            }
        }
        
        public static string PRM_5494_1 {
            get {
                return ResourceManager.GetString("PRM_5494_1", resourceCulture);
            }
        }
        
        public static string PRM_5494_2 {
            get {
                return ResourceManager.GetString("PRM_5494_2", resourceCulture);
            }
        }
        
        public static string PRM_5495_1 {
            get {
                return ResourceManager.GetString("PRM_5495_1", resourceCulture);
            }
        }
        
        public static string PRM_5495_2 {
            get {
                return ResourceManager.GetString("PRM_5495_2", resourceCulture);
            }
        }
        
        public static string PRM_5496_1 {
            get {
                return ResourceManager.GetString("PRM_5496_1", resourceCulture);
            }
        }
        
        public static string PRM_5496_2 {
            get {
                return ResourceManager.GetString("PRM_5496_2", resourceCulture);
            }
        }
        
        public static string PRM_5497_1 {
            get {
                return ResourceManager.GetString("PRM_5497_1", resourceCulture);
            }
        }
        
        public static string PRM_5497_2 {
            get {
                return ResourceManager.GetString("PRM_5497_2", resourceCulture);
            }
        }
        
        public static string PRM_5498_1 {
            get {
                return ResourceManager.GetString("PRM_5498_1", resourceCulture);
            }
        }
        
        public static string PRM_5498_2 {
            get {
                return ResourceManager.GetString("PRM_5498_2", resourceCulture);
            }
        }
        
        public static string PRM_5499_1 {
            get {
                return ResourceManager.GetString("PRM_5499_1", resourceCulture);
            }
        }
        
        public static string PRM_5499_2 {
            get {
                return ResourceManager.GetString("PRM_5499_2", resourceCulture);
            }
        }
        
        public static string PRM_550_1 {
            get {
                return ResourceManager.GetString("PRM_550_1", resourceCulture);
            }
        }
        
        public static string PRM_550_2 {
            get {
                return ResourceManager.GetString("PRM_550_2", resourceCulture);
            }
        }
        
        public static string PRM_5500_1 {
            get {
                return ResourceManager.GetString("PRM_5500_1", resourceCulture);
            }
        }
        
        public static string PRM_5500_2 {
            get {
                return ResourceManager.GetString("PRM_5500_2", resourceCulture);
            }
        }
        
        public static string PRM_5501_1 {
            get {
                return ResourceManager.GetString("PRM_5501_1", resourceCulture);
            }
        }
        
        public static string PRM_5501_2 {
            get {
                return ResourceManager.GetString("PRM_5501_2", resourceCulture);
            }
        }
        
        public static string PRM_5502_1 {
            get {
                return ResourceManager.GetString("PRM_5502_1", resourceCulture);
            }
        }
        
        public static string PRM_5502_2 {
            get {
                return ResourceManager.GetString("PRM_5502_2", resourceCulture);
            }
        }
        
        public static string PRM_5503_1 {
            get {
                return ResourceManager.GetString("PRM_5503_1", resourceCulture);
            }
        }
        
        public static string PRM_5503_2 {
            get {
                return ResourceManager.GetString("PRM_5503_2", resourceCulture);
            }
        }
        
        public static string PRM_5504_1 {
            get {
                return ResourceManager.GetString("PRM_5504_1", resourceCulture);
            }
        }
        
        public static string PRM_5504_2 {
            get {
                return ResourceManager.GetString("PRM_5504_2", resourceCulture);
            }
        }
        
        public static string PRM_5505_1 {
            get {
                return ResourceManager.GetString("PRM_5505_1", resourceCulture);
            }
        }
        
        public static string PRM_5505_2 {
            get {
                return ResourceManager.GetString("PRM_5505_2", resourceCulture);
            }
        }
        
        public static string PRM_5506_1 {
            get {
                return ResourceManager.GetString("PRM_5506_1", resourceCulture);
            }
        }
        
        public static string PRM_5506_2 {
            get {
                return ResourceManager.GetString("PRM_5506_2", resourceCulture);
            }
        }
        
        public static string PRM_5507_1 {
            get {
                return ResourceManager.GetString("PRM_5507_1", resourceCulture);
            }
        }
        
        public static string PRM_5507_2 {
            get {
                return ResourceManager.GetString("PRM_5507_2", resourceCulture);
            }
        }
        
        public static string PRM_5508_1 {
            get {
                return ResourceManager.GetString("PRM_5508_1", resourceCulture);
            }
        }
        
        public static string PRM_5508_2 {
            get {
                return ResourceManager.GetString("PRM_5508_2", resourceCulture);
            }
        }
        
        public static string PRM_5509_1 {
            get {
                return ResourceManager.GetString("PRM_5509_1", resourceCulture);
            }
        }
        
        public static string PRM_5509_2 {
            get {
                return ResourceManager.GetString("PRM_5509_2", resourceCulture);
            }
        }
        
        public static string PRM_551_1 {
            get {
                return ResourceManager.GetString("PRM_551_1", resourceCulture);
            }
        }
        
        public static string PRM_551_2 {
            get {
                return ResourceManager.GetString("PRM_551_2", resourceCulture);
            }
        }
        
        public static string PRM_5510_1 {
            get {
                return ResourceManager.GetString("PRM_5510_1", resourceCulture);
            }
        }
        
        public static string PRM_5510_2 {
            get {
                return ResourceManager.GetString("PRM_5510_2", resourceCulture);
            }
        }
        
        public static string PRM_5511_1 {
            get {
                return ResourceManager.GetString("PRM_5511_1", resourceCulture);
            }
        }
        
        public static string PRM_5511_2 {
            get {
                return ResourceManager.GetString("PRM_5511_2", resourceCulture);
            }
        }
        
        public static string PRM_5512_1 {
            get {
                return ResourceManager.GetString("PRM_5512_1", resourceCulture);
            }
        }
        
        public static string PRM_5512_2 {
            get {
                return ResourceManager.GetString("PRM_5512_2", resourceCulture);
            }
        }
        
        public static string PRM_5513_1 {
            get {
                return ResourceManager.GetString("PRM_5513_1", resourceCulture);
            }
        }
        
        public static string PRM_5513_2 {
            get {
                return ResourceManager.GetString("PRM_5513_2", resourceCulture);
            }
        }
        
        public static string PRM_5514_1 {
            get {
                return ResourceManager.GetString("PRM_5514_1", resourceCulture);
            }
        }
        
        public static string PRM_5514_2 {
            get {
                return ResourceManager.GetString("PRM_5514_2", resourceCulture);
            }
        }
        
        public static string PRM_5515_1 {
            get {
                return ResourceManager.GetString("PRM_5515_1", resourceCulture);
            }
        }
        
        public static string PRM_5515_2 {
            get {
                return ResourceManager.GetString("PRM_5515_2", resourceCulture);
            }
        }
        
        public static string PRM_5516_1 {
            get {
                return ResourceManager.GetString("PRM_5516_1", resourceCulture);
            }
        }
        
        public static string PRM_5516_2 {
            get {
                return ResourceManager.GetString("PRM_5516_2", resourceCulture);
            }
        }
        
        public static string PRM_5517_1 {
            get {
                return ResourceManager.GetString("PRM_5517_1", resourceCulture);
            }
        }
        
        public static string PRM_5517_2 {
            get {
                return ResourceManager.GetString("PRM_5517_2", resourceCulture);
            }
        }
        
        public static string PRM_5518_1 {
            get {
                return ResourceManager.GetString("PRM_5518_1", resourceCulture);
            }
        }
        
        public static string PRM_5518_2 {
            get {
                return ResourceManager.GetString("PRM_5518_2", resourceCulture);
            }
        }
        
        public static string PRM_5519_1 {
            get {
                return ResourceManager.GetString("PRM_5519_1", resourceCulture);
            }
        }
        
        public static string PRM_5519_2 {
            get {
                return ResourceManager.GetString("PRM_5519_2", resourceCulture);
            }
        }
        
        public static string PRM_552_1 {
            get {
                return ResourceManager.GetString("PRM_552_1", resourceCulture);
            }
        }
        
        public static string PRM_552_2 {
            get {
                return ResourceManager.GetString("PRM_552_2", resourceCulture);
            }
        }
        
        public static string PRM_5520_1 {
            get {
                return ResourceManager.GetString("PRM_5520_1", resourceCulture);
            }
        }
        
        public static string PRM_5520_2 {
            get {
                return ResourceManager.GetString("PRM_5520_2", resourceCulture);
            }
        }
        
        public static string PRM_5521_1 {
            get {
                return ResourceManager.GetString("PRM_5521_1", resourceCulture);
            }
        }
        
        public static string PRM_5521_2 {
            get {
                return ResourceManager.GetString("PRM_5521_2", resourceCulture);
            }
        }
        
        public static string PRM_5522_1 {
            get {
                return ResourceManager.GetString("PRM_5522_1", resourceCulture);
            }
        }
        
        public static string PRM_5522_2 {
            get {
                return ResourceManager.GetString("PRM_5522_2", resourceCulture);
            }
        }
        
        public static string PRM_5523_1 {
            get {
                return ResourceManager.GetString("PRM_5523_1", resourceCulture);
            }
        }
        
        public static string PRM_5523_2 {
            get {
                return ResourceManager.GetString("PRM_5523_2", resourceCulture);
            }
        }
        
        public static string PRM_5524_1 {
            get {
                return ResourceManager.GetString("PRM_5524_1", resourceCulture);
            }
        }
        
        public static string PRM_5524_2 {
            get {
                return ResourceManager.GetString("PRM_5524_2", resourceCulture);
            }
        }
        
        public static string PRM_5525_1 {
            get {
                return ResourceManager.GetString("PRM_5525_1", resourceCulture);
            }
        }
        
        public static string PRM_5525_2 {
            get {
                return ResourceManager.GetString("PRM_5525_2", resourceCulture);
            }
        }
        
        public static string PRM_5526_1 {
            get {
                return ResourceManager.GetString("PRM_5526_1", resourceCulture);
            }
        }
        
        public static string PRM_5526_2 {
            get {
                return ResourceManager.GetString("PRM_5526_2", resourceCulture);
            }
        }
        
        public static string PRM_5527_1 {
            get {
                return ResourceManager.GetString("PRM_5527_1", resourceCulture);
            }
        }
        
        public static string PRM_5527_2 {
            get {
                return ResourceManager.GetString("PRM_5527_2", resourceCulture);
            }
        }
        
        public static string PRM_5528_1 {
            get {
                return ResourceManager.GetString("PRM_5528_1", resourceCulture);
            }
        }
        
        public static string PRM_5528_2 {
            get {
                return ResourceManager.GetString("PRM_5528_2", resourceCulture);
            }
        }
        
        public static string PRM_5529_1 {
            get {
                return ResourceManager.GetString("PRM_5529_1", resourceCulture);
            }
        }
        
        public static string PRM_5529_2 {
            get {
                return ResourceManager.GetString("PRM_5529_2", resourceCulture);
            }
        }
        
        public static string PRM_553_1 {
            get {
                return ResourceManager.GetString("PRM_553_1", resourceCulture);
            }
        }
        
        public static string PRM_553_2 {
            get {
                return ResourceManager.GetString("PRM_553_2", resourceCulture);
            }
        }
        
        public static string PRM_5530_1 {
            get {
                return ResourceManager.GetString("PRM_5530_1", resourceCulture);
            }
        }
        
        public static string PRM_5530_2 {
            get {
                return ResourceManager.GetString("PRM_5530_2", resourceCulture);
            }
        }
        
        public static string PRM_5531_1 {
            get {
                return ResourceManager.GetString("PRM_5531_1", resourceCulture);
            }
        }
        
        public static string PRM_5531_2 {
            get {
                return ResourceManager.GetString("PRM_5531_2", resourceCulture);
            }
        }
        
        public static string PRM_5532_1 {
            get {
                return ResourceManager.GetString("PRM_5532_1", resourceCulture);
            }
        }
        
        public static string PRM_5532_2 {
            get {
                return ResourceManager.GetString("PRM_5532_2", resourceCulture);
            }
        }
        
        public static string PRM_5533_1 {
            get {
                return ResourceManager.GetString("PRM_5533_1", resourceCulture);
            }
        }
        
        public static string PRM_5533_2 {
            get {
                return ResourceManager.GetString("PRM_5533_2", resourceCulture);
            }
        }
        
        public static string PRM_5534_1 {
            get {
                return ResourceManager.GetString("PRM_5534_1", resourceCulture);
            }
        }
        
        public static string PRM_5534_2 {
            get {
                return ResourceManager.GetString("PRM_5534_2", resourceCulture);
            }
        }
        
        public static string PRM_5535_1 {
            get {
                return ResourceManager.GetString("PRM_5535_1", resourceCulture);
            }
        }
        
        public static string PRM_5535_1_PF {
            get {
                return ResourceManager.GetString("PRM_5535_1_PF", resourceCulture);
            }
        }
        
        public static string PRM_5535_1_TR {
            get {
                return ResourceManager.GetString("PRM_5535_1_TR", resourceCulture);
            }
        }
        
        public static string PRM_5535_2 {
            get {
                return ResourceManager.GetString("PRM_5535_2", resourceCulture);
            }
        }
        
        public static string PRM_5535_2_PF {
            get {
                return ResourceManager.GetString("PRM_5535_2_PF", resourceCulture);
            }
        }
        
        public static string PRM_5535_2_TR {
            get {
                return ResourceManager.GetString("PRM_5535_2_TR", resourceCulture);
            }
        }
        
        public static string PRM_5536_1 {
            get {
                return ResourceManager.GetString("PRM_5536_1", resourceCulture);
            }
        }
        
        public static string PRM_5536_2 {
            get {
                return ResourceManager.GetString("PRM_5536_2", resourceCulture);
            }
        }
        
        public static string PRM_5537_1 {
            get {
                return ResourceManager.GetString("PRM_5537_1", resourceCulture);
            }
        }
    }
}
