namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string TYP_2251_1 {
            get {
                return ResourceManager.GetString("TYP_2251_1", resourceCulture);
            }
        }
        
        public static string TYP_2251_2 {
            get {
                return ResourceManager.GetString("TYP_2251_2", resourceCulture);
            }
        }
        
        public static string TYP_2252_1 {
            get {
                return ResourceManager.GetString("TYP_2252_1", resourceCulture);
            }
        }
        
        public static string TYP_2252_2 {
            get {
                return ResourceManager.GetString("TYP_2252_2", resourceCulture);
            }
        }
        
        public static string TYP_2253_1 {
            get {
                return ResourceManager.GetString("TYP_2253_1", resourceCulture);
            }
        }
        
        public static string TYP_2253_2 {
            get {
                return ResourceManager.GetString("TYP_2253_2", resourceCulture);
            }
        }
        
        public static string TYP_2254_1 {
            get {
                return ResourceManager.GetString("TYP_2254_1", resourceCulture);
            }
        }
        
        public static string TYP_2254_2 {
            get {
                return ResourceManager.GetString("TYP_2254_2", resourceCulture);
            }
        }
        
        public static string TYP_2256_1 {
            get {
                return ResourceManager.GetString("TYP_2256_1", resourceCulture);
            }
        }
        
        public static string TYP_2257_1 {
            get {
                return ResourceManager.GetString("TYP_2257_1", resourceCulture);
            }
        }
        
        public static string TYP_2259_1 {
            get {
                return ResourceManager.GetString("TYP_2259_1", resourceCulture);
            }
        }
        
        public static string TYP_2263_1 {
            get {
                return ResourceManager.GetString("TYP_2263_1", resourceCulture);
            }
        }
        
        public static string TYP_2265_1 {
            get {
                return ResourceManager.GetString("TYP_2265_1", resourceCulture);
            }
        }
        
        public static string TYP_2267_1 {
            get {
                return ResourceManager.GetString("TYP_2267_1", resourceCulture);
            }
        }
        
        public static string TYP_2268_1 {
            get {
                return ResourceManager.GetString("TYP_2268_1", resourceCulture);
            }
        }
        
        public static string TYP_2268_2 {
            get {
                return ResourceManager.GetString("TYP_2268_2", resourceCulture);
            }
        }
        
        public static string TYP_2269_1 {
            get {
                return ResourceManager.GetString("TYP_2269_1", resourceCulture);
            }
        }
        
        public static string TYP_2269_2 {
            get {
                return ResourceManager.GetString("TYP_2269_2", resourceCulture);
            }
        }
        
        public static string TYP_2270_1 {
            get {
                return ResourceManager.GetString("TYP_2270_1", resourceCulture);
            }
        }
        
        public static string TYP_2270_2 {
            get {
                return ResourceManager.GetString("TYP_2270_2", resourceCulture);
            }
        }
        
        public static string TYP_2271_1 {
            get {
                return ResourceManager.GetString("TYP_2271_1", resourceCulture);
            }
        }
        
        public static string TYP_2271_2 {
            get {
                return ResourceManager.GetString("TYP_2271_2", resourceCulture);
            }
        }
        
        public static string TYP_2272_1 {
            get {
                return ResourceManager.GetString("TYP_2272_1", resourceCulture);
            }
        }
        
        public static string TYP_2272_2 {
            get {
                return ResourceManager.GetString("TYP_2272_2", resourceCulture);
            }
        }
        
        public static string TYP_2273_1 {
            get {
                return ResourceManager.GetString("TYP_2273_1", resourceCulture);
            }
        }
        
        public static string TYP_2273_2 {
            get {
                return ResourceManager.GetString("TYP_2273_2", resourceCulture);
            }
        }
        
        public static string TYP_2274_1 {
            get {
                return ResourceManager.GetString("TYP_2274_1", resourceCulture);
            }
        }
        
        public static string TYP_2274_2 {
            get {
                return ResourceManager.GetString("TYP_2274_2", resourceCulture);
            }
        }
        
        public static string TYP_2275_1 {
            get {
                return ResourceManager.GetString("TYP_2275_1", resourceCulture);
            }
        }
        
        public static string TYP_2275_2 {
            get {
                return ResourceManager.GetString("TYP_2275_2", resourceCulture);
            }
        }
        
        public static string TYP_2278_1 {
            get {
                return ResourceManager.GetString("TYP_2278_1", resourceCulture);
            }
        }
        
        public static string TYP_2279_1 {
            get {
                return ResourceManager.GetString("TYP_2279_1", resourceCulture);
            }
        }
        
        public static string TYP_2280_1 {
            get {
                return ResourceManager.GetString("TYP_2280_1", resourceCulture);
            }
        }
        
        public static string TYP_2282_1 {
            get {
                return ResourceManager.GetString("TYP_2282_1", resourceCulture);
            }
        }
        
        public static string TYP_2283_1 {
            get {
                return ResourceManager.GetString("TYP_2283_1", resourceCulture);
            }
        }
        
        public static string TYP_2284_1 {
            get {
                return ResourceManager.GetString("TYP_2284_1", resourceCulture);
            }
        }
        
        public static string TYP_2285_1 {
            get {
                return ResourceManager.GetString("TYP_2285_1", resourceCulture);
            }
        }
        
        public static string TYP_2286_1 {
            get {
                return ResourceManager.GetString("TYP_2286_1", resourceCulture);
            }
        }
        
        public static string TYP_2287_1 {
            get {
                return ResourceManager.GetString("TYP_2287_1", resourceCulture);
            }
        }
        
        public static string TYP_2288_1 {
            get {
                return ResourceManager.GetString("TYP_2288_1", resourceCulture);
            }
        }
        
        public static string TYP_2289_1 {
            get {
                return ResourceManager.GetString("TYP_2289_1", resourceCulture);
            }
        }
        
        public static string TYP_2290_1 {
            get {
                return ResourceManager.GetString("TYP_2290_1", resourceCulture);
            }
        }
        
        public static string TYP_2291_1 {
            get {
                return ResourceManager.GetString("TYP_2291_1", resourceCulture);
            }
        }
        
        public static string TYP_2292_1 {
            get {
                return ResourceManager.GetString("TYP_2292_1", resourceCulture);
            }
        }
        
        public static string TYP_2293_1 {
            get {
                return ResourceManager.GetString("TYP_2293_1", resourceCulture);
            }
        }
        
        public static string TYP_2294_1 {
            get {
                return ResourceManager.GetString("TYP_2294_1", resourceCulture);
            }
        }
        
        public static string TYP_2295_1 {
            get {
                return ResourceManager.GetString("TYP_2295_1", resourceCulture);
            }
        }
        
        public static string TYP_2296_1 {
            get {
                return ResourceManager.GetString("TYP_2296_1", resourceCulture);
            }
        }
        
        public static string TYP_2297_1 {
            get {
                return ResourceManager.GetString("TYP_2297_1", resourceCulture);
            }
        }
        
        public static string TYP_2298_1 {
            get {
                return ResourceManager.GetString("TYP_2298_1", resourceCulture);
            }
        }
        
        public static string TYP_2299_1 {
            get {
                return ResourceManager.GetString("TYP_2299_1", resourceCulture);
            }
        }
        
        public static string TYP_2300_1 {
            get {
                return ResourceManager.GetString("TYP_2300_1", resourceCulture);
            }
        }
        
        public static string TYP_2301_1 {
            get {
                return ResourceManager.GetString("TYP_2301_1", resourceCulture);
            }
        }
        
        public static string TYP_2302_1 {
            get {
                return ResourceManager.GetString("TYP_2302_1", resourceCulture);
            }
        }
        
        public static string TYP_2303_1 {
            get {
                return ResourceManager.GetString("TYP_2303_1", resourceCulture);
            }
        }
        
        public static string TYP_2304_1 {
            get {
                return ResourceManager.GetString("TYP_2304_1", resourceCulture);
            }
        }
        
        public static string TYP_2305_1 {
            get {
                return ResourceManager.GetString("TYP_2305_1", resourceCulture);
            }
        }
        
        public static string TYP_2306_1 {
            get {
                return ResourceManager.GetString("TYP_2306_1", resourceCulture);
            }
        }
        
        public static string TYP_2307_1 {
            get {
                return ResourceManager.GetString("TYP_2307_1", resourceCulture);
            }
        }
        
        public static string TYP_2308_1 {
            get {
                return ResourceManager.GetString("TYP_2308_1", resourceCulture);
            }
        }
        
        public static string TYP_2309_1 {
            get {
                return ResourceManager.GetString("TYP_2309_1", resourceCulture);
            }
        }
        
        public static string TYP_2310_1 {
            get {
                return ResourceManager.GetString("TYP_2310_1", resourceCulture);
            }
        }
        
        public static string TYP_2311_1 {
            get {
                return ResourceManager.GetString("TYP_2311_1", resourceCulture);
            }
        }
        
        public static string TYP_2312_1 {
            get {
                return ResourceManager.GetString("TYP_2312_1", resourceCulture);
            }
        }
        
        public static string TYP_2313_1 {
            get {
                return ResourceManager.GetString("TYP_2313_1", resourceCulture);
            }
        }
        
        public static string TYP_2315_1 {
            get {
                return ResourceManager.GetString("TYP_2315_1", resourceCulture);
            }
        }
        
        public static string TYP_2316_1 {
            get {
                return ResourceManager.GetString("TYP_2316_1", resourceCulture);
            }
        }
        
        public static string TYP_2317_1 {
            get {
                return ResourceManager.GetString("TYP_2317_1", resourceCulture);
            }
        }
        
        public static string TYP_2318_1 {
            get {
                return ResourceManager.GetString("TYP_2318_1", resourceCulture);
            }
        }
        
        public static string TYP_2319_1 {
            get {
                return ResourceManager.GetString("TYP_2319_1", resourceCulture);
            }
        }
        
        public static string TYP_232_1 {
            get {
                return ResourceManager.GetString("TYP_232_1", resourceCulture);
            }
        }
        
        public static string TYP_232_2 {
            get {
                return ResourceManager.GetString("TYP_232_2", resourceCulture);
            }
        }
        
        public static string TYP_2320_1 {
            get {
                return ResourceManager.GetString("TYP_2320_1", resourceCulture);
            }
        }
        
        public static string TYP_2321_1 {
            get {
                return ResourceManager.GetString("TYP_2321_1", resourceCulture);
            }
        }
        
        public static string TYP_2322_1 {
            get {
                return ResourceManager.GetString("TYP_2322_1", resourceCulture);
            }
        }
        
        public static string TYP_2323_1 {
            get {
                return ResourceManager.GetString("TYP_2323_1", resourceCulture);
            }
        }
        
        public static string TYP_2324_1 {
            get {
                return ResourceManager.GetString("TYP_2324_1", resourceCulture);
            }
        }
        
        public static string TYP_2325_1 {
            get {
                return ResourceManager.GetString("TYP_2325_1", resourceCulture);
            }
        }
        
        public static string TYP_2326_1 {
            get {
                return ResourceManager.GetString("TYP_2326_1", resourceCulture);
            }
        }
        
        public static string TYP_2327_1 {
            get {
                return ResourceManager.GetString("TYP_2327_1", resourceCulture);
            }
        }
        
        public static string TYP_2328_1 {
            get {
                return ResourceManager.GetString("TYP_2328_1", resourceCulture);
            }
        }
        
        public static string TYP_2329_1 {
            get {
                return ResourceManager.GetString("TYP_2329_1", resourceCulture);
            }
        }
        
        public static string TYP_233_1 {
            get {
                return ResourceManager.GetString("TYP_233_1", resourceCulture);
            }
        }
        
        public static string TYP_233_2 {
            get {
                return ResourceManager.GetString("TYP_233_2", resourceCulture);
            }
        }
        
        public static string TYP_2330_1 {
            get {
                return ResourceManager.GetString("TYP_2330_1", resourceCulture);
            }
        }
        
        public static string TYP_2331_1 {
            get {
                return ResourceManager.GetString("TYP_2331_1", resourceCulture);
            }
        }
        
        public static string TYP_2332_1 {
            get {
                return ResourceManager.GetString("TYP_2332_1", resourceCulture);
            }
        }
        
        public static string TYP_2333_1 {
            get {
                return ResourceManager.GetString("TYP_2333_1", resourceCulture);
            }
        }
        
        public static string TYP_2335_1 {
            get {
                return ResourceManager.GetString("TYP_2335_1", resourceCulture);
            }
        }
        
        public static string TYP_2336_1 {
            get {
                return ResourceManager.GetString("TYP_2336_1", resourceCulture);
            }
        }
        
        public static string TYP_2339_1 {
            get {
                return ResourceManager.GetString("TYP_2339_1", resourceCulture);
            }
        }
        
        public static string TYP_2340_1 {
            get {
                return ResourceManager.GetString("TYP_2340_1", resourceCulture);
            }
        }
        
        public static string TYP_2341_1 {
            get {
                return ResourceManager.GetString("TYP_2341_1", resourceCulture);
            }
        }
        
        public static string TYP_2342_1 {
            get {
                return ResourceManager.GetString("TYP_2342_1", resourceCulture);
            }
        }
        
        public static string TYP_2343_1 {
            get {
                return ResourceManager.GetString("TYP_2343_1", resourceCulture);
            }
        }
        
        public static string TYP_2344_1 {
            get {
                return ResourceManager.GetString("TYP_2344_1", resourceCulture);
            }
        }
        
        public static string TYP_2345_1 {
            get {
                return ResourceManager.GetString("TYP_2345_1", resourceCulture);
            }
        }
        
        public static string TYP_2346_1 {
            get {
                return ResourceManager.GetString("TYP_2346_1", resourceCulture);
            }
        }
        
        public static string TYP_2347_1 {
            get {
                return ResourceManager.GetString("TYP_2347_1", resourceCulture);
            }
        }
        
        public static string TYP_2348_1 {
            get {
                return ResourceManager.GetString("TYP_2348_1", resourceCulture);
            }
        }
        
        public static string TYP_2349_1 {
            get {
                return ResourceManager.GetString("TYP_2349_1", resourceCulture);
            }
        }
        
        public static string TYP_235_1 {
            get {
                return ResourceManager.GetString("TYP_235_1", resourceCulture);
            }
        }
        
        public static string TYP_2350_1 {
            get {
                return ResourceManager.GetString("TYP_2350_1", resourceCulture);
            }
        }
        
        public static string TYP_2351_1 {
            get {
                return ResourceManager.GetString("TYP_2351_1", resourceCulture);
            }
        }
        
        public static string TYP_2352_1 {
            get {
                return ResourceManager.GetString("TYP_2352_1", resourceCulture);
            }
        }
        
        public static string TYP_2353_1 {
            get {
                return ResourceManager.GetString("TYP_2353_1", resourceCulture);
            }
        }
        
        public static string TYP_2354_1 {
            get {
                return ResourceManager.GetString("TYP_2354_1", resourceCulture);
            }
        }
        
        public static string TYP_2355_1 {
            get {
                return ResourceManager.GetString("TYP_2355_1", resourceCulture);
            }
        }
        
        public static string TYP_2356_1 {
            get {
                return ResourceManager.GetString("TYP_2356_1", resourceCulture);
            }
        }
        
        public static string TYP_2357_1 {
            get {
                return ResourceManager.GetString("TYP_2357_1", resourceCulture);
            }
        }
        
        public static string TYP_2358_1 {
            get {
                return ResourceManager.GetString("TYP_2358_1", resourceCulture);
            }
        }
        
        public static string TYP_2359_1 {
            get {
                return ResourceManager.GetString("TYP_2359_1", resourceCulture);
            }
        }
        
        public static string TYP_2360_1 {
            get {
                return ResourceManager.GetString("TYP_2360_1", resourceCulture);
            }
        }
        
        public static string TYP_2361_1 {
            get {
                return ResourceManager.GetString("TYP_2361_1", resourceCulture);
            }
        }
        
        public static string TYP_2362_1 {
            get {
                return ResourceManager.GetString("TYP_2362_1", resourceCulture);
            }
        }
        
        public static string TYP_2363_1 {
            get {
                return ResourceManager.GetString("TYP_2363_1", resourceCulture);
            }
        }
        
        public static string TYP_2364_1 {
            get {
                return ResourceManager.GetString("TYP_2364_1", resourceCulture);
            }
        }
        
        public static string TYP_2365_1 {
            get {
                return ResourceManager.GetString("TYP_2365_1", resourceCulture);
            }
        }
        
        public static string TYP_2366_1 {
            get {
                return ResourceManager.GetString("TYP_2366_1", resourceCulture);
            }
        }
        
        public static string TYP_2367_1 {
            get {
                return ResourceManager.GetString("TYP_2367_1", resourceCulture);
            }
        }
        
        public static string TYP_2368_1 {
            get {
                return ResourceManager.GetString("TYP_2368_1", resourceCulture);
            }
        }
        
        public static string TYP_237_1 {
            get {
                return ResourceManager.GetString("TYP_237_1", resourceCulture);
            }
        }
        
        public static string TYP_2370_1 {
            get {
                return ResourceManager.GetString("TYP_2370_1", resourceCulture);
            }
        }
        
        public static string TYP_2371_1 {
            get {
                return ResourceManager.GetString("TYP_2371_1", resourceCulture);
            }
        }
        
        public static string TYP_2372_1 {
            get {
                return ResourceManager.GetString("TYP_2372_1", resourceCulture);
            }
        }
        
        public static string TYP_2373_1 {
            get {
                return ResourceManager.GetString("TYP_2373_1", resourceCulture);
            }
        }
        
        public static string TYP_2374_1 {
            get {
                return ResourceManager.GetString("TYP_2374_1", resourceCulture);
            }
        }
        
        public static string TYP_2375_1 {
            get {
                return ResourceManager.GetString("TYP_2375_1", resourceCulture);
            }
        }
        
        public static string TYP_2376_1 {
            get {
                return ResourceManager.GetString("TYP_2376_1", resourceCulture);
            }
        }
        
        public static string TYP_2377_1 {
            get {
                return ResourceManager.GetString("TYP_2377_1", resourceCulture);
            }
        }
        
        public static string TYP_2378_1 {
            get {
                return ResourceManager.GetString("TYP_2378_1", resourceCulture);
            }
        }
        
        public static string TYP_2379_1 {
            get {
                return ResourceManager.GetString("TYP_2379_1", resourceCulture);
            }
        }
        
        public static string TYP_238_1 {
            get {
                return ResourceManager.GetString("TYP_238_1", resourceCulture);
            }
        }
        
        public static string TYP_2380_1 {
            get {
                return ResourceManager.GetString("TYP_2380_1", resourceCulture);
            }
        }
        
        public static string TYP_2381_1 {
            get {
                return ResourceManager.GetString("TYP_2381_1", resourceCulture);
            }
        }
        
        public static string TYP_2382_1 {
            get {
                return ResourceManager.GetString("TYP_2382_1", resourceCulture);
            }
        }
        
        public static string TYP_2383_1 {
            get {
                return ResourceManager.GetString("TYP_2383_1", resourceCulture);
            }
        }
        
        public static string TYP_2384_1 {
            get {
                return ResourceManager.GetString("TYP_2384_1", resourceCulture);
            }
        }
        
        public static string TYP_2385_1 {
            get {
                return ResourceManager.GetString("TYP_2385_1", resourceCulture);
            }
        }
        
        public static string TYP_2386_1 {
            get {
                return ResourceManager.GetString("TYP_2386_1", resourceCulture);
            }
        }
        
        public static string TYP_2387_1 {
            get {
                return ResourceManager.GetString("TYP_2387_1", resourceCulture);
            }
        }
        
        public static string TYP_2388_1 {
            get {
                return ResourceManager.GetString("TYP_2388_1", resourceCulture);
            }
        }
        
        public static string TYP_2389_1 {
            get {
                return ResourceManager.GetString("TYP_2389_1", resourceCulture);
            }
        }
        
        public static string TYP_2390_1 {
            get {
                return ResourceManager.GetString("TYP_2390_1", resourceCulture);
            }
        }
        
        public static string TYP_2391_1 {
            get {
                return ResourceManager.GetString("TYP_2391_1", resourceCulture);
            }
        }
        
        public static string TYP_2392_1 {
            get {
                return ResourceManager.GetString("TYP_2392_1", resourceCulture);
            }
        }
        
        public static string TYP_2393_1 {
            get {
                return ResourceManager.GetString("TYP_2393_1", resourceCulture);
            }
        }
        
        public static string TYP_2394_1 {
            get {
                return ResourceManager.GetString("TYP_2394_1", resourceCulture);
            }
        }
        
        public static string TYP_2395_1 {
            get {
                return ResourceManager.GetString("TYP_2395_1", resourceCulture);
            }
        }
        
        public static string TYP_2396_1 {
            get {
                return ResourceManager.GetString("TYP_2396_1", resourceCulture);
            }
        }
        
        public static string TYP_2397_1 {
            get {
                return ResourceManager.GetString("TYP_2397_1", resourceCulture);
            }
        }
        
        public static string TYP_2398_1 {
            get {
                return ResourceManager.GetString("TYP_2398_1", resourceCulture);
            }
        }
        
        public static string TYP_2399_1 {
            get {
                return ResourceManager.GetString("TYP_2399_1", resourceCulture);
            }
        }
        
        public static string TYP_240_1 {
            get {
                return ResourceManager.GetString("TYP_240_1", resourceCulture);
            }
        }
        
        public static string TYP_2400_1 {
            get {
                return ResourceManager.GetString("TYP_2400_1", resourceCulture);
            }
        }
        
        public static string TYP_2401_1 {
            get {
                return ResourceManager.GetString("TYP_2401_1", resourceCulture);
            }
        }
        
        public static string TYP_2403_1 {
            get {
                return ResourceManager.GetString("TYP_2403_1", resourceCulture);
            }
        }
        
        public static string TYP_2404_1 {
            get {
                return ResourceManager.GetString("TYP_2404_1", resourceCulture);
            }
        }
        
        public static string TYP_2405_1 {
            get {
                return ResourceManager.GetString("TYP_2405_1", resourceCulture);
            }
        }
        
        public static string TYP_2406_1 {
            get {
                return ResourceManager.GetString("TYP_2406_1", resourceCulture);
            }
        }
        
        public static string TYP_2407_1 {
            get {
                return ResourceManager.GetString("TYP_2407_1", resourceCulture);
            }
        }
        
        public static string TYP_2408_1 {
            get {
                return ResourceManager.GetString("TYP_2408_1", resourceCulture);
            }
        }
        
        public static string TYP_2409_1 {
            get {
                return ResourceManager.GetString("TYP_2409_1", resourceCulture);
            }
        }
        
        public static string TYP_241_1 {
            get {
                return ResourceManager.GetString("TYP_241_1", resourceCulture);
            }
        }
        
        public static string TYP_2410_1 {
            get {
                return ResourceManager.GetString("TYP_2410_1", resourceCulture);
            }
        }
        
        public static string TYP_2411_1 {
            get {
                return ResourceManager.GetString("TYP_2411_1", resourceCulture);
            }
        }
        
        public static string TYP_2412_1 {
            get {
                return ResourceManager.GetString("TYP_2412_1", resourceCulture);
            }
        }
        
        public static string TYP_2413_1 {
            get {
                return ResourceManager.GetString("TYP_2413_1", resourceCulture);
            }
        }
        
        public static string TYP_2414_1 {
            get {
                return ResourceManager.GetString("TYP_2414_1", resourceCulture);
            }
        }
        
        public static string TYP_2415_1 {
            get {
                return ResourceManager.GetString("TYP_2415_1", resourceCulture);
            }
        }
        
        public static string TYP_2416_1 {
            get {
                return ResourceManager.GetString("TYP_2416_1", resourceCulture);
            }
        }
        
        public static string TYP_2417_1 {
            get {
                return ResourceManager.GetString("TYP_2417_1", resourceCulture);
            }
        }
        
        public static string TYP_2418_1 {
            get {
                return ResourceManager.GetString("TYP_2418_1", resourceCulture);
            }
        }
        
        public static string TYP_2419_1 {
            get {
                return ResourceManager.GetString("TYP_2419_1", resourceCulture);
            }
        }
        
        public static string TYP_242_1 {
            get {
                return ResourceManager.GetString("TYP_242_1", resourceCulture);
            }
        }
        
        public static string TYP_2420_1 {
            get {
                return ResourceManager.GetString("TYP_2420_1", resourceCulture);
            }
        }
        
        public static string TYP_2421_1 {
            get {
                return ResourceManager.GetString("TYP_2421_1", resourceCulture);
            }
        }
        
        public static string TYP_2422_1 {
            get {
                return ResourceManager.GetString("TYP_2422_1", resourceCulture);
            }
        }
        
        public static string TYP_2423_1 {
            get {
                return ResourceManager.GetString("TYP_2423_1", resourceCulture);
            }
        }
        
        public static string TYP_2424_1 {
            get {
                return ResourceManager.GetString("TYP_2424_1", resourceCulture);
            }
        }
        
        public static string TYP_2425_1 {
            get {
                return ResourceManager.GetString("TYP_2425_1", resourceCulture);
            }
        }
        
        public static string TYP_2426_1 {
            get {
                return ResourceManager.GetString("TYP_2426_1", resourceCulture);
            }
        }
        
        public static string TYP_2427_1 {
            get {
                return ResourceManager.GetString("TYP_2427_1", resourceCulture);
            }
        }
        
        public static string TYP_2428_1 {
            get {
                return ResourceManager.GetString("TYP_2428_1", resourceCulture);
            }
        }
        
        public static string TYP_2429_1 {
            get {
                return ResourceManager.GetString("TYP_2429_1", resourceCulture);
            }
        }
        
        public static string TYP_243_1 {
            get {
                return ResourceManager.GetString("TYP_243_1", resourceCulture);
            }
        }
        
        public static string TYP_2430_1 {
            get {
                return ResourceManager.GetString("TYP_2430_1", resourceCulture);
            }
        }
        
        public static string TYP_2431_1 {
            get {
                return ResourceManager.GetString("TYP_2431_1", resourceCulture);
            }
        }
        
        public static string TYP_2432_1 {
            get {
                return ResourceManager.GetString("TYP_2432_1", resourceCulture);
            }
        }
        
        public static string TYP_2433_1 {
            get {
                return ResourceManager.GetString("TYP_2433_1", resourceCulture);
            }
        }
        
        public static string TYP_2434_1 {
            get {
                return ResourceManager.GetString("TYP_2434_1", resourceCulture);
            }
        }
        
        public static string TYP_2436_1 {
            get {
                return ResourceManager.GetString("TYP_2436_1", resourceCulture);
            }
        }
        
        public static string TYP_2437_1 {
            get {
                return ResourceManager.GetString("TYP_2437_1", resourceCulture);
            }
        }
        
        public static string TYP_2438_1 {
            get {
                return ResourceManager.GetString("TYP_2438_1", resourceCulture);
            }
        }
        
        public static string TYP_2439_1 {
            get {
                return ResourceManager.GetString("TYP_2439_1", resourceCulture);
            }
        }
        
        public static string TYP_2440_1 {
            get {
                return ResourceManager.GetString("TYP_2440_1", resourceCulture);
            }
        }
        
        public static string TYP_2441_1 {
            get {
                return ResourceManager.GetString("TYP_2441_1", resourceCulture);
            }
        }
        
        public static string TYP_2442_1 {
            get {
                return ResourceManager.GetString("TYP_2442_1", resourceCulture);
            }
        }
        
        public static string TYP_2443_1 {
            get {
                return ResourceManager.GetString("TYP_2443_1", resourceCulture);
            }
        }
        
        public static string TYP_2444_1 {
            get {
                return ResourceManager.GetString("TYP_2444_1", resourceCulture);
            }
        }
        
        public static string TYP_2445_1 {
            get {
                return ResourceManager.GetString("TYP_2445_1", resourceCulture);
            }
        }
        
        public static string TYP_2446_1 {
            get {
                return ResourceManager.GetString("TYP_2446_1", resourceCulture);
            }
        }
        
        public static string TYP_2447_1 {
            get {
                return ResourceManager.GetString("TYP_2447_1", resourceCulture);
            }
        }
        
        public static string TYP_2448_1 {
            get {
                return ResourceManager.GetString("TYP_2448_1", resourceCulture);
            }
        }
        
        public static string TYP_2449_1 {
            get {
                return ResourceManager.GetString("TYP_2449_1", resourceCulture);
            }
        }
        
        public static string TYP_245_1 {
            get {
                return ResourceManager.GetString("TYP_245_1", resourceCulture);
            }
        }
        
        public static string TYP_2450_1 {
            get {
                return ResourceManager.GetString("TYP_2450_1", resourceCulture);
            }
        }
        
        public static string TYP_2451_1 {
            get {
                return ResourceManager.GetString("TYP_2451_1", resourceCulture);
            }
        }
        
        public static string TYP_2452_1 {
            get {
                return ResourceManager.GetString("TYP_2452_1", resourceCulture);
            }
        }
        
        public static string TYP_2453_1 {
            get {
                return ResourceManager.GetString("TYP_2453_1", resourceCulture);
            }
        }
        
        public static string TYP_2454_1 {
            get {
                return ResourceManager.GetString("TYP_2454_1", resourceCulture);
            }
        }
        
        public static string TYP_2455_1 {
            get {
                return ResourceManager.GetString("TYP_2455_1", resourceCulture);
            }
        }
        
        public static string TYP_2456_1 {
            get {
                return ResourceManager.GetString("TYP_2456_1", resourceCulture);
            }
        }
        
        public static string TYP_2457_1 {
            get {
                return ResourceManager.GetString("TYP_2457_1", resourceCulture);
            }
        }
        
        public static string TYP_2458_1 {
            get {
                return ResourceManager.GetString("TYP_2458_1", resourceCulture);
            }
        }
        
        public static string TYP_2459_1 {
            get {
                return ResourceManager.GetString("TYP_2459_1", resourceCulture);
            }
        }
        
        public static string TYP_246_1 {
            get {
                return ResourceManager.GetString("TYP_246_1", resourceCulture);
            }
        }
        
        public static string TYP_246_2 {
            get {
                return ResourceManager.GetString("TYP_246_2", resourceCulture);
            }
        }
        
        public static string TYP_2460_1 {
            get {
                return ResourceManager.GetString("TYP_2460_1", resourceCulture);
            }
        }
        
        public static string TYP_2461_1 {
            get {
                return ResourceManager.GetString("TYP_2461_1", resourceCulture);
            }
        }
        
        public static string TYP_2462_1 {
            get {
                return ResourceManager.GetString("TYP_2462_1", resourceCulture);
            }
        }
        
        public static string TYP_2463_1 {
            get {
                return ResourceManager.GetString("TYP_2463_1", resourceCulture);
            }
        }
        
        public static string TYP_2464_1 {
            get {
                return ResourceManager.GetString("TYP_2464_1", resourceCulture);
            }
        }
        
        public static string TYP_2465_1 {
            get {
                return ResourceManager.GetString("TYP_2465_1", resourceCulture);
            }
        }
        
        public static string TYP_2466_1 {
            get {
                return ResourceManager.GetString("TYP_2466_1", resourceCulture);
            }
        }
        
        public static string TYP_2467_1 {
            get {
                return ResourceManager.GetString("TYP_2467_1", resourceCulture);
            }
        }
        
        public static string TYP_2469_1 {
            get {
                return ResourceManager.GetString("TYP_2469_1", resourceCulture);
            }
        }
        
        public static string TYP_247_1 {
            get {
                return ResourceManager.GetString("TYP_247_1", resourceCulture);
            }
        }
        
        public static string TYP_247_2 {
            get {
                return ResourceManager.GetString("TYP_247_2", resourceCulture);
            }
        }
        
        public static string TYP_2470_1 {
            get {
                return ResourceManager.GetString("TYP_2470_1", resourceCulture);
            }
        }
        
        public static string TYP_2471_1 {
            get {
                return ResourceManager.GetString("TYP_2471_1", resourceCulture);
            }
        }
        
        public static string TYP_2472_1 {
            get {
                return ResourceManager.GetString("TYP_2472_1", resourceCulture);
            }
        }
        
        public static string TYP_2473_1 {
            get {
                return ResourceManager.GetString("TYP_2473_1", resourceCulture);
            }
        }
        
        public static string TYP_2474_1 {
            get {
                return ResourceManager.GetString("TYP_2474_1", resourceCulture);
            }
        }
        
        public static string TYP_2475_1 {
            get {
                return ResourceManager.GetString("TYP_2475_1", resourceCulture);
            }
        }
        
        public static string TYP_2476_1 {
            get {
                return ResourceManager.GetString("TYP_2476_1", resourceCulture);
            }
        }
        
        public static string TYP_2477_1 {
            get {
                return ResourceManager.GetString("TYP_2477_1", resourceCulture);
            }
        }
        
        public static string TYP_2478_1 {
            get {
                return ResourceManager.GetString("TYP_2478_1", resourceCulture);
            }
        }
        
        public static string TYP_2479_1 {
            get {
                return ResourceManager.GetString("TYP_2479_1", resourceCulture);
            }
        }
    }
}
