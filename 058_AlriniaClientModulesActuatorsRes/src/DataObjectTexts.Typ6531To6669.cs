namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6531_1 {
            // Each read does a fresh lookup with resourceCulture, and nothing is cached here. A
            // change to that culture therefore shows on the next read. When resourceCulture is
            // null, the standard resource manager uses the calling thread's current UI culture.
            get {
                // The key literal is written apart from the property name. Renaming the property
                // keeps the lookup working, but editing the literal cuts it off from its entry.
                // GetString then returns null for the unknown key instead of throwing.
                return ResourceManager.GetString("TYP_6531_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6531_2 {
            // Keys follow the form TYP_<number>_<index>. For example, TYP_6531_2 has number 6531
            // and index 2.
            get {
                // This _2 key is its own resource entry, separate from TYP_6531_1. Each needs its
                // own translation, and neither one falls back to the other.
                return ResourceManager.GetString("TYP_6531_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6532_1 {
            get {
                return ResourceManager.GetString("TYP_6532_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6532_2 {
            get {
                return ResourceManager.GetString("TYP_6532_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6533_1 {
            get {
                return ResourceManager.GetString("TYP_6533_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6533_2 {
            get {
                return ResourceManager.GetString("TYP_6533_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6534_1 {
            get {
                return ResourceManager.GetString("TYP_6534_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6534_2 {
            get {
                return ResourceManager.GetString("TYP_6534_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6535_1 {
            get {
                return ResourceManager.GetString("TYP_6535_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6535_2 {
            get {
                return ResourceManager.GetString("TYP_6535_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6536_1 {
            get {
                return ResourceManager.GetString("TYP_6536_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6536_2 {
            get {
                return ResourceManager.GetString("TYP_6536_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6538_1 {
            get {
                return ResourceManager.GetString("TYP_6538_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6538_2 {
            get {
                return ResourceManager.GetString("TYP_6538_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6539_1 {
            get {
                return ResourceManager.GetString("TYP_6539_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6539_2 {
            get {
                return ResourceManager.GetString("TYP_6539_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die faultLogLockReleases ähnelt.
        /// </summary>
        public static string TYP_654_1 {
            // The properties are not in numeric order: this three-digit key sits among the 65xx
            // keys. Find a key by its exact name, not by where it sits.
            get {
                // TYP_654_1 and TYP_6541_1 share a prefix, but the whole string is the key, so the
                // two are unrelated entries.
                return ResourceManager.GetString("TYP_654_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6541_1 {
            get {
                return ResourceManager.GetString("TYP_6541_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6541_2 {
            get {
                return ResourceManager.GetString("TYP_6541_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6542_1 {
            get {
                return ResourceManager.GetString("TYP_6542_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6542_2 {
            get {
                return ResourceManager.GetString("TYP_6542_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6543_1 {
            get {
                return ResourceManager.GetString("TYP_6543_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6543_2 {
            get {
                return ResourceManager.GetString("TYP_6543_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6545_1 {
            get {
                return ResourceManager.GetString("TYP_6545_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6545_2 {
            get {
                return ResourceManager.GetString("TYP_6545_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6546_1 {
            get {
                return ResourceManager.GetString("TYP_6546_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6546_2 {
            get {
                return ResourceManager.GetString("TYP_6546_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6548_1 {
            get {
                return ResourceManager.GetString("TYP_6548_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6548_2 {
            get {
                return ResourceManager.GetString("TYP_6548_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6549_1 {
            get {
                return ResourceManager.GetString("TYP_6549_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6549_2 {
            get {
                return ResourceManager.GetString("TYP_6549_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die activationlogs ähnelt.
        /// </summary>
        public static string TYP_655_1 {
            // Like TYP_654_1, this three-digit key sits between four-digit ones. Adding a 655x key
            // nearby does not touch it.
            get {
                return ResourceManager.GetString("TYP_655_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6550_1 {
            get {
                return ResourceManager.GetString("TYP_6550_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6550_2 {
            get {
                return ResourceManager.GetString("TYP_6550_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6551_1 {
            get {
                return ResourceManager.GetString("TYP_6551_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6551_2 {
            get {
                return ResourceManager.GetString("TYP_6551_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6552_1 {
            get {
                return ResourceManager.GetString("TYP_6552_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6552_2 {
            get {
                return ResourceManager.GetString("TYP_6552_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6553_1 {
            get {
                return ResourceManager.GetString("TYP_6553_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6553_2 {
            get {
                return ResourceManager.GetString("TYP_6553_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6554_1 {
            get {
                return ResourceManager.GetString("TYP_6554_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6554_2 {
            get {
                return ResourceManager.GetString("TYP_6554_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6555_1 {
            get {
                return ResourceManager.GetString("TYP_6555_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6555_2 {
            get {
                return ResourceManager.GetString("TYP_6555_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6556_1 {
            get {
                return ResourceManager.GetString("TYP_6556_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6556_2 {
            get {
                return ResourceManager.GetString("TYP_6556_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6557_1 {
            get {
                return ResourceManager.GetString("TYP_6557_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6557_2 {
            get {
                return ResourceManager.GetString("TYP_6557_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6559_1 {
            get {
                return ResourceManager.GetString("TYP_6559_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6559_2 {
            get {
                return ResourceManager.GetString("TYP_6559_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die ambtemphistoryloggers ähnelt.
        /// </summary>
        public static string TYP_656_1 {
            // The number 656 is only part of the key string. The lookup does no numeric matching,
            // so TYP_656_1 and TYP_6560_1 are separate keys.
            get {
                return ResourceManager.GetString("TYP_656_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6560_1 {
            get {
                return ResourceManager.GetString("TYP_6560_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6560_2 {
            get {
                return ResourceManager.GetString("TYP_6560_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6561_1 {
            get {
                return ResourceManager.GetString("TYP_6561_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6561_2 {
            get {
                return ResourceManager.GetString("TYP_6561_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6563_1 {
            get {
                return ResourceManager.GetString("TYP_6563_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6563_2 {
            get {
                return ResourceManager.GetString("TYP_6563_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6564_1 {
            get {
                return ResourceManager.GetString("TYP_6564_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6564_2 {
            get {
                return ResourceManager.GetString("TYP_6564_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6565_1 {
            get {
                return ResourceManager.GetString("TYP_6565_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6565_2 {
            get {
                return ResourceManager.GetString("TYP_6565_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6566_1 {
            get {
                return ResourceManager.GetString("TYP_6566_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6566_2 {
            get {
                return ResourceManager.GetString("TYP_6566_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6567_1 {
            get {
                return ResourceManager.GetString("TYP_6567_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6567_2 {
            get {
                return ResourceManager.GetString("TYP_6567_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6569_1 {
            get {
                return ResourceManager.GetString("TYP_6569_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6569_2 {
            get {
                return ResourceManager.GetString("TYP_6569_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6570_1 {
            get {
                return ResourceManager.GetString("TYP_6570_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6570_2 {
            get {
                return ResourceManager.GetString("TYP_6570_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6572_1 {
            get {
                return ResourceManager.GetString("TYP_6572_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6572_2 {
            get {
                return ResourceManager.GetString("TYP_6572_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6573_1 {
            get {
                return ResourceManager.GetString("TYP_6573_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6573_2 {
            get {
                return ResourceManager.GetString("TYP_6573_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6575_1 {
            get {
                return ResourceManager.GetString("TYP_6575_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6575_2 {
            get {
                return ResourceManager.GetString("TYP_6575_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6576_1 {
            get {
                return ResourceManager.GetString("TYP_6576_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6576_2 {
            get {
                return ResourceManager.GetString("TYP_6576_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6578_1 {
            get {
                return ResourceManager.GetString("TYP_6578_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6578_2 {
            get {
                return ResourceManager.GetString("TYP_6578_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6579_1 {
            get {
                return ResourceManager.GetString("TYP_6579_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6579_2 {
            get {
                return ResourceManager.GetString("TYP_6579_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6581_1 {
            get {
                return ResourceManager.GetString("TYP_6581_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6581_2 {
            get {
                return ResourceManager.GetString("TYP_6581_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6582_1 {
            get {
                return ResourceManager.GetString("TYP_6582_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6582_2 {
            get {
                return ResourceManager.GetString("TYP_6582_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6584_1 {
            get {
                return ResourceManager.GetString("TYP_6584_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6584_2 {
            get {
                return ResourceManager.GetString("TYP_6584_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6585_1 {
            get {
                return ResourceManager.GetString("TYP_6585_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6585_2 {
            get {
                return ResourceManager.GetString("TYP_6585_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6587_1 {
            get {
                return ResourceManager.GetString("TYP_6587_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6587_2 {
            get {
                return ResourceManager.GetString("TYP_6587_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6588_1 {
            get {
                return ResourceManager.GetString("TYP_6588_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6588_2 {
            get {
                return ResourceManager.GetString("TYP_6588_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die cperiperdatums ähnelt.
        /// </summary>
        public static string TYP_659_1 {
            // TYP_659_1 and TYP_659_2 are two distinct entries under the same number. Changing the
            // text of one leaves the other unchanged.
            get {
                return ResourceManager.GetString("TYP_659_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_659_2 {
            get {
                return ResourceManager.GetString("TYP_659_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6590_1 {
            get {
                return ResourceManager.GetString("TYP_6590_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6590_2 {
            get {
                return ResourceManager.GetString("TYP_6590_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6591_1 {
            get {
                return ResourceManager.GetString("TYP_6591_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6591_2 {
            get {
                return ResourceManager.GetString("TYP_6591_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6593_1 {
            get {
                return ResourceManager.GetString("TYP_6593_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6593_2 {
            get {
                return ResourceManager.GetString("TYP_6593_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6594_1 {
            get {
                return ResourceManager.GetString("TYP_6594_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6594_2 {
            get {
                return ResourceManager.GetString("TYP_6594_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6595_1 {
            get {
                return ResourceManager.GetString("TYP_6595_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6595_2 {
            get {
                return ResourceManager.GetString("TYP_6595_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6597_1 {
            get {
                return ResourceManager.GetString("TYP_6597_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6597_2 {
            get {
                return ResourceManager.GetString("TYP_6597_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6598_1 {
            get {
                return ResourceManager.GetString("TYP_6598_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6598_2 {
            get {
                return ResourceManager.GetString("TYP_6598_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die faultLogs ähnelt.
        /// </summary>
        public static string TYP_66_1 {
            // This is the shortest number among these keys. TYP_66_1, TYP_660_1 and TYP_6600_1
            // differ only in the length of the digit run, so a stray or missing digit in the
            // literal silently reads a different entry.
            get {
                return ResourceManager.GetString("TYP_66_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_660_1 {
            get {
                return ResourceManager.GetString("TYP_660_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_660_2 {
            get {
                return ResourceManager.GetString("TYP_660_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6600_1 {
            get {
                return ResourceManager.GetString("TYP_6600_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6600_2 {
            get {
                return ResourceManager.GetString("TYP_6600_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6601_1 {
            get {
                return ResourceManager.GetString("TYP_6601_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6601_2 {
            get {
                return ResourceManager.GetString("TYP_6601_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6603_1 {
            get {
                return ResourceManager.GetString("TYP_6603_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6603_2 {
            get {
                return ResourceManager.GetString("TYP_6603_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6604_1 {
            get {
                return ResourceManager.GetString("TYP_6604_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6604_2 {
            get {
                return ResourceManager.GetString("TYP_6604_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6605_1 {
            get {
                return ResourceManager.GetString("TYP_6605_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6605_2 {
            get {
                return ResourceManager.GetString("TYP_6605_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6607_1 {
            get {
                return ResourceManager.GetString("TYP_6607_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6607_2 {
            get {
                return ResourceManager.GetString("TYP_6607_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6608_1 {
            get {
                return ResourceManager.GetString("TYP_6608_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6608_2 {
            get {
                return ResourceManager.GetString("TYP_6608_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6609_1 {
            get {
                return ResourceManager.GetString("TYP_6609_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6609_2 {
            get {
                return ResourceManager.GetString("TYP_6609_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_661_1 {
            get {
                return ResourceManager.GetString("TYP_661_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_661_2 {
            get {
                return ResourceManager.GetString("TYP_661_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6611_1 {
            get {
                return ResourceManager.GetString("TYP_6611_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6611_2 {
            get {
                return ResourceManager.GetString("TYP_6611_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6612_1 {
            get {
                return ResourceManager.GetString("TYP_6612_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6612_2 {
            get {
                return ResourceManager.GetString("TYP_6612_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6613_1 {
            get {
                return ResourceManager.GetString("TYP_6613_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6613_2 {
            get {
                return ResourceManager.GetString("TYP_6613_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6615_1 {
            get {
                return ResourceManager.GetString("TYP_6615_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6615_2 {
            get {
                return ResourceManager.GetString("TYP_6615_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6616_1 {
            get {
                return ResourceManager.GetString("TYP_6616_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6616_2 {
            get {
                return ResourceManager.GetString("TYP_6616_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6617_1 {
            get {
                return ResourceManager.GetString("TYP_6617_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6617_2 {
            get {
                return ResourceManager.GetString("TYP_6617_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6618_1 {
            get {
                return ResourceManager.GetString("TYP_6618_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6618_2 {
            get {
                return ResourceManager.GetString("TYP_6618_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_662_1 {
            get {
                return ResourceManager.GetString("TYP_662_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_662_2 {
            get {
                return ResourceManager.GetString("TYP_662_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6620_1 {
            get {
                return ResourceManager.GetString("TYP_6620_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6620_2 {
            get {
                return ResourceManager.GetString("TYP_6620_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6621_1 {
            get {
                return ResourceManager.GetString("TYP_6621_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6621_2 {
            get {
                return ResourceManager.GetString("TYP_6621_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6622_1 {
            get {
                return ResourceManager.GetString("TYP_6622_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6622_2 {
            get {
                return ResourceManager.GetString("TYP_6622_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6623_1 {
            get {
                return ResourceManager.GetString("TYP_6623_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6623_2 {
            get {
                return ResourceManager.GetString("TYP_6623_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6624_1 {
            get {
                return ResourceManager.GetString("TYP_6624_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6624_2 {
            get {
                return ResourceManager.GetString("TYP_6624_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6626_1 {
            get {
                return ResourceManager.GetString("TYP_6626_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6626_2 {
            get {
                return ResourceManager.GetString("TYP_6626_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6627_1 {
            get {
                return ResourceManager.GetString("TYP_6627_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6627_2 {
            get {
                return ResourceManager.GetString("TYP_6627_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6629_1 {
            get {
                return ResourceManager.GetString("TYP_6629_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6629_2 {
            get {
                return ResourceManager.GetString("TYP_6629_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_663_1 {
            get {
                return ResourceManager.GetString("TYP_663_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_663_2 {
            get {
                return ResourceManager.GetString("TYP_663_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6630_1 {
            get {
                return ResourceManager.GetString("TYP_6630_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6630_2 {
            get {
                return ResourceManager.GetString("TYP_6630_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6632_1 {
            get {
                return ResourceManager.GetString("TYP_6632_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6632_2 {
            get {
                return ResourceManager.GetString("TYP_6632_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6633_1 {
            get {
                return ResourceManager.GetString("TYP_6633_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6633_2 {
            get {
                return ResourceManager.GetString("TYP_6633_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6634_1 {
            get {
                return ResourceManager.GetString("TYP_6634_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6634_2 {
            get {
                return ResourceManager.GetString("TYP_6634_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6635_1 {
            get {
                return ResourceManager.GetString("TYP_6635_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6635_2 {
            get {
                return ResourceManager.GetString("TYP_6635_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6637_1 {
            get {
                return ResourceManager.GetString("TYP_6637_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6637_2 {
            get {
                return ResourceManager.GetString("TYP_6637_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6638_1 {
            get {
                return ResourceManager.GetString("TYP_6638_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6638_2 {
            get {
                return ResourceManager.GetString("TYP_6638_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6639_1 {
            get {
                return ResourceManager.GetString("TYP_6639_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6639_2 {
            get {
                return ResourceManager.GetString("TYP_6639_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die batteryhistoryloggers ähnelt.
        /// </summary>
        public static string TYP_664_1 {
            get {
                return ResourceManager.GetString("TYP_664_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter works like the others. It returns the resource text for TYP_664_2 under
        /// resourceCulture, or null if no culture in the fallback chain has that key.
        /// </summary>
        public static string TYP_664_2 {
            get {
                // The _2 key pairs with TYP_664_1 by name only. Nothing here ties the two
                // together, so each must exist in the resources on its own.
                return ResourceManager.GetString("TYP_664_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6641_1 {
            get {
                return ResourceManager.GetString("TYP_6641_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6641_2 {
            get {
                return ResourceManager.GetString("TYP_6641_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6642_1 {
            get {
                return ResourceManager.GetString("TYP_6642_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6642_2 {
            get {
                return ResourceManager.GetString("TYP_6642_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6643_1 {
            get {
                return ResourceManager.GetString("TYP_6643_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6643_2 {
            get {
                return ResourceManager.GetString("TYP_6643_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6645_1 {
            get {
                return ResourceManager.GetString("TYP_6645_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6645_2 {
            get {
                return ResourceManager.GetString("TYP_6645_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6646_1 {
            get {
                return ResourceManager.GetString("TYP_6646_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6646_2 {
            get {
                return ResourceManager.GetString("TYP_6646_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6647_1 {
            get {
                return ResourceManager.GetString("TYP_6647_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6647_2 {
            get {
                return ResourceManager.GetString("TYP_6647_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6648_1 {
            get {
                return ResourceManager.GetString("TYP_6648_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6648_2 {
            get {
                return ResourceManager.GetString("TYP_6648_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6649_1 {
            get {
                return ResourceManager.GetString("TYP_6649_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6649_2 {
            get {
                return ResourceManager.GetString("TYP_6649_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_665_1 {
            get {
                return ResourceManager.GetString("TYP_665_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_665_2 {
            get {
                return ResourceManager.GetString("TYP_665_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6650_1 {
            get {
                return ResourceManager.GetString("TYP_6650_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6650_2 {
            get {
                return ResourceManager.GetString("TYP_6650_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6651_1 {
            get {
                return ResourceManager.GetString("TYP_6651_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6651_2 {
            get {
                return ResourceManager.GetString("TYP_6651_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6653_1 {
            get {
                return ResourceManager.GetString("TYP_6653_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6653_2 {
            get {
                return ResourceManager.GetString("TYP_6653_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6654_1 {
            get {
                return ResourceManager.GetString("TYP_6654_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6654_2 {
            get {
                return ResourceManager.GetString("TYP_6654_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6655_1 {
            get {
                return ResourceManager.GetString("TYP_6655_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6655_2 {
            get {
                return ResourceManager.GetString("TYP_6655_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6656_1 {
            get {
                return ResourceManager.GetString("TYP_6656_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6656_2 {
            get {
                return ResourceManager.GetString("TYP_6656_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6657_1 {
            get {
                return ResourceManager.GetString("TYP_6657_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6657_2 {
            get {
                return ResourceManager.GetString("TYP_6657_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6658_1 {
            get {
                return ResourceManager.GetString("TYP_6658_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6658_2 {
            get {
                return ResourceManager.GetString("TYP_6658_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6659_1 {
            get {
                return ResourceManager.GetString("TYP_6659_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6659_2 {
            get {
                return ResourceManager.GetString("TYP_6659_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die powerstagehistoryloggers ähnelt.
        /// </summary>
        public static string TYP_666_1 {
            get {
                return ResourceManager.GetString("TYP_666_1", resourceCulture);
            }
        }
        
        /// <summary>
        /// This getter reads TYP_666_2 the same way as every other property. A null result means
        /// the key is absent, not that the text is empty.
        /// </summary>
        public static string TYP_666_2 {
            get {
                // TYP_666_2 and TYP_6666_2 differ only by one digit, so check the literal
                // carefully when editing either one.
                return ResourceManager.GetString("TYP_666_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6660_1 {
            get {
                return ResourceManager.GetString("TYP_6660_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6660_2 {
            get {
                return ResourceManager.GetString("TYP_6660_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6661_1 {
            get {
                return ResourceManager.GetString("TYP_6661_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6661_2 {
            get {
                return ResourceManager.GetString("TYP_6661_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6662_1 {
            get {
                return ResourceManager.GetString("TYP_6662_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6662_2 {
            get {
                return ResourceManager.GetString("TYP_6662_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6663_1 {
            get {
                return ResourceManager.GetString("TYP_6663_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6663_2 {
            get {
                return ResourceManager.GetString("TYP_6663_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6664_1 {
            get {
                return ResourceManager.GetString("TYP_6664_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6664_2 {
            get {
                return ResourceManager.GetString("TYP_6664_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6665_1 {
            get {
                return ResourceManager.GetString("TYP_6665_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6665_2 {
            get {
                return ResourceManager.GetString("TYP_6665_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6666_1 {
            get {
                return ResourceManager.GetString("TYP_6666_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6666_2 {
            get {
                return ResourceManager.GetString("TYP_6666_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6667_1 {
            get {
                return ResourceManager.GetString("TYP_6667_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6667_2 {
            get {
                return ResourceManager.GetString("TYP_6667_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6668_1 {
            get {
                return ResourceManager.GetString("TYP_6668_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die localdevicedatas ähnelt.
        /// </summary>
        public static string TYP_6668_2 {
            get {
                return ResourceManager.GetString("TYP_6668_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Sucht eine lokalisierte Zeichenfolge, die landeddevices ähnelt.
        /// </summary>
        public static string TYP_6669_1 {
            // Reads TYP_6669_1 with the same culture rules as the rest. The result is null if the
            // key has no entry.
            get {
                return ResourceManager.GetString("TYP_6669_1", resourceCulture);
            }
        }
    }
}
