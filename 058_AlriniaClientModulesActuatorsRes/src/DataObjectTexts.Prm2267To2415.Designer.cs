namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        ///    for displacement valve) is activated. (2267-2)&gt;.
        /// </summary>
        public static string PRM_2267_2 {
            get {
                return ResourceManager.GetString("PRM_2267_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2268_1 {
            get {
                return ResourceManager.GetString("PRM_2268_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] 5 s. (2268-2)&gt;.
        /// </summary>
        public static string PRM_2268_2 {
            get {
                return ResourceManager.GetString("PRM_2268_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2269_1 {
            get {
                return ResourceManager.GetString("PRM_2269_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] 1 s. (2269-2)&gt;.
        /// </summary>
        public static string PRM_2269_2 {
            get {
                return ResourceManager.GetString("PRM_2269_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_227_1 {
            get {
                return ResourceManager.GetString("PRM_227_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] External monitoring. (227-2)&gt;.
        /// </summary>
        public static string PRM_227_2 {
            get {
                return ResourceManager.GetString("PRM_227_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2270_1 {
            get {
                return ResourceManager.GetString("PRM_2270_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [8h] After end of (opening/closing) (2270-2)&gt;.
        /// </summary>
        public static string PRM_2270_2 {
            get {
                return ResourceManager.GetString("PRM_2270_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2271_1 {
            get {
                return ResourceManager.GetString("PRM_2271_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [8h] After predefined time (see par 2272) (2271-2)&gt;.
        /// </summary>
        public static string PRM_2271_2 {
            get {
                return ResourceManager.GetString("PRM_2271_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2277_1 {
            get {
                return ResourceManager.GetString("PRM_2277_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] On (via device hood) (2277-2)&gt;.
        /// </summary>
        public static string PRM_2277_2 {
            get {
                return ResourceManager.GetString("PRM_2277_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2278_1 {
            get {
                return ResourceManager.GetString("PRM_2278_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Internal mains supply fault (2278-2)&gt;.
        /// </summary>
        public static string PRM_2278_2 {
            get {
                return ResourceManager.GetString("PRM_2278_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2279_1 {
            get {
                return ResourceManager.GetString("PRM_2279_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [8h] Dig. (2279-2)&gt;.
        /// </summary>
        public static string PRM_2279_2 {
            get {
                return ResourceManager.GetString("PRM_2279_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_228_1 {
            get {
                return ResourceManager.GetString("PRM_228_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (228-2)&gt;.
        /// </summary>
        public static string PRM_228_2 {
            get {
                return ResourceManager.GetString("PRM_228_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2280_1 {
            get {
                return ResourceManager.GetString("PRM_2280_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Current torque control (2280-2)&gt;.
        /// </summary>
        public static string PRM_2280_2 {
            get {
                return ResourceManager.GetString("PRM_2280_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2281_1 {
            get {
                return ResourceManager.GetString("PRM_2281_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] After start of closing (2281-2)&gt;.
        /// </summary>
        public static string PRM_2281_2 {
            get {
                return ResourceManager.GetString("PRM_2281_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2282_1 {
            get {
                return ResourceManager.GetString("PRM_2282_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [8h] After start of opening (2282-2)&gt;.
        /// </summary>
        public static string PRM_2282_2 {
            get {
                return ResourceManager.GetString("PRM_2282_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2283_1 {
            get {
                return ResourceManager.GetString("PRM_2283_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [8h] Wrong drive direction (2283-2)&gt;.
        /// </summary>
        public static string PRM_2283_2 {
            get {
                return ResourceManager.GetString("PRM_2283_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2284_1 {
            get {
                return ResourceManager.GetString("PRM_2284_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Expiration of running time (2284-2)&gt;.
        /// </summary>
        public static string PRM_2284_2 {
            get {
                return ResourceManager.GetString("PRM_2284_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2285_1 {
            get {
                return ResourceManager.GetString("PRM_2285_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Expiration of start time (2285-2)&gt;.
        /// </summary>
        public static string PRM_2285_2 {
            get {
                return ResourceManager.GetString("PRM_2285_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_229_1 {
            get {
                return ResourceManager.GetString("PRM_229_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (229-2)&gt;.
        /// </summary>
        public static string PRM_229_2 {
            get {
                return ResourceManager.GetString("PRM_229_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2291_1 {
            get {
                return ResourceManager.GetString("PRM_2291_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Internal supply failure outside permissible range (from Rev 53) (2291-2)&gt;.
        /// </summary>
        public static string PRM_2291_2 {
            get {
                return ResourceManager.GetString("PRM_2291_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2292_1 {
            get {
                return ResourceManager.GetString("PRM_2292_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Internal short circuit for 24V (from Rev 53) (2292-2)&gt;.
        /// </summary>
        public static string PRM_2292_2 {
            get {
                return ResourceManager.GetString("PRM_2292_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2293_1 {
            get {
                return ResourceManager.GetString("PRM_2293_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Internal voltage supply outside permissible range (from Rev 53) (2293-2)&gt;.
        /// </summary>
        public static string PRM_2293_2 {
            get {
                return ResourceManager.GetString("PRM_2293_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2294_1 {
            get {
                return ResourceManager.GetString("PRM_2294_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Local serial interface fault (from Rev 53) (2294-2)&gt;.
        /// </summary>
        public static string PRM_2294_2 {
            get {
                return ResourceManager.GetString("PRM_2294_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2295_1 {
            get {
                return ResourceManager.GetString("PRM_2295_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] In setting modus, at device side (from Rev 53) (2295-2)&gt;.
        /// </summary>
        public static string PRM_2295_2 {
            get {
                return ResourceManager.GetString("PRM_2295_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2296_1 {
            get {
                return ResourceManager.GetString("PRM_2296_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] EMERGENCY device internal fault ESD (from Rev 53) (2296-2)&gt;.
        /// </summary>
        public static string PRM_2296_2 {
            get {
                return ResourceManager.GetString("PRM_2296_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2297_1 {
            get {
                return ResourceManager.GetString("PRM_2297_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Data fault (Disp-EEPROM/Flash EEPROM) (from Rev 53) (2297-2)&gt;.
        /// </summary>
        public static string PRM_2297_2 {
            get {
                return ResourceManager.GetString("PRM_2297_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2298_1 {
            get {
                return ResourceManager.GetString("PRM_2298_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] External EMERGENCY Stop (from Rev 53) (2298-2)&gt;.
        /// </summary>
        public static string PRM_2298_2 {
            get {
                return ResourceManager.GetString("PRM_2298_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2299_1 {
            get {
                return ResourceManager.GetString("PRM_2299_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Internal voltage supply failure (from Rev 53) (2299-2)&gt;.
        /// </summary>
        public static string PRM_2299_2 {
            get {
                return ResourceManager.GetString("PRM_2299_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_230_1 {
            get {
                return ResourceManager.GetString("PRM_230_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (230-2)&gt;.
        /// </summary>
        public static string PRM_230_2 {
            get {
                return ResourceManager.GetString("PRM_230_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2305_1 {
            get {
                return ResourceManager.GetString("PRM_2305_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Release (from Rev 53) (2305-2)&gt;.
        /// </summary>
        public static string PRM_2305_2 {
            get {
                return ResourceManager.GetString("PRM_2305_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2306_1 {
            get {
                return ResourceManager.GetString("PRM_2306_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Release limits closed (from Rev 53) (2306-2)&gt;.
        /// </summary>
        public static string PRM_2306_2 {
            get {
                return ResourceManager.GetString("PRM_2306_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2307_1 {
            get {
                return ResourceManager.GetString("PRM_2307_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Release limits opened (from Rev 53) (2307-2)&gt;.
        /// </summary>
        public static string PRM_2307_2 {
            get {
                return ResourceManager.GetString("PRM_2307_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2308_1 {
            get {
                return ResourceManager.GetString("PRM_2308_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] BUS-TIMEOUT (from Rev 53) (2308-2)&gt;.
        /// </summary>
        public static string PRM_2308_2 {
            get {
                return ResourceManager.GetString("PRM_2308_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2309_1 {
            get {
                return ResourceManager.GetString("PRM_2309_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Multiple directions (from Rev 53) (2309-2)&gt;.
        /// </summary>
        public static string PRM_2309_2 {
            get {
                return ResourceManager.GetString("PRM_2309_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_231_1 {
            get {
                return ResourceManager.GetString("PRM_231_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (231-2)&gt;.
        /// </summary>
        public static string PRM_231_2 {
            get {
                return ResourceManager.GetString("PRM_231_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2311_1 {
            get {
                return ResourceManager.GetString("PRM_2311_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] MT warning in ALRINIA MATIC (from Rev 53) (2311-2)&gt;.
        /// </summary>
        public static string PRM_2311_2 {
            get {
                return ResourceManager.GetString("PRM_2311_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2312_1 {
            get {
                return ResourceManager.GetString("PRM_2312_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Limit or torque switch fault (Device ->) (from Rev 53) (2312-2)&gt;.
        /// </summary>
        public static string PRM_2312_2 {
            get {
                return ResourceManager.GetString("PRM_2312_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2313_1 {
            get {
                return ResourceManager.GetString("PRM_2313_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Encoder A break (from Rev 53) (2313-2)&gt;.
        /// </summary>
        public static string PRM_2313_2 {
            get {
                return ResourceManager.GetString("PRM_2313_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2314_1 {
            get {
                return ResourceManager.GetString("PRM_2314_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Position encoder fault (Position &gt; fault range) (from Rev 53) (2314-2)&gt;.
        /// </summary>
        public static string PRM_2314_2 {
            get {
                return ResourceManager.GetString("PRM_2314_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2315_1 {
            get {
                return ResourceManager.GetString("PRM_2315_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Electronics temperature &lt; fault range (from Rev 53) (2315-2)&gt;.
        /// </summary>
        public static string PRM_2315_2 {
            get {
                return ResourceManager.GetString("PRM_2315_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2316_1 {
            get {
                return ResourceManager.GetString("PRM_2316_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Electronics temperature &gt; fault range (from Rev 53) (2316-2)&gt;.
        /// </summary>
        public static string PRM_2316_2 {
            get {
                return ResourceManager.GetString("PRM_2316_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_232_1 {
            get {
                return ResourceManager.GetString("PRM_232_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (232-2)&gt;.
        /// </summary>
        public static string PRM_232_2 {
            get {
                return ResourceManager.GetString("PRM_232_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2322_1 {
            get {
                return ResourceManager.GetString("PRM_2322_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] NAMUR pot meter failure (2322-2)&gt;.
        /// </summary>
        public static string PRM_2322_2 {
            get {
                return ResourceManager.GetString("PRM_2322_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2323_1 {
            get {
                return ResourceManager.GetString("PRM_2323_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] NO-NC Fault (2323-2)&gt;.
        /// </summary>
        public static string PRM_2323_2 {
            get {
                return ResourceManager.GetString("PRM_2323_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2324_1 {
            get {
                return ResourceManager.GetString("PRM_2324_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] 0-20 mA Input position or Command fault (2324-2)&gt;.
        /// </summary>
        public static string PRM_2324_2 {
            get {
                return ResourceManager.GetString("PRM_2324_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2325_1 {
            get {
                return ResourceManager.GetString("PRM_2325_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Default position 1 (from Rev 53.54) (2325-2)&gt;.
        /// </summary>
        public static string PRM_2325_2 {
            get {
                return ResourceManager.GetString("PRM_2325_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2327_1 {
            get {
                return ResourceManager.GetString("PRM_2327_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Safety position (2327-2)&gt;.
        /// </summary>
        public static string PRM_2327_2 {
            get {
                return ResourceManager.GetString("PRM_2327_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2328_1 {
            get {
                return ResourceManager.GetString("PRM_2328_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Operation EMERGENCY 1 (from Rev 53.54) (2328-2)&gt;.
        /// </summary>
        public static string PRM_2328_2 {
            get {
                return ResourceManager.GetString("PRM_2328_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2329_1 {
            get {
                return ResourceManager.GetString("PRM_2329_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Operation EMERGENCY 2 (from Rev 53.54) (2329-2)&gt;.
        /// </summary>
        public static string PRM_2329_2 {
            get {
                return ResourceManager.GetString("PRM_2329_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2330_1 {
            get {
                return ResourceManager.GetString("PRM_2330_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Coupling operation actuator (2330-2)&gt;.
        /// </summary>
        public static string PRM_2330_2 {
            get {
                return ResourceManager.GetString("PRM_2330_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2331_1 {
            get {
                return ResourceManager.GetString("PRM_2331_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] PTC-FAULT (from Rev 53.54) (2331-2)&gt;.
        /// </summary>
        public static string PRM_2331_2 {
            get {
                return ResourceManager.GetString("PRM_2331_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2332_1 {
            get {
                return ResourceManager.GetString("PRM_2332_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Reversing contactor monitoring (2332-2)&gt;.
        /// </summary>
        public static string PRM_2332_2 {
            get {
                return ResourceManager.GetString("PRM_2332_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2333_1 {
            get {
                return ResourceManager.GetString("PRM_2333_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] LCD does not reach position 1/2 ESD (from Rev 53.54) (2333-2)&gt;.
        /// </summary>
        public static string PRM_2333_2 {
            get {
                return ResourceManager.GetString("PRM_2333_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2334_1 {
            get {
                return ResourceManager.GetString("PRM_2334_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Time monitoring EMERGENCY operation (from Rev 53.54) (2334-2)&gt;.
        /// </summary>
        public static string PRM_2334_2 {
            get {
                return ResourceManager.GetString("PRM_2334_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2335_1 {
            get {
                return ResourceManager.GetString("PRM_2335_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Pipe damage protection active (2335-2)&gt;.
        /// </summary>
        public static string PRM_2335_2 {
            get {
                return ResourceManager.GetString("PRM_2335_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2336_1 {
            get {
                return ResourceManager.GetString("PRM_2336_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Indicator light alloc. Operation EMERGENCY 1 (from Rev 53.54) (2336-2)&gt;.
        /// </summary>
        public static string PRM_2336_2 {
            get {
                return ResourceManager.GetString("PRM_2336_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2337_1 {
            get {
                return ResourceManager.GetString("PRM_2337_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Indicator light alloc. Operation EMERGENCY 2 (from Rev 53.54) (2337-2)&gt;.
        /// </summary>
        public static string PRM_2337_2 {
            get {
                return ResourceManager.GetString("PRM_2337_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2338_1 {
            get {
                return ResourceManager.GetString("PRM_2338_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Temperature or current: Safety position(2338-2)&gt;.
        /// </summary>
        public static string PRM_2338_2 {
            get {
                return ResourceManager.GetString("PRM_2338_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2339_1 {
            get {
                return ResourceManager.GetString("PRM_2339_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Temperature or current: Operation EMERGENCY 1(from Rev 53.54) (2339-2)&gt;.
        /// </summary>
        public static string PRM_2339_2 {
            get {
                return ResourceManager.GetString("PRM_2339_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2340_1 {
            get {
                return ResourceManager.GetString("PRM_2340_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Failure bus signal lost or (from Rev 53.54) (2340-2)&gt;.
        /// </summary>
        public static string PRM_2340_2 {
            get {
                return ResourceManager.GetString("PRM_2340_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2341_1 {
            get {
                return ResourceManager.GetString("PRM_2341_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Failure bus signal lost or (from Rev 53.54) (2341-2)&gt;.
        /// </summary>
        public static string PRM_2341_2 {
            get {
                return ResourceManager.GetString("PRM_2341_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2343_1 {
            get {
                return ResourceManager.GetString("PRM_2343_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Display test (from Rev 53.54) (2343-2)&gt;.
        /// </summary>
        public static string PRM_2343_2 {
            get {
                return ResourceManager.GetString("PRM_2343_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2344_1 {
            get {
                return ResourceManager.GetString("PRM_2344_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Electronik don&apos;t take open / close major (from Rev 53.54) (2344-2)&gt;.
        /// </summary>
        public static string PRM_2344_2 {
            get {
                return ResourceManager.GetString("PRM_2344_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2345_1 {
            get {
                return ResourceManager.GetString("PRM_2345_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Operating limit reached (from Rev 53.54) (2345-2)&gt;.
        /// </summary>
        public static string PRM_2345_2 {
            get {
                return ResourceManager.GetString("PRM_2345_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2347_1 {
            get {
                return ResourceManager.GetString("PRM_2347_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Motor PTC failure (from Rev 53.54) (2347-2)&gt;.
        /// </summary>
        public static string PRM_2347_2 {
            get {
                return ResourceManager.GetString("PRM_2347_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2348_1 {
            get {
                return ResourceManager.GetString("PRM_2348_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Motor temperature (int.) Safety position(from Rev 53.54) (2348-2)&gt;.
        /// </summary>
        public static string PRM_2348_2 {
            get {
                return ResourceManager.GetString("PRM_2348_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2349_1 {
            get {
                return ResourceManager.GetString("PRM_2349_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Induced limit. Clo.OR Op. (from Rev 53.54) (2349-2)&gt;.
        /// </summary>
        public static string PRM_2349_2 {
            get {
                return ResourceManager.GetString("PRM_2349_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2351_1 {
            get {
                return ResourceManager.GetString("PRM_2351_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Internal device failure (from Rev 53.54) (2351-2)&gt;.
        /// </summary>
        public static string PRM_2351_2 {
            get {
                return ResourceManager.GetString("PRM_2351_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2352_1 {
            get {
                return ResourceManager.GetString("PRM_2352_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Fieldbus has Fbstop set (from Rev 53.54) (2352-2)&gt;.
        /// </summary>
        public static string PRM_2352_2 {
            get {
                return ResourceManager.GetString("PRM_2352_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2353_1 {
            get {
                return ResourceManager.GetString("PRM_2353_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Mains lost phase (2353-2)&gt;.
        /// </summary>
        public static string PRM_2353_2 {
            get {
                return ResourceManager.GetString("PRM_2353_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2354_1 {
            get {
                return ResourceManager.GetString("PRM_2354_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2355_1 {
            get {
                return ResourceManager.GetString("PRM_2355_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2356_1 {
            get {
                return ResourceManager.GetString("PRM_2356_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2357_1 {
            get {
                return ResourceManager.GetString("PRM_2357_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2358_1 {
            get {
                return ResourceManager.GetString("PRM_2358_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Group failure LSC. (2358-2)&gt;.
        /// </summary>
        public static string PRM_2358_2 {
            get {
                return ResourceManager.GetString("PRM_2358_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_236_1 {
            get {
                return ResourceManager.GetString("PRM_236_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (236-2)&gt;.
        /// </summary>
        public static string PRM_236_2 {
            get {
                return ResourceManager.GetString("PRM_236_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2360_1 {
            get {
                return ResourceManager.GetString("PRM_2360_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (2360-2)&gt;.
        /// </summary>
        public static string PRM_2360_2 {
            get {
                return ResourceManager.GetString("PRM_2360_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2361_1 {
            get {
                return ResourceManager.GetString("PRM_2361_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Safety position. (2361-2)&gt;.
        /// </summary>
        public static string PRM_2361_2 {
            get {
                return ResourceManager.GetString("PRM_2361_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2362_1 {
            get {
                return ResourceManager.GetString("PRM_2362_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Operation EMERGENCY 1. (2362-2)&gt;.
        /// </summary>
        public static string PRM_2362_2 {
            get {
                return ResourceManager.GetString("PRM_2362_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2363_1 {
            get {
                return ResourceManager.GetString("PRM_2363_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2364_1 {
            get {
                return ResourceManager.GetString("PRM_2364_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2365_1 {
            get {
                return ResourceManager.GetString("PRM_2365_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2366_1 {
            get {
                return ResourceManager.GetString("PRM_2366_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2367_1 {
            get {
                return ResourceManager.GetString("PRM_2367_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2367_2 {
            get {
                return ResourceManager.GetString("PRM_2367_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2369_1 {
            get {
                return ResourceManager.GetString("PRM_2369_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] not used. (2369-2)&gt;.
        /// </summary>
        public static string PRM_2369_2 {
            get {
                return ResourceManager.GetString("PRM_2369_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_237_1 {
            get {
                return ResourceManager.GetString("PRM_237_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] Fail-safe &lt;bw&gt; mode. (237-2)&gt;.
        /// </summary>
        public static string PRM_237_2 {
            get {
                return ResourceManager.GetString("PRM_237_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2370_1 {
            get {
                return ResourceManager.GetString("PRM_2370_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Not defined. (2370-2)&gt;.
        /// </summary>
        public static string PRM_2370_2 {
            get {
                return ResourceManager.GetString("PRM_2370_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2371_1 {
            get {
                return ResourceManager.GetString("PRM_2371_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Not defined. (2371-2)&gt;.
        /// </summary>
        public static string PRM_2371_2 {
            get {
                return ResourceManager.GetString("PRM_2371_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2372_1 {
            get {
                return ResourceManager.GetString("PRM_2372_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [04h] Not defined. (2372-2)&gt;.
        /// </summary>
        public static string PRM_2372_2 {
            get {
                return ResourceManager.GetString("PRM_2372_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2373_1 {
            get {
                return ResourceManager.GetString("PRM_2373_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [04h] Not defined. (2373-2)&gt;.
        /// </summary>
        public static string PRM_2373_2 {
            get {
                return ResourceManager.GetString("PRM_2373_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2374_1 {
            get {
                return ResourceManager.GetString("PRM_2374_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2375_1 {
            get {
                return ResourceManager.GetString("PRM_2375_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2376_1 {
            get {
                return ResourceManager.GetString("PRM_2376_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2377_1 {
            get {
                return ResourceManager.GetString("PRM_2377_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2378_1 {
            get {
                return ResourceManager.GetString("PRM_2378_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2379_1 {
            get {
                return ResourceManager.GetString("PRM_2379_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_238_1 {
            get {
                return ResourceManager.GetString("PRM_238_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (238-2)&gt;.
        /// </summary>
        public static string PRM_238_2 {
            get {
                return ResourceManager.GetString("PRM_238_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2380_1 {
            get {
                return ResourceManager.GetString("PRM_2380_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2381_1 {
            get {
                return ResourceManager.GetString("PRM_2381_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2382_1 {
            get {
                return ResourceManager.GetString("PRM_2382_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] not used. (2382-2)&gt;.
        /// </summary>
        public static string PRM_2382_2 {
            get {
                return ResourceManager.GetString("PRM_2382_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2383_1 {
            get {
                return ResourceManager.GetString("PRM_2383_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Safety position (2383-2)&gt;.
        /// </summary>
        public static string PRM_2383_2 {
            get {
                return ResourceManager.GetString("PRM_2383_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2384_1 {
            get {
                return ResourceManager.GetString("PRM_2384_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Operation EMERGENCY 1 (2384-2)&gt;.
        /// </summary>
        public static string PRM_2384_2 {
            get {
                return ResourceManager.GetString("PRM_2384_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2385_1 {
            get {
                return ResourceManager.GetString("PRM_2385_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Operation EMERGENCY 2 (2385-2)&gt;.
        /// </summary>
        public static string PRM_2385_2 {
            get {
                return ResourceManager.GetString("PRM_2385_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2387_1 {
            get {
                return ResourceManager.GetString("PRM_2387_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] PTC-FAULT (2387-2)&gt;.
        /// </summary>
        public static string PRM_2387_2 {
            get {
                return ResourceManager.GetString("PRM_2387_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2388_1 {
            get {
                return ResourceManager.GetString("PRM_2388_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Reversing contactor monitoring (2388-2)&gt;.
        /// </summary>
        public static string PRM_2388_2 {
            get {
                return ResourceManager.GetString("PRM_2388_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2389_1 {
            get {
                return ResourceManager.GetString("PRM_2389_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] LCD doesn&apos;t reach position 1/2 ESD positi (2389-2)&gt;.
        /// </summary>
        public static string PRM_2389_2 {
            get {
                return ResourceManager.GetString("PRM_2389_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_239_1 {
            get {
                return ResourceManager.GetString("PRM_239_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (239-2)&gt;.
        /// </summary>
        public static string PRM_239_2 {
            get {
                return ResourceManager.GetString("PRM_239_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2392_1 {
            get {
                return ResourceManager.GetString("PRM_2392_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2393_1 {
            get {
                return ResourceManager.GetString("PRM_2393_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] BUS-TIMEOUT (2393-2)&gt;.
        /// </summary>
        public static string PRM_2393_2 {
            get {
                return ResourceManager.GetString("PRM_2393_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2394_1 {
            get {
                return ResourceManager.GetString("PRM_2394_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Electronics temperature &lt; warning range (2394-2)&gt;.
        /// </summary>
        public static string PRM_2394_2 {
            get {
                return ResourceManager.GetString("PRM_2394_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2395_1 {
            get {
                return ResourceManager.GetString("PRM_2395_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [08h] Electronics temperature &gt; warning range (2395-2)&gt;.
        /// </summary>
        public static string PRM_2395_2 {
            get {
                return ResourceManager.GetString("PRM_2395_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2396_1 {
            get {
                return ResourceManager.GetString("PRM_2396_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Motor temperature (ext) Warning (2396-2)&gt;.
        /// </summary>
        public static string PRM_2396_2 {
            get {
                return ResourceManager.GetString("PRM_2396_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2397_1 {
            get {
                return ResourceManager.GetString("PRM_2397_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Induced limit Clo.OR Op. (2397-2)&gt;.
        /// </summary>
        public static string PRM_2397_2 {
            get {
                return ResourceManager.GetString("PRM_2397_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2398_1 {
            get {
                return ResourceManager.GetString("PRM_2398_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Command NC contact (2398-2)&gt;.
        /// </summary>
        public static string PRM_2398_2 {
            get {
                return ResourceManager.GetString("PRM_2398_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2399_1 {
            get {
                return ResourceManager.GetString("PRM_2399_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [10h] Command NO contact (2399-2)&gt;.
        /// </summary>
        public static string PRM_2399_2 {
            get {
                return ResourceManager.GetString("PRM_2399_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_240_1 {
            get {
                return ResourceManager.GetString("PRM_240_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (240-2)&gt;.
        /// </summary>
        public static string PRM_240_2 {
            get {
                return ResourceManager.GetString("PRM_240_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2400_1 {
            get {
                return ResourceManager.GetString("PRM_2400_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Operating limit reached (2400-2)&gt;.
        /// </summary>
        public static string PRM_2400_2 {
            get {
                return ResourceManager.GetString("PRM_2400_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2401_1 {
            get {
                return ResourceManager.GetString("PRM_2401_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [12h] Motor PTC fault (2401-2)&gt;.
        /// </summary>
        public static string PRM_2401_2 {
            get {
                return ResourceManager.GetString("PRM_2401_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2402_1 {
            get {
                return ResourceManager.GetString("PRM_2402_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [13h] Motor temperature (int) Warning (2402-2)&gt;.
        /// </summary>
        public static string PRM_2402_2 {
            get {
                return ResourceManager.GetString("PRM_2402_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2404_1 {
            get {
                return ResourceManager.GetString("PRM_2404_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Internal device fault (2404-2)&gt;.
        /// </summary>
        public static string PRM_2404_2 {
            get {
                return ResourceManager.GetString("PRM_2404_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2405_1 {
            get {
                return ResourceManager.GetString("PRM_2405_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [15h] PROFIBUS has actuator parameterized (2405-2)&gt;.
        /// </summary>
        public static string PRM_2405_2 {
            get {
                return ResourceManager.GetString("PRM_2405_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2406_1 {
            get {
                return ResourceManager.GetString("PRM_2406_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [14h] Mains current/torque phase missing (2406-2)&gt;.
        /// </summary>
        public static string PRM_2406_2 {
            get {
                return ResourceManager.GetString("PRM_2406_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2407_1 {
            get {
                return ResourceManager.GetString("PRM_2407_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [11h] Command signal present Auto/Fieldbus only (2407-2)&gt;.
        /// </summary>
        public static string PRM_2407_2 {
            get {
                return ResourceManager.GetString("PRM_2407_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2409_1 {
            get {
                return ResourceManager.GetString("PRM_2409_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] no fail reset (2409-2)&gt;.
        /// </summary>
        public static string PRM_2409_2 {
            get {
                return ResourceManager.GetString("PRM_2409_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_241_1 {
            get {
                return ResourceManager.GetString("PRM_241_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [0h] not used. (241-2)&gt;.
        /// </summary>
        public static string PRM_241_2 {
            get {
                return ResourceManager.GetString("PRM_241_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2410_1 {
            get {
                return ResourceManager.GetString("PRM_2410_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [31h] Group failure indication (incl. path to field) (2410-2)&gt;.
        /// </summary>
        public static string PRM_2410_2 {
            get {
                return ResourceManager.GetString("PRM_2410_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2411_1 {
            get {
                return ResourceManager.GetString("PRM_2411_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [16h] Temporary warning since last start-up (2411-2)&gt;.
        /// </summary>
        public static string PRM_2411_2 {
            get {
                return ResourceManager.GetString("PRM_2411_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2412_1 {
            get {
                return ResourceManager.GetString("PRM_2412_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] No warning present since last start-up. (2412-2)&gt;.
        /// </summary>
        public static string PRM_2412_2 {
            get {
                return ResourceManager.GetString("PRM_2412_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2413_1 {
            get {
                return ResourceManager.GetString("PRM_2413_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] no warning present since last start-up. (2413-2)&gt;.
        /// </summary>
        public static string PRM_2413_2 {
            get {
                return ResourceManager.GetString("PRM_2413_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2414_1 {
            get {
                return ResourceManager.GetString("PRM_2414_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to [00h] No warning present since start-up. (2414-2)&gt;.
        /// </summary>
        public static string PRM_2414_2 {
            get {
                return ResourceManager.GetString("PRM_2414_2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;
        /// </summary>
        public static string PRM_2415_1 {
            get {
                return ResourceManager.GetString("PRM_2415_1", resourceCulture);
            }
        }
    }
}
