namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string DIS_2066_1 => ResourceManager.GetString("DIS_2066_1", resourceCulture);
        
        public static string DIS_2066_2 => ResourceManager.GetString("DIS_2066_2", resourceCulture);

        public static string DIS_2067_1 => ResourceManager.GetString("DIS_2067_1", resourceCulture);
        
        public static string DIS_2067_2 => ResourceManager.GetString("DIS_2067_2", resourceCulture);

        public static string DIS_2068_1 => ResourceManager.GetString("DIS_2068_1", resourceCulture);

        public static string DIS_2069_1 => ResourceManager.GetString("DIS_2069_1", resourceCulture);

        public static string DIS_2070_1 => ResourceManager.GetString("DIS_2070_1", resourceCulture);

        public static string DIS_2071_1 => ResourceManager.GetString("DIS_2071_1", resourceCulture);

        public static string DIS_21_1 => ResourceManager.GetString("DIS_21_1", resourceCulture);
        
        public static string DIS_21_2 => ResourceManager.GetString("DIS_21_2", resourceCulture);

        public static string DIS_2117_1 => ResourceManager.GetString("DIS_2117_1", resourceCulture);

        public static string DIS_2118_1 => ResourceManager.GetString("DIS_2118_1", resourceCulture);

        public static string DIS_2119_1 => ResourceManager.GetString("DIS_2119_1", resourceCulture);

        public static string DIS_212_1 => ResourceManager.GetString("DIS_212_1", resourceCulture);
        
        public static string DIS_212_2 => ResourceManager.GetString("DIS_212_2", resourceCulture);

        public static string DIS_2120_1 => ResourceManager.GetString("DIS_2120_1", resourceCulture);

        public static string DIS_2123_1 => ResourceManager.GetString("DIS_2123_1", resourceCulture);

        public static string DIS_2125_1 => ResourceManager.GetString("DIS_2125_1", resourceCulture);

        public static string DIS_2126_1 => ResourceManager.GetString("DIS_2126_1", resourceCulture);

        public static string DIS_2127_1 => ResourceManager.GetString("DIS_2127_1", resourceCulture);

        public static string DIS_2128_1 => ResourceManager.GetString("DIS_2128_1", resourceCulture);

        public static string DIS_2129_1 => ResourceManager.GetString("DIS_2129_1", resourceCulture);

        public static string DIS_2130_1 => ResourceManager.GetString("DIS_2130_1", resourceCulture);

        public static string DIS_2131_1 => ResourceManager.GetString("DIS_2131_1", resourceCulture);

        public static string DIS_2132_1 => ResourceManager.GetString("DIS_2132_1", resourceCulture);

        public static string DIS_2133_1 => ResourceManager.GetString("DIS_2133_1", resourceCulture);

        public static string DIS_2134_1 => ResourceManager.GetString("DIS_2134_1", resourceCulture);

        public static string DIS_2135_1 => ResourceManager.GetString("DIS_2135_1", resourceCulture);

        public static string DIS_2136_1 => ResourceManager.GetString("DIS_2136_1", resourceCulture);

        public static string DIS_2137_1 => ResourceManager.GetString("DIS_2137_1", resourceCulture);

        public static string DIS_2138_1 => ResourceManager.GetString("DIS_2138_1", resourceCulture);

        public static string DIS_2139_1 => ResourceManager.GetString("DIS_2139_1", resourceCulture);

        public static string DIS_2140_1 => ResourceManager.GetString("DIS_2140_1", resourceCulture);

        public static string DIS_2141_1 => ResourceManager.GetString("DIS_2141_1", resourceCulture);

        public static string DIS_2142_1 => ResourceManager.GetString("DIS_2142_1", resourceCulture);

        public static string DIS_2147_1 => ResourceManager.GetString("DIS_2147_1", resourceCulture);

        public static string DIS_2148_1 => ResourceManager.GetString("DIS_2148_1", resourceCulture);

        public static string DIS_2152_1 => ResourceManager.GetString("DIS_2152_1", resourceCulture);

        public static string DIS_2152_2 => ResourceManager.GetString("DIS_2152_2", resourceCulture);

        public static string DIS_2153_1 => ResourceManager.GetString("DIS_2153_1", resourceCulture);

        public static string DIS_2153_2 => ResourceManager.GetString("DIS_2153_2", resourceCulture);

        public static string DIS_2154_1 => ResourceManager.GetString("DIS_2154_1", resourceCulture);

        public static string DIS_2154_2 => ResourceManager.GetString("DIS_2154_2", resourceCulture);

        public static string DIS_217_1 => ResourceManager.GetString("DIS_217_1", resourceCulture);
        
        public static string DIS_217_2 => ResourceManager.GetString("DIS_217_2", resourceCulture);

        public static string DIS_2179_1 => ResourceManager.GetString("DIS_2179_1", resourceCulture);

        public static string DIS_2179_2 => ResourceManager.GetString("DIS_2179_2", resourceCulture);

        public static string DIS_2180_1 => ResourceManager.GetString("DIS_2180_1", resourceCulture);

        public static string DIS_2180_2 => ResourceManager.GetString("DIS_2180_2", resourceCulture);

        public static string DIS_2183_1 => ResourceManager.GetString("DIS_2183_1", resourceCulture);

        public static string DIS_2183_2 => ResourceManager.GetString("DIS_2183_2", resourceCulture);

        public static string DIS_219_1 => ResourceManager.GetString("DIS_219_1", resourceCulture);

        public static string DIS_219_2 => ResourceManager.GetString("DIS_219_2", resourceCulture);

        public static string DIS_22_1 => ResourceManager.GetString("DIS_22_1", resourceCulture);

        public static string DIS_22_1_PF => ResourceManager.GetString("DIS_22_1_PF", resourceCulture);

        public static string DIS_22_1_TR => ResourceManager.GetString("DIS_22_1_TR", resourceCulture);

        public static string DIS_22_2 => ResourceManager.GetString("DIS_22_2", resourceCulture);

        public static string DIS_22_2_PF => ResourceManager.GetString("DIS_22_2_PF", resourceCulture);

        public static string DIS_22_2_TR => ResourceManager.GetString("DIS_22_2_TR", resourceCulture);

        public static string DIS_221_1 => ResourceManager.GetString("DIS_221_1", resourceCulture);

        public static string DIS_221_2 => ResourceManager.GetString("DIS_221_2", resourceCulture);

        public static string DIS_222_1 => ResourceManager.GetString("DIS_222_1", resourceCulture);

        public static string DIS_222_2 => ResourceManager.GetString("DIS_222_2", resourceCulture);

        public static string DIS_223_1 => ResourceManager.GetString("DIS_223_1", resourceCulture);

        public static string DIS_223_2 => ResourceManager.GetString("DIS_223_2", resourceCulture);

        public static string DIS_2235_1 => ResourceManager.GetString("DIS_2235_1", resourceCulture);

        public static string DIS_2235_2 => ResourceManager.GetString("DIS_2235_2", resourceCulture);

        public static string DIS_2236_1 => ResourceManager.GetString("DIS_2236_1", resourceCulture);

        public static string DIS_2236_2 => ResourceManager.GetString("DIS_2236_2", resourceCulture);

        public static string DIS_2237_1 => ResourceManager.GetString("DIS_2237_1", resourceCulture);

        public static string DIS_2237_2 => ResourceManager.GetString("DIS_2237_2", resourceCulture);

        public static string DIS_224_1 => ResourceManager.GetString("DIS_224_1", resourceCulture);

        public static string DIS_224_2 => ResourceManager.GetString("DIS_224_2", resourceCulture);

        public static string DIS_2249_1 => ResourceManager.GetString("DIS_2249_1", resourceCulture);

        public static string DIS_2249_2 => ResourceManager.GetString("DIS_2249_2", resourceCulture);

        public static string DIS_225_1 => ResourceManager.GetString("DIS_225_1", resourceCulture);

        public static string DIS_225_1_PF => ResourceManager.GetString("DIS_225_1_PF", resourceCulture);

        public static string DIS_225_1_TR => ResourceManager.GetString("DIS_225_1_TR", resourceCulture);

        public static string DIS_225_2 => ResourceManager.GetString("DIS_225_2", resourceCulture);

        public static string DIS_225_2_PF => ResourceManager.GetString("DIS_225_2_PF", resourceCulture);

        public static string DIS_225_2_TR => ResourceManager.GetString("DIS_225_2_TR", resourceCulture);

        public static string DIS_2250_1 => ResourceManager.GetString("DIS_2250_1", resourceCulture);

        public static string DIS_2250_2 => ResourceManager.GetString("DIS_2250_2", resourceCulture);

        public static string DIS_2251_1 => ResourceManager.GetString("DIS_2251_1", resourceCulture);

        public static string DIS_2251_2 => ResourceManager.GetString("DIS_2251_2", resourceCulture);

        public static string DIS_2252_1 => ResourceManager.GetString("DIS_2252_1", resourceCulture);

        public static string DIS_2252_2 => ResourceManager.GetString("DIS_2252_2", resourceCulture);

        public static string DIS_2253_1 => ResourceManager.GetString("DIS_2253_1", resourceCulture);

        public static string DIS_2253_2 => ResourceManager.GetString("DIS_2253_2", resourceCulture);

        public static string DIS_2254_1 => ResourceManager.GetString("DIS_2254_1", resourceCulture);

        public static string DIS_2254_2 => ResourceManager.GetString("DIS_2254_2", resourceCulture);

        public static string DIS_2255_1 => ResourceManager.GetString("DIS_2255_1", resourceCulture);

        public static string DIS_2255_2 => ResourceManager.GetString("DIS_2255_2", resourceCulture);

        public static string DIS_2256_1 => ResourceManager.GetString("DIS_2256_1", resourceCulture);

        public static string DIS_2256_2 => ResourceManager.GetString("DIS_2256_2", resourceCulture);

        public static string DIS_2257_1 => ResourceManager.GetString("DIS_2257_1", resourceCulture);

        public static string DIS_2257_2 => ResourceManager.GetString("DIS_2257_2", resourceCulture);

        public static string DIS_2258_1 => ResourceManager.GetString("DIS_2258_1", resourceCulture);

        public static string DIS_2258_2 => ResourceManager.GetString("DIS_2258_2", resourceCulture);

        public static string DIS_2259_1 => ResourceManager.GetString("DIS_2259_1", resourceCulture);

        public static string DIS_2259_2 => ResourceManager.GetString("DIS_2259_2", resourceCulture);

        public static string DIS_226_1 => ResourceManager.GetString("DIS_226_1", resourceCulture);

        public static string DIS_226_1_PF => ResourceManager.GetString("DIS_226_1_PF", resourceCulture);

        public static string DIS_226_1_TR => ResourceManager.GetString("DIS_226_1_TR", resourceCulture);

        public static string DIS_226_2 => ResourceManager.GetString("DIS_226_2", resourceCulture);

        public static string DIS_226_2_PF => ResourceManager.GetString("DIS_226_2_PF", resourceCulture);

        public static string DIS_226_2_TR => ResourceManager.GetString("DIS_226_2_TR", resourceCulture);

        public static string DIS_2260_1 => ResourceManager.GetString("DIS_2260_1", resourceCulture);

        public static string DIS_2260_2 => ResourceManager.GetString("DIS_2260_2", resourceCulture);

        public static string DIS_2261_1 => ResourceManager.GetString("DIS_2261_1", resourceCulture);

        public static string DIS_2261_2 => ResourceManager.GetString("DIS_2261_2", resourceCulture);

        public static string DIS_2262_1 => ResourceManager.GetString("DIS_2262_1", resourceCulture);

        public static string DIS_2262_2 => ResourceManager.GetString("DIS_2262_2", resourceCulture);

        public static string DIS_2266_1 => ResourceManager.GetString("DIS_2266_1", resourceCulture);

        public static string DIS_2266_2 => ResourceManager.GetString("DIS_2266_2", resourceCulture);

        public static string DIS_2268_1 => ResourceManager.GetString("DIS_2268_1", resourceCulture);

        public static string DIS_2268_2 => ResourceManager.GetString("DIS_2268_2", resourceCulture);

        public static string DIS_2269_1 => ResourceManager.GetString("DIS_2269_1", resourceCulture);

        public static string DIS_2269_2 => ResourceManager.GetString("DIS_2269_2", resourceCulture);

        public static string DIS_227_1 => ResourceManager.GetString("DIS_227_1", resourceCulture);

        public static string DIS_227_2 => ResourceManager.GetString("DIS_227_2", resourceCulture);

        public static string DIS_2272_1 => ResourceManager.GetString("DIS_2272_1", resourceCulture);

        public static string DIS_2272_2 => ResourceManager.GetString("DIS_2272_2", resourceCulture);

        public static string DIS_2273_1 => ResourceManager.GetString("DIS_2273_1", resourceCulture);

        public static string DIS_2273_2 => ResourceManager.GetString("DIS_2273_2", resourceCulture);

        public static string DIS_2274_1 => ResourceManager.GetString("DIS_2274_1", resourceCulture);

        public static string DIS_2274_2 => ResourceManager.GetString("DIS_2274_2", resourceCulture);

        public static string DIS_2275_1 => ResourceManager.GetString("DIS_2275_1", resourceCulture);

        public static string DIS_2275_2 => ResourceManager.GetString("DIS_2275_2", resourceCulture);

        public static string DIS_2276_1 => ResourceManager.GetString("DIS_2276_1", resourceCulture);

        public static string DIS_2276_2 => ResourceManager.GetString("DIS_2276_2", resourceCulture);

        public static string DIS_2277_1 => ResourceManager.GetString("DIS_2277_1", resourceCulture);

        public static string DIS_2277_2 => ResourceManager.GetString("DIS_2277_2", resourceCulture);

        public static string DIS_2278_1 => ResourceManager.GetString("DIS_2278_1", resourceCulture);

        public static string DIS_2278_2 => ResourceManager.GetString("DIS_2278_2", resourceCulture);

        public static string DIS_2279_1 => ResourceManager.GetString("DIS_2279_1", resourceCulture);

        public static string DIS_2279_2 => ResourceManager.GetString("DIS_2279_2", resourceCulture);

        public static string DIS_228_1 => ResourceManager.GetString("DIS_228_1", resourceCulture);

        public static string DIS_228_2 => ResourceManager.GetString("DIS_228_2", resourceCulture);

        public static string DIS_2280_1 => ResourceManager.GetString("DIS_2280_1", resourceCulture);

        public static string DIS_2280_2 => ResourceManager.GetString("DIS_2280_2", resourceCulture);

        public static string DIS_2281_1 => ResourceManager.GetString("DIS_2281_1", resourceCulture);

        public static string DIS_2281_2 => ResourceManager.GetString("DIS_2281_2", resourceCulture);

        public static string DIS_2282_1 => ResourceManager.GetString("DIS_2282_1", resourceCulture);

        public static string DIS_2282_2 => ResourceManager.GetString("DIS_2282_2", resourceCulture);

        public static string DIS_2283_1 => ResourceManager.GetString("DIS_2283_1", resourceCulture);

        public static string DIS_2283_2 => ResourceManager.GetString("DIS_2283_2", resourceCulture);

        public static string DIS_2284_1 => ResourceManager.GetString("DIS_2284_1", resourceCulture);

        public static string DIS_2284_2 => ResourceManager.GetString("DIS_2284_2", resourceCulture);

        public static string DIS_2285_1 => ResourceManager.GetString("DIS_2285_1", resourceCulture);

        public static string DIS_2285_2 => ResourceManager.GetString("DIS_2285_2", resourceCulture);

        public static string DIS_2286_1 => ResourceManager.GetString("DIS_2286_1", resourceCulture);

        public static string DIS_2286_2 => ResourceManager.GetString("DIS_2286_2", resourceCulture);

        public static string DIS_2287_1 => ResourceManager.GetString("DIS_2287_1", resourceCulture);

        public static string DIS_2287_2 => ResourceManager.GetString("DIS_2287_2", resourceCulture);

        public static string DIS_2288_1 => ResourceManager.GetString("DIS_2288_1", resourceCulture);

        public static string DIS_2288_2 => ResourceManager.GetString("DIS_2288_2", resourceCulture);

        public static string DIS_2289_1 => ResourceManager.GetString("DIS_2289_1", resourceCulture);

        public static string DIS_2289_2 => ResourceManager.GetString("DIS_2289_2", resourceCulture);

        public static string DIS_229_1 => ResourceManager.GetString("DIS_229_1", resourceCulture);

        public static string DIS_229_2 => ResourceManager.GetString("DIS_229_2", resourceCulture);

        public static string DIS_2295_1 => ResourceManager.GetString("DIS_2295_1", resourceCulture);

        public static string DIS_2295_2 => ResourceManager.GetString("DIS_2295_2", resourceCulture);

        public static string DIS_23_1 => ResourceManager.GetString("DIS_23_1", resourceCulture);

        public static string DIS_23_2 => ResourceManager.GetString("DIS_23_2", resourceCulture);

        public static string DIS_230_1 => ResourceManager.GetString("DIS_230_1", resourceCulture);

        public static string DIS_230_2 => ResourceManager.GetString("DIS_230_2", resourceCulture);

        public static string DIS_2304_1 => ResourceManager.GetString("DIS_2304_1", resourceCulture);

        public static string DIS_2304_2 => ResourceManager.GetString("DIS_2304_2", resourceCulture);

        public static string DIS_2305_1 => ResourceManager.GetString("DIS_2305_1", resourceCulture);

        public static string DIS_2305_2 => ResourceManager.GetString("DIS_2305_2", resourceCulture);

        public static string DIS_2307_1 => ResourceManager.GetString("DIS_2307_1", resourceCulture);

        public static string DIS_2307_2 => ResourceManager.GetString("DIS_2307_2", resourceCulture);

        public static string DIS_2324_1 => ResourceManager.GetString("DIS_2324_1", resourceCulture);

        public static string DIS_2324_2 => ResourceManager.GetString("DIS_2324_2", resourceCulture);

        public static string DIS_2331_1 => ResourceManager.GetString("DIS_2331_1", resourceCulture);

        public static string DIS_2331_2 => ResourceManager.GetString("DIS_2331_2", resourceCulture);

        public static string DIS_2332_1 => ResourceManager.GetString("DIS_2332_1", resourceCulture);

        public static string DIS_2332_2 => ResourceManager.GetString("DIS_2332_2", resourceCulture);

        public static string DIS_2333_1 => ResourceManager.GetString("DIS_2333_1", resourceCulture);

        public static string DIS_2333_2 => ResourceManager.GetString("DIS_2333_2", resourceCulture);

        public static string DIS_236_1 => ResourceManager.GetString("DIS_236_1", resourceCulture);

        public static string DIS_236_2 => ResourceManager.GetString("DIS_236_2", resourceCulture);

        public static string DIS_237_1 => ResourceManager.GetString("DIS_237_1", resourceCulture);

        public static string DIS_237_2 => ResourceManager.GetString("DIS_237_2", resourceCulture);

        public static string DIS_2376_1 => ResourceManager.GetString("DIS_2376_1", resourceCulture);

        public static string DIS_2376_2 => ResourceManager.GetString("DIS_2376_2", resourceCulture);

        public static string DIS_239_1 => ResourceManager.GetString("DIS_239_1", resourceCulture);

        public static string DIS_239_2 => ResourceManager.GetString("DIS_239_2", resourceCulture);

        public static string DIS_24_1 => ResourceManager.GetString("DIS_24_1", resourceCulture);

        public static string DIS_24_2 => ResourceManager.GetString("DIS_24_2", resourceCulture);

        public static string DIS_240_1 => ResourceManager.GetString("DIS_240_1", resourceCulture);

        public static string DIS_240_2 => ResourceManager.GetString("DIS_240_2", resourceCulture);

        public static string DIS_241_1 => ResourceManager.GetString("DIS_241_1", resourceCulture);

        public static string DIS_241_2 => ResourceManager.GetString("DIS_241_2", resourceCulture);

        public static string DIS_2413_1 => ResourceManager.GetString("DIS_2413_1", resourceCulture);

        public static string DIS_2413_2 => ResourceManager.GetString("DIS_2413_2", resourceCulture);

        public static string DIS_2414_1 => ResourceManager.GetString("DIS_2414_1", resourceCulture);

        public static string DIS_2414_2 => ResourceManager.GetString("DIS_2414_2", resourceCulture);

        public static string DIS_242_1 => ResourceManager.GetString("DIS_242_1", resourceCulture);

        public static string DIS_242_2 => ResourceManager.GetString("DIS_242_2", resourceCulture);

        public static string DIS_2420_1 => ResourceManager.GetString("DIS_2420_1", resourceCulture);

        public static string DIS_2420_2 => ResourceManager.GetString("DIS_2420_2", resourceCulture);

        public static string DIS_2423_1 => ResourceManager.GetString("DIS_2423_1", resourceCulture);

        public static string DIS_2423_2 => ResourceManager.GetString("DIS_2423_2", resourceCulture);

        public static string DIS_2424_1 => ResourceManager.GetString("DIS_2424_1", resourceCulture);

        public static string DIS_2424_2 => ResourceManager.GetString("DIS_2424_2", resourceCulture);

        public static string DIS_2425_1 => ResourceManager.GetString("DIS_2425_1", resourceCulture);

        public static string DIS_2425_2 => ResourceManager.GetString("DIS_2425_2", resourceCulture);

        public static string DIS_2426_1 => ResourceManager.GetString("DIS_2426_1", resourceCulture);

        public static string DIS_2426_1_PF => ResourceManager.GetString("DIS_2426_1_PF", resourceCulture);

        public static string DIS_2426_2 => ResourceManager.GetString("DIS_2426_2", resourceCulture);

        public static string DIS_2426_2_PF => ResourceManager.GetString("DIS_2426_2_PF", resourceCulture);

        public static string DIS_244_1 => ResourceManager.GetString("DIS_244_1", resourceCulture);

        public static string DIS_244_2 => ResourceManager.GetString("DIS_244_2", resourceCulture);

        public static string DIS_2449_1 => ResourceManager.GetString("DIS_2449_1", resourceCulture);

        public static string DIS_2449_2 => ResourceManager.GetString("DIS_2449_2", resourceCulture);

        public static string DIS_245_1 => ResourceManager.GetString("DIS_245_1", resourceCulture);

        public static string DIS_245_2 => ResourceManager.GetString("DIS_245_2", resourceCulture);

        public static string DIS_2450_1 => ResourceManager.GetString("DIS_2450_1", resourceCulture);

        public static string DIS_2450_2 => ResourceManager.GetString("DIS_2450_2", resourceCulture);

        public static string DIS_2451_1 => ResourceManager.GetString("DIS_2451_1", resourceCulture);

        public static string DIS_2451_2 => ResourceManager.GetString("DIS_2451_2", resourceCulture);

        public static string DIS_2452_1 => ResourceManager.GetString("DIS_2452_1", resourceCulture);

        public static string DIS_2452_2 => ResourceManager.GetString("DIS_2452_2", resourceCulture);

        public static string DIS_2453_1 => ResourceManager.GetString("DIS_2453_1", resourceCulture);

        public static string DIS_2453_2 => ResourceManager.GetString("DIS_2453_2", resourceCulture);

        public static string DIS_2454_1 => ResourceManager.GetString("DIS_2454_1", resourceCulture);

        public static string DIS_2454_2 => ResourceManager.GetString("DIS_2454_2", resourceCulture);

        public static string DIS_2455_1 => ResourceManager.GetString("DIS_2455_1", resourceCulture);

        public static string DIS_2455_2 => ResourceManager.GetString("DIS_2455_2", resourceCulture);

        public static string DIS_2456_1 => ResourceManager.GetString("DIS_2456_1", resourceCulture);

        public static string DIS_2456_2 => ResourceManager.GetString("DIS_2456_2", resourceCulture);

        public static string DIS_2457_1 => ResourceManager.GetString("DIS_2457_1", resourceCulture);

        public static string DIS_2457_2 => ResourceManager.GetString("DIS_2457_2", resourceCulture);

        public static string DIS_2458_1 => ResourceManager.GetString("DIS_2458_1", resourceCulture);

        public static string DIS_2458_2 => ResourceManager.GetString("DIS_2458_2", resourceCulture);

        public static string DIS_2459_1 => ResourceManager.GetString("DIS_2459_1", resourceCulture);

        public static string DIS_2459_2 => ResourceManager.GetString("DIS_2459_2", resourceCulture);
    }
}
