namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {

        public static string TYP_2036_1 {
            get {
                return ResourceManager.GetString("TYP_2036_1", resourceCulture);
            }
        }

        public static string TYP_2037_1 {
            get {
                return ResourceManager.GetString("TYP_2037_1", resourceCulture);
            }
        }

        public static string TYP_2038_1 {
            get {
                return ResourceManager.GetString("TYP_2038_1", resourceCulture);
            }
        }

        public static string TYP_2039_1 {
            get {
                return ResourceManager.GetString("TYP_2039_1", resourceCulture);
            }
        }

        public static string TYP_2040_1 {
            get {
                return ResourceManager.GetString("TYP_2040_1", resourceCulture);
            }
        }

        public static string TYP_2041_1 {
            get {
                return ResourceManager.GetString("TYP_2041_1", resourceCulture);
            }
        }

        public static string TYP_2042_1 {
            get {
                return ResourceManager.GetString("TYP_2042_1", resourceCulture);
            }
        }

        public static string TYP_2043_1 {
            get {
                return ResourceManager.GetString("TYP_2043_1", resourceCulture);
            }
        }

        public static string TYP_2044_1 {
            get {
                return ResourceManager.GetString("TYP_2044_1", resourceCulture);
            }
        }

        public static string TYP_2045_1 {
            get {
                return ResourceManager.GetString("TYP_2045_1", resourceCulture);
            }
        }

        public static string TYP_2046_1 {
            get {
                return ResourceManager.GetString("TYP_2046_1", resourceCulture);
            }
        }

        public static string TYP_2047_1 {
            get {
                return ResourceManager.GetString("TYP_2047_1", resourceCulture);
            }
        }

        public static string TYP_2048_1 {
            get {
                return ResourceManager.GetString("TYP_2048_1", resourceCulture);
            }
        }

        public static string TYP_2049_1 {
            get {
                return ResourceManager.GetString("TYP_2049_1", resourceCulture);
            }
        }

        public static string TYP_2050_1 {
            get {
                return ResourceManager.GetString("TYP_2050_1", resourceCulture);
            }
        }

        public static string TYP_2051_1 {
            get {
                return ResourceManager.GetString("TYP_2051_1", resourceCulture);
            }
        }

        public static string TYP_2052_1 {
            get {
                return ResourceManager.GetString("TYP_2052_1", resourceCulture);
            }
        }

        public static string TYP_2053_1 {
            get {
                return ResourceManager.GetString("TYP_2053_1", resourceCulture);
            }
        }

        public static string TYP_2054_1 {
            get {
                return ResourceManager.GetString("TYP_2054_1", resourceCulture);
            }
        }

        public static string TYP_2055_1 {
            get {
                return ResourceManager.GetString("TYP_2055_1", resourceCulture);
            }
        }

        public static string TYP_2056_1 {
            get {
                return ResourceManager.GetString("TYP_2056_1", resourceCulture);
            }
        }

        public static string TYP_2057_1 {
            get {
                return ResourceManager.GetString("TYP_2057_1", resourceCulture);
            }
        }

        public static string TYP_2058_1 {
            get {
                return ResourceManager.GetString("TYP_2058_1", resourceCulture);
            }
        }

        public static string TYP_2059_1 {
            get {
                return ResourceManager.GetString("TYP_2059_1", resourceCulture);
            }
        }

        public static string TYP_2060_1 {
            get {
                return ResourceManager.GetString("TYP_2060_1", resourceCulture);
            }
        }

        public static string TYP_2061_1 {
            get {
                return ResourceManager.GetString("TYP_2061_1", resourceCulture);
            }
        }

        public static string TYP_2062_1 {
            get {
                return ResourceManager.GetString("TYP_2062_1", resourceCulture);
            }
        }

        public static string TYP_2063_1 {
            get {
                return ResourceManager.GetString("TYP_2063_1", resourceCulture);
            }
        }

        public static string TYP_2064_1 {
            get {
                return ResourceManager.GetString("TYP_2064_1", resourceCulture);
            }
        }

        public static string TYP_2065_1 {
            get {
                return ResourceManager.GetString("TYP_2065_1", resourceCulture);
            }
        }

        public static string TYP_2066_1 {
            get {
                return ResourceManager.GetString("TYP_2066_1", resourceCulture);
            }
        }

        public static string TYP_2067_1 {
            get {
                return ResourceManager.GetString("TYP_2067_1", resourceCulture);
            }
        }

        public static string TYP_2068_1 {
            get {
                return ResourceManager.GetString("TYP_2068_1", resourceCulture);
            }
        }

        public static string TYP_2069_1 {
            get {
                return ResourceManager.GetString("TYP_2069_1", resourceCulture);
            }
        }

        public static string TYP_2070_1 {
            get {
                return ResourceManager.GetString("TYP_2070_1", resourceCulture);
            }
        }

        public static string TYP_2071_1 {
            get {
                return ResourceManager.GetString("TYP_2071_1", resourceCulture);
            }
        }

        public static string TYP_2072_1 {
            get {
                return ResourceManager.GetString("TYP_2072_1", resourceCulture);
            }
        }

        public static string TYP_2073_1 {
            get {
                return ResourceManager.GetString("TYP_2073_1", resourceCulture);
            }
        }

        public static string TYP_2074_1 {
            get {
                return ResourceManager.GetString("TYP_2074_1", resourceCulture);
            }
        }

        public static string TYP_2075_1 {
            get {
                return ResourceManager.GetString("TYP_2075_1", resourceCulture);
            }
        }

        public static string TYP_2076_1 {
            get {
                return ResourceManager.GetString("TYP_2076_1", resourceCulture);
            }
        }

        public static string TYP_2077_1 {
            get {
                return ResourceManager.GetString("TYP_2077_1", resourceCulture);
            }
        }

        public static string TYP_2078_1 {
            get {
                return ResourceManager.GetString("TYP_2078_1", resourceCulture);
            }
        }

        public static string TYP_2079_1 {
            get {
                return ResourceManager.GetString("TYP_2079_1", resourceCulture);
            }
        }

        public static string TYP_2080_1 {
            get {
                return ResourceManager.GetString("TYP_2080_1", resourceCulture);
            }
        }

        public static string TYP_2081_1 {
            get {
                return ResourceManager.GetString("TYP_2081_1", resourceCulture);
            }
        }

        public static string TYP_2082_1 {
            get {
                return ResourceManager.GetString("TYP_2082_1", resourceCulture);
            }
        }

        public static string TYP_2083_1 {
            get {
                return ResourceManager.GetString("TYP_2083_1", resourceCulture);
            }
        }

        public static string TYP_2084_1 {
            get {
                return ResourceManager.GetString("TYP_2084_1", resourceCulture);
            }
        }

        public static string TYP_2085_1 {
            get {
                return ResourceManager.GetString("TYP_2085_1", resourceCulture);
            }
        }

        public static string TYP_2086_1 {
            get {
                return ResourceManager.GetString("TYP_2086_1", resourceCulture);
            }
        }

        public static string TYP_2087_1 {
            get {
                return ResourceManager.GetString("TYP_2087_1", resourceCulture);
            }
        }

        public static string TYP_2088_1 {
            get {
                return ResourceManager.GetString("TYP_2088_1", resourceCulture);
            }
        }

        public static string TYP_2089_1 {
            get {
                return ResourceManager.GetString("TYP_2089_1", resourceCulture);
            }
        }

        public static string TYP_2090_1 {
            get {
                return ResourceManager.GetString("TYP_2090_1", resourceCulture);
            }
        }

        public static string TYP_2091_1 {
            get {
                return ResourceManager.GetString("TYP_2091_1", resourceCulture);
            }
        }

        public static string TYP_2092_1 {
            get {
                return ResourceManager.GetString("TYP_2092_1", resourceCulture);
            }
        }

        public static string TYP_2093_1 {
            get {
                return ResourceManager.GetString("TYP_2093_1", resourceCulture);
            }
        }

        public static string TYP_2094_1 {
            get {
                return ResourceManager.GetString("TYP_2094_1", resourceCulture);
            }
        }

        public static string TYP_2095_1 {
            get {
                return ResourceManager.GetString("TYP_2095_1", resourceCulture);
            }
        }

        public static string TYP_2096_1 {
            get {
                return ResourceManager.GetString("TYP_2096_1", resourceCulture);
            }
        }

        public static string TYP_2097_1 {
            get {
                return ResourceManager.GetString("TYP_2097_1", resourceCulture);
            }
        }

        public static string TYP_2097_2 {
            get {
                return ResourceManager.GetString("TYP_2097_2", resourceCulture);
            }
        }

        public static string TYP_2098_1 {
            get {
                return ResourceManager.GetString("TYP_2098_1", resourceCulture);
            }
        }

        public static string TYP_2098_2 {
            get {
                return ResourceManager.GetString("TYP_2098_2", resourceCulture);
            }
        }

        public static string TYP_2099_1 {
            get {
                return ResourceManager.GetString("TYP_2099_1", resourceCulture);
            }
        }

        public static string TYP_2099_2 {
            get {
                return ResourceManager.GetString("TYP_2099_2", resourceCulture);
            }
        }

        public static string TYP_2100_1 {
            get {
                return ResourceManager.GetString("TYP_2100_1", resourceCulture);
            }
        }

        public static string TYP_2100_2 {
            get {
                return ResourceManager.GetString("TYP_2100_2", resourceCulture);
            }
        }

        public static string TYP_2101_1 {
            get {
                return ResourceManager.GetString("TYP_2101_1", resourceCulture);
            }
        }

        public static string TYP_2101_2 {
            get {
                return ResourceManager.GetString("TYP_2101_2", resourceCulture);
            }
        }

        public static string TYP_2102_1 {
            get {
                return ResourceManager.GetString("TYP_2102_1", resourceCulture);
            }
        }

        public static string TYP_2102_2 {
            get {
                return ResourceManager.GetString("TYP_2102_2", resourceCulture);
            }
        }

        public static string TYP_2103_1 {
            get {
                return ResourceManager.GetString("TYP_2103_1", resourceCulture);
            }
        }

        public static string TYP_2103_2 {
            get {
                return ResourceManager.GetString("TYP_2103_2", resourceCulture);
            }
        }

        public static string TYP_2104_1 {
            get {
                return ResourceManager.GetString("TYP_2104_1", resourceCulture);
            }
        }

        public static string TYP_2104_2 {
            get {
                return ResourceManager.GetString("TYP_2104_2", resourceCulture);
            }
        }

        public static string TYP_2105_1 {
            get {
                return ResourceManager.GetString("TYP_2105_1", resourceCulture);
            }
        }

        public static string TYP_2105_2 {
            get {
                return ResourceManager.GetString("TYP_2105_2", resourceCulture);
            }
        }

        public static string TYP_2106_1 {
            get {
                return ResourceManager.GetString("TYP_2106_1", resourceCulture);
            }
        }

        public static string TYP_2106_2 {
            get {
                return ResourceManager.GetString("TYP_2106_2", resourceCulture);
            }
        }

        public static string TYP_2107_1 {
            get {
                return ResourceManager.GetString("TYP_2107_1", resourceCulture);
            }
        }

        public static string TYP_2107_2 {
            get {
                return ResourceManager.GetString("TYP_2107_2", resourceCulture);
            }
        }

        public static string TYP_2108_1 {
            get {
                return ResourceManager.GetString("TYP_2108_1", resourceCulture);
            }
        }

        public static string TYP_2108_2 {
            get {
                return ResourceManager.GetString("TYP_2108_2", resourceCulture);
            }
        }

        public static string TYP_2109_1 {
            get {
                return ResourceManager.GetString("TYP_2109_1", resourceCulture);
            }
        }

        public static string TYP_2109_2 {
            get {
                return ResourceManager.GetString("TYP_2109_2", resourceCulture);
            }
        }

        public static string TYP_2110_1 {
            get {
                return ResourceManager.GetString("TYP_2110_1", resourceCulture);
            }
        }

        public static string TYP_2111_1 {
            get {
                return ResourceManager.GetString("TYP_2111_1", resourceCulture);
            }
        }

        public static string TYP_2112_1 {
            get {
                return ResourceManager.GetString("TYP_2112_1", resourceCulture);
            }
        }

        public static string TYP_2113_1 {
            get {
                return ResourceManager.GetString("TYP_2113_1", resourceCulture);
            }
        }

        public static string TYP_2114_1 {
            get {
                return ResourceManager.GetString("TYP_2114_1", resourceCulture);
            }
        }

        public static string TYP_2116_1 {
            get {
                return ResourceManager.GetString("TYP_2116_1", resourceCulture);
            }
        }

        public static string TYP_2117_1 {
            get {
                return ResourceManager.GetString("TYP_2117_1", resourceCulture);
            }
        }

        public static string TYP_2118_1 {
            get {
                return ResourceManager.GetString("TYP_2118_1", resourceCulture);
            }
        }

        public static string TYP_2119_1 {
            get {
                return ResourceManager.GetString("TYP_2119_1", resourceCulture);
            }
        }

        public static string TYP_2120_1 {
            get {
                return ResourceManager.GetString("TYP_2120_1", resourceCulture);
            }
        }

        public static string TYP_2121_1 {
            get {
                return ResourceManager.GetString("TYP_2121_1", resourceCulture);
            }
        }

        public static string TYP_2122_1 {
            get {
                return ResourceManager.GetString("TYP_2122_1", resourceCulture);
            }
        }

        public static string TYP_2123_1 {
            get {
                return ResourceManager.GetString("TYP_2123_1", resourceCulture);
            }
        }

        public static string TYP_2124_1 {
            get {
                return ResourceManager.GetString("TYP_2124_1", resourceCulture);
            }
        }

        public static string TYP_2125_1 {
            get {
                return ResourceManager.GetString("TYP_2125_1", resourceCulture);
            }
        }

        public static string TYP_2126_1 {
            get {
                return ResourceManager.GetString("TYP_2126_1", resourceCulture);
            }
        }

        public static string TYP_2127_1 {
            get {
                return ResourceManager.GetString("TYP_2127_1", resourceCulture);
            }
        }

        public static string TYP_2128_1 {
            get {
                return ResourceManager.GetString("TYP_2128_1", resourceCulture);
            }
        }

        public static string TYP_2129_1 {
            get {
                return ResourceManager.GetString("TYP_2129_1", resourceCulture);
            }
        }

        public static string TYP_2130_1 {
            get {
                return ResourceManager.GetString("TYP_2130_1", resourceCulture);
            }
        }

        public static string TYP_2131_1 {
            get {
                return ResourceManager.GetString("TYP_2131_1", resourceCulture);
            }
        }

        public static string TYP_2132_1 {
            get {
                return ResourceManager.GetString("TYP_2132_1", resourceCulture);
            }
        }

        public static string TYP_2133_1 {
            get {
                return ResourceManager.GetString("TYP_2133_1", resourceCulture);
            }
        }

        public static string TYP_2134_1 {
            get {
                return ResourceManager.GetString("TYP_2134_1", resourceCulture);
            }
        }

        public static string TYP_2135_1 {
            get {
                return ResourceManager.GetString("TYP_2135_1", resourceCulture);
            }
        }

        public static string TYP_2136_1 {
            get {
                return ResourceManager.GetString("TYP_2136_1", resourceCulture);
            }
        }

        public static string TYP_2137_1 {
            get {
                return ResourceManager.GetString("TYP_2137_1", resourceCulture);
            }
        }

        public static string TYP_2138_1 {
            get {
                return ResourceManager.GetString("TYP_2138_1", resourceCulture);
            }
        }

        public static string TYP_2138_2 {
            get {
                return ResourceManager.GetString("TYP_2138_2", resourceCulture);
            }
        }

        public static string TYP_2139_1 {
            get {
                return ResourceManager.GetString("TYP_2139_1", resourceCulture);
            }
        }

        public static string TYP_2139_2 {
            get {
                return ResourceManager.GetString("TYP_2139_2", resourceCulture);
            }
        }

        public static string TYP_2140_1 {
            get {
                return ResourceManager.GetString("TYP_2140_1", resourceCulture);
            }
        }

        public static string TYP_2141_1 {
            get {
                return ResourceManager.GetString("TYP_2141_1", resourceCulture);
            }
        }

        public static string TYP_2142_1 {
            get {
                return ResourceManager.GetString("TYP_2142_1", resourceCulture);
            }
        }

        public static string TYP_2142_2 {
            get {
                return ResourceManager.GetString("TYP_2142_2", resourceCulture);
            }
        }

        public static string TYP_2143_1 {
            get {
                return ResourceManager.GetString("TYP_2143_1", resourceCulture);
            }
        }

        public static string TYP_2143_2 {
            get {
                return ResourceManager.GetString("TYP_2143_2", resourceCulture);
            }
        }

        public static string TYP_2144_1 {
            get {
                return ResourceManager.GetString("TYP_2144_1", resourceCulture);
            }
        }

        public static string TYP_2144_2 {
            get {
                return ResourceManager.GetString("TYP_2144_2", resourceCulture);
            }
        }

        public static string TYP_2145_1 {
            get {
                return ResourceManager.GetString("TYP_2145_1", resourceCulture);
            }
        }

        public static string TYP_2145_2 {
            get {
                return ResourceManager.GetString("TYP_2145_2", resourceCulture);
            }
        }

        public static string TYP_2147_1 {
            get {
                return ResourceManager.GetString("TYP_2147_1", resourceCulture);
            }
        }

        public static string TYP_2148_1 {
            get {
                return ResourceManager.GetString("TYP_2148_1", resourceCulture);
            }
        }

        public static string TYP_2149_1 {
            get {
                return ResourceManager.GetString("TYP_2149_1", resourceCulture);
            }
        }

        public static string TYP_2149_2 {
            get {
                return ResourceManager.GetString("TYP_2149_2", resourceCulture);
            }
        }

        public static string TYP_2150_1 {
            get {
                return ResourceManager.GetString("TYP_2150_1", resourceCulture);
            }
        }

        public static string TYP_2151_1 {
            get {
                return ResourceManager.GetString("TYP_2151_1", resourceCulture);
            }
        }

        public static string TYP_2151_2 {
            get {
                return ResourceManager.GetString("TYP_2151_2", resourceCulture);
            }
        }

        public static string TYP_2153_1 {
            get {
                return ResourceManager.GetString("TYP_2153_1", resourceCulture);
            }
        }

        public static string TYP_2154_1 {
            get {
                return ResourceManager.GetString("TYP_2154_1", resourceCulture);
            }
        }

        public static string TYP_2156_1 {
            get {
                return ResourceManager.GetString("TYP_2156_1", resourceCulture);
            }
        }

        public static string TYP_2157_1 {
            get {
                return ResourceManager.GetString("TYP_2157_1", resourceCulture);
            }
        }

        public static string TYP_2158_1 {
            get {
                return ResourceManager.GetString("TYP_2158_1", resourceCulture);
            }
        }

        public static string TYP_2160_1 {
            get {
                return ResourceManager.GetString("TYP_2160_1", resourceCulture);
            }
        }

        public static string TYP_2161_1 {
            get {
                return ResourceManager.GetString("TYP_2161_1", resourceCulture);
            }
        }

        public static string TYP_2162_1 {
            get {
                return ResourceManager.GetString("TYP_2162_1", resourceCulture);
            }
        }

        public static string TYP_2163_1 {
            get {
                return ResourceManager.GetString("TYP_2163_1", resourceCulture);
            }
        }

        public static string TYP_2164_1 {
            get {
                return ResourceManager.GetString("TYP_2164_1", resourceCulture);
            }
        }

        public static string TYP_2165_1 {
            get {
                return ResourceManager.GetString("TYP_2165_1", resourceCulture);
            }
        }

        public static string TYP_2166_1 {
            get {
                return ResourceManager.GetString("TYP_2166_1", resourceCulture);
            }
        }

        public static string TYP_2167_1 {
            get {
                return ResourceManager.GetString("TYP_2167_1", resourceCulture);
            }
        }

        public static string TYP_2168_1 {
            get {
                return ResourceManager.GetString("TYP_2168_1", resourceCulture);
            }
        }

        public static string TYP_2169_1 {
            get {
                return ResourceManager.GetString("TYP_2169_1", resourceCulture);
            }
        }

        public static string TYP_2170_1 {
            get {
                return ResourceManager.GetString("TYP_2170_1", resourceCulture);
            }
        }

        public static string TYP_2171_1 {
            get {
                return ResourceManager.GetString("TYP_2171_1", resourceCulture);
            }
        }

        public static string TYP_2172_1 {
            get {
                return ResourceManager.GetString("TYP_2172_1", resourceCulture);
            }
        }

        public static string TYP_2173_1 {
            get {
                return ResourceManager.GetString("TYP_2173_1", resourceCulture);
            }
        }

        public static string TYP_2174_1 {
            get {
                return ResourceManager.GetString("TYP_2174_1", resourceCulture);
            }
        }

        public static string TYP_2175_1 {
            get {
                return ResourceManager.GetString("TYP_2175_1", resourceCulture);
            }
        }

        public static string TYP_2176_1 {
            get {
                return ResourceManager.GetString("TYP_2176_1", resourceCulture);
            }
        }

        public static string TYP_2177_1 {
            get {
                return ResourceManager.GetString("TYP_2177_1", resourceCulture);
            }
        }

        public static string TYP_2178_1 {
            get {
                return ResourceManager.GetString("TYP_2178_1", resourceCulture);
            }
        }

        public static string TYP_2179_1 {
            get {
                return ResourceManager.GetString("TYP_2179_1", resourceCulture);
            }
        }

        public static string TYP_2180_1 {
            get {
                return ResourceManager.GetString("TYP_2180_1", resourceCulture);
            }
        }

        public static string TYP_2181_1 {
            get {
                return ResourceManager.GetString("TYP_2181_1", resourceCulture);
            }
        }

        public static string TYP_2182_1 {
            get {
                return ResourceManager.GetString("TYP_2182_1", resourceCulture);
            }
        }

        public static string TYP_2183_1 {
            get {
                return ResourceManager.GetString("TYP_2183_1", resourceCulture);
            }
        }

        public static string TYP_2184_1 {
            get {
                return ResourceManager.GetString("TYP_2184_1", resourceCulture);
            }
        }

        public static string TYP_2185_1 {
            get {
                return ResourceManager.GetString("TYP_2185_1", resourceCulture);
            }
        }

        public static string TYP_2186_1 {
            get {
                return ResourceManager.GetString("TYP_2186_1", resourceCulture);
            }
        }

        public static string TYP_2187_1 {
            get {
                return ResourceManager.GetString("TYP_2187_1", resourceCulture);
            }
        }

        public static string TYP_2188_1 {
            get {
                return ResourceManager.GetString("TYP_2188_1", resourceCulture);
            }
        }

        public static string TYP_2189_1 {
            get {
                return ResourceManager.GetString("TYP_2189_1", resourceCulture);
            }
        }

        public static string TYP_2190_1 {
            get {
                return ResourceManager.GetString("TYP_2190_1", resourceCulture);
            }
        }

        public static string TYP_2191_1 {
            get {
                return ResourceManager.GetString("TYP_2191_1", resourceCulture);
            }
        }

        public static string TYP_2192_1 {
            get {
                return ResourceManager.GetString("TYP_2192_1", resourceCulture);
            }
        }

        public static string TYP_2193_1 {
            get {
                return ResourceManager.GetString("TYP_2193_1", resourceCulture);
            }
        }

        public static string TYP_2194_1 {
            get {
                return ResourceManager.GetString("TYP_2194_1", resourceCulture);
            }
        }

        public static string TYP_2195_1 {
            get {
                return ResourceManager.GetString("TYP_2195_1", resourceCulture);
            }
        }

        public static string TYP_2196_1 {
            get {
                return ResourceManager.GetString("TYP_2196_1", resourceCulture);
            }
        }

        public static string TYP_2197_1 {
            get {
                return ResourceManager.GetString("TYP_2197_1", resourceCulture);
            }
        }

        public static string TYP_2198_1 {
            get {
                return ResourceManager.GetString("TYP_2198_1", resourceCulture);
            }
        }

        public static string TYP_2199_1 {
            get {
                return ResourceManager.GetString("TYP_2199_1", resourceCulture);
            }
        }

        public static string TYP_2200_1 {
            get {
                return ResourceManager.GetString("TYP_2200_1", resourceCulture);
            }
        }

        public static string TYP_2201_1 {
            get {
                return ResourceManager.GetString("TYP_2201_1", resourceCulture);
            }
        }

        public static string TYP_2202_1 {
            get {
                return ResourceManager.GetString("TYP_2202_1", resourceCulture);
            }
        }

        public static string TYP_2203_1 {
            get {
                return ResourceManager.GetString("TYP_2203_1", resourceCulture);
            }
        }

        public static string TYP_2204_1 {
            get {
                return ResourceManager.GetString("TYP_2204_1", resourceCulture);
            }
        }

        public static string TYP_2205_1 {
            get {
                return ResourceManager.GetString("TYP_2205_1", resourceCulture);
            }
        }

        public static string TYP_2206_1 {
            get {
                return ResourceManager.GetString("TYP_2206_1", resourceCulture);
            }
        }

        public static string TYP_2207_1 {
            get {
                return ResourceManager.GetString("TYP_2207_1", resourceCulture);
            }
        }

        public static string TYP_2208_1 {
            get {
                return ResourceManager.GetString("TYP_2208_1", resourceCulture);
            }
        }

        public static string TYP_2209_1 {
            get {
                return ResourceManager.GetString("TYP_2209_1", resourceCulture);
            }
        }

        public static string TYP_2210_1 {
            get {
                return ResourceManager.GetString("TYP_2210_1", resourceCulture);
            }
        }

        public static string TYP_2211_1 {
            get {
                return ResourceManager.GetString("TYP_2211_1", resourceCulture);
            }
        }

        public static string TYP_2212_1 {
            get {
                return ResourceManager.GetString("TYP_2212_1", resourceCulture);
            }
        }

        public static string TYP_2213_1 {
            get {
                return ResourceManager.GetString("TYP_2213_1", resourceCulture);
            }
        }

        public static string TYP_2214_1 {
            get {
                return ResourceManager.GetString("TYP_2214_1", resourceCulture);
            }
        }

        public static string TYP_2215_1 {
            get {
                return ResourceManager.GetString("TYP_2215_1", resourceCulture);
            }
        }

        public static string TYP_2216_1 {
            get {
                return ResourceManager.GetString("TYP_2216_1", resourceCulture);
            }
        }

        public static string TYP_2217_1 {
            get {
                return ResourceManager.GetString("TYP_2217_1", resourceCulture);
            }
        }

        public static string TYP_2218_1 {
            get {
                return ResourceManager.GetString("TYP_2218_1", resourceCulture);
            }
        }

        public static string TYP_2219_1 {
            get {
                return ResourceManager.GetString("TYP_2219_1", resourceCulture);
            }
        }

        public static string TYP_2220_1 {
            get {
                return ResourceManager.GetString("TYP_2220_1", resourceCulture);
            }
        }

        public static string TYP_2221_1 {
            get {
                return ResourceManager.GetString("TYP_2221_1", resourceCulture);
            }
        }

        public static string TYP_2222_1 {
            get {
                return ResourceManager.GetString("TYP_2222_1", resourceCulture);
            }
        }

        public static string TYP_2223_1 {
            get {
                return ResourceManager.GetString("TYP_2223_1", resourceCulture);
            }
        }

        public static string TYP_2224_1 {
            get {
                return ResourceManager.GetString("TYP_2224_1", resourceCulture);
            }
        }

        public static string TYP_2225_1 {
            get {
                return ResourceManager.GetString("TYP_2225_1", resourceCulture);
            }
        }

        public static string TYP_2226_1 {
            get {
                return ResourceManager.GetString("TYP_2226_1", resourceCulture);
            }
        }

        public static string TYP_2227_1 {
            get {
                return ResourceManager.GetString("TYP_2227_1", resourceCulture);
            }
        }

        public static string TYP_2228_1 {
            get {
                return ResourceManager.GetString("TYP_2228_1", resourceCulture);
            }
        }

        public static string TYP_2229_1 {
            get {
                return ResourceManager.GetString("TYP_2229_1", resourceCulture);
            }
        }

        public static string TYP_2230_1 {
            get {
                return ResourceManager.GetString("TYP_2230_1", resourceCulture);
            }
        }

        public static string TYP_2231_1 {
            get {
                return ResourceManager.GetString("TYP_2231_1", resourceCulture);
            }
        }

        public static string TYP_2232_1 {
            get {
                return ResourceManager.GetString("TYP_2232_1", resourceCulture);
            }
        }

        public static string TYP_2233_1 {
            get {
                return ResourceManager.GetString("TYP_2233_1", resourceCulture);
            }
        }

        public static string TYP_2234_1 {
            get {
                return ResourceManager.GetString("TYP_2234_1", resourceCulture);
            }
        }

        public static string TYP_2235_1 {
            get {
                return ResourceManager.GetString("TYP_2235_1", resourceCulture);
            }
        }

        public static string TYP_2235_2 {
            get {
                return ResourceManager.GetString("TYP_2235_2", resourceCulture);
            }
        }

        public static string TYP_2237_1 {
            get {
                return ResourceManager.GetString("TYP_2237_1", resourceCulture);
            }
        }

        public static string TYP_2237_2 {
            get {
                return ResourceManager.GetString("TYP_2237_2", resourceCulture);
            }
        }

        public static string TYP_2238_1 {
            get {
                return ResourceManager.GetString("TYP_2238_1", resourceCulture);
            }
        }

        public static string TYP_2238_2 {
            get {
                return ResourceManager.GetString("TYP_2238_2", resourceCulture);
            }
        }

        public static string TYP_2239_1 {
            get {
                return ResourceManager.GetString("TYP_2239_1", resourceCulture);
            }
        }

        public static string TYP_2239_2 {
            get {
                return ResourceManager.GetString("TYP_2239_2", resourceCulture);
            }
        }

        public static string TYP_224_1 {
            get {
                return ResourceManager.GetString("TYP_224_1", resourceCulture);
            }
        }

        public static string TYP_2240_1 {
            get {
                return ResourceManager.GetString("TYP_2240_1", resourceCulture);
            }
        }

        public static string TYP_2240_2 {
            get {
                return ResourceManager.GetString("TYP_2240_2", resourceCulture);
            }
        }

        public static string TYP_2241_1 {
            get {
                return ResourceManager.GetString("TYP_2241_1", resourceCulture);
            }
        }

        public static string TYP_2241_2 {
            get {
                return ResourceManager.GetString("TYP_2241_2", resourceCulture);
            }
        }

        public static string TYP_2242_1 {
            get {
                return ResourceManager.GetString("TYP_2242_1", resourceCulture);
            }
        }

        public static string TYP_2242_2 {
            get {
                return ResourceManager.GetString("TYP_2242_2", resourceCulture);
            }
        }

        public static string TYP_2243_1 {
            get {
                return ResourceManager.GetString("TYP_2243_1", resourceCulture);
            }
        }

        public static string TYP_2243_2 {
            get {
                return ResourceManager.GetString("TYP_2243_2", resourceCulture);
            }
        }

        public static string TYP_2245_1 {
            get {
                return ResourceManager.GetString("TYP_2245_1", resourceCulture);
            }
        }

        public static string TYP_2246_1 {
            get {
                return ResourceManager.GetString("TYP_2246_1", resourceCulture);
            }
        }

        public static string TYP_2246_2 {
            get {
                return ResourceManager.GetString("TYP_2246_2", resourceCulture);
            }
        }

        public static string TYP_2248_1 {
            get {
                return ResourceManager.GetString("TYP_2248_1", resourceCulture);
            }
        }

        public static string TYP_225_1 {
            get {
                return ResourceManager.GetString("TYP_225_1", resourceCulture);
            }
        }

        public static string TYP_2250_1 {
            get {
                return ResourceManager.GetString("TYP_2250_1", resourceCulture);
            }
        }
    }
}
