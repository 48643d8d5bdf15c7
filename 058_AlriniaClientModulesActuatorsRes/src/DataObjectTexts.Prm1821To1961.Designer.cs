namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PRM_1821_2 {
            get {
                return ResourceManager.GetString("PRM_1821_2", resourceCulture);
            }
        }
        
        public static string PRM_1822_1 {
            get {
                return ResourceManager.GetString("PRM_1822_1", resourceCulture);
            }
        }
        
        public static string PRM_1822_2 {
            get {
                return ResourceManager.GetString("PRM_1822_2", resourceCulture);
            }
        }
        
        public static string PRM_1824_1 {
            get {
                return ResourceManager.GetString("PRM_1824_1", resourceCulture);
            }
        }
        
        public static string PRM_1824_2 {
            get {
                return ResourceManager.GetString("PRM_1824_2", resourceCulture);
            }
        }
        
        public static string PRM_1825_1 {
            get {
                return ResourceManager.GetString("PRM_1825_1", resourceCulture);
            }
        }
        
        public static string PRM_1825_2 {
            get {
                return ResourceManager.GetString("PRM_1825_2", resourceCulture);
            }
        }
        
        public static string PRM_1826_1 {
            get {
                return ResourceManager.GetString("PRM_1826_1", resourceCulture);
            }
        }
        
        public static string PRM_1826_2 {
            get {
                return ResourceManager.GetString("PRM_1826_2", resourceCulture);
            }
        }
        
        public static string PRM_1827_1 {
            get {
                return ResourceManager.GetString("PRM_1827_1", resourceCulture);
            }
        }
        
        public static string PRM_1827_2 {
            get {
                return ResourceManager.GetString("PRM_1827_2", resourceCulture);
            }
        }
        
        public static string PRM_1828_1 {
            get {
                return ResourceManager.GetString("PRM_1828_1", resourceCulture);
            }
        }
        
        public static string PRM_1828_2 {
            get {
                return ResourceManager.GetString("PRM_1828_2", resourceCulture);
            }
        }
        
        public static string PRM_1829_1 {
            get {
                return ResourceManager.GetString("PRM_1829_1", resourceCulture);
            }
        }
        
        public static string PRM_1829_2 {
            get {
                return ResourceManager.GetString("PRM_1829_2", resourceCulture);
            }
        }
        
        public static string PRM_183_1 {
            get {
                return ResourceManager.GetString("PRM_183_1", resourceCulture);
            }
        }
        
        public static string PRM_183_2 {
            get {
                return ResourceManager.GetString("PRM_183_2", resourceCulture);
            }
        }
        
        public static string PRM_1831_1 {
            get {
                return ResourceManager.GetString("PRM_1831_1", resourceCulture);
            }
        }
        
        public static string PRM_1831_2 {
            get {
                return ResourceManager.GetString("PRM_1831_2", resourceCulture);
            }
        }
        
        public static string PRM_1832_1 {
            get {
                return ResourceManager.GetString("PRM_1832_1", resourceCulture);
            }
        }
        
        public static string PRM_1832_2 {
            get {
                return ResourceManager.GetString("PRM_1832_2", resourceCulture);
            }
        }
        
        public static string PRM_1833_1 {
            get {
                return ResourceManager.GetString("PRM_1833_1", resourceCulture);
            }
        }
        
        public static string PRM_1833_2 {
            get {
                return ResourceManager.GetString("PRM_1833_2", resourceCulture);
            }
        }
        
        public static string PRM_1834_1 {
            get {
                return ResourceManager.GetString("PRM_1834_1", resourceCulture);
            }
        }
        
        public static string PRM_1834_2 {
            get {
                return ResourceManager.GetString("PRM_1834_2", resourceCulture);
            }
        }
        
        public static string PRM_1835_1 {
            get {
                return ResourceManager.GetString("PRM_1835_1", resourceCulture);
            }
        }
        
        public static string PRM_1835_2 {
            get {
                return ResourceManager.GetString("PRM_1835_2", resourceCulture);
            }
        }
        
        public static string PRM_1836_1 {
            get {
                return ResourceManager.GetString("PRM_1836_1", resourceCulture);
            }
        }
        
        public static string PRM_1836_2 {
            get {
                return ResourceManager.GetString("PRM_1836_2", resourceCulture);
            }
        }
        
        public static string PRM_1838_1 {
            get {
                return ResourceManager.GetString("PRM_1838_1", resourceCulture);
            }
        }
        
        public static string PRM_1838_2 {
            get {
                return ResourceManager.GetString("PRM_1838_2", resourceCulture);
            }
        }
        
        public static string PRM_1839_1 {
            get {
                return ResourceManager.GetString("PRM_1839_1", resourceCulture);
            }
        }
        
        public static string PRM_1839_2 {
            get {
                return ResourceManager.GetString("PRM_1839_2", resourceCulture);
            }
        }
        
        public static string PRM_1840_1 {
            get {
                return ResourceManager.GetString("PRM_1840_1", resourceCulture);
            }
        }
        
        public static string PRM_1840_2 {
            get {
                return ResourceManager.GetString("PRM_1840_2", resourceCulture);
            }
        }
        
        public static string PRM_1841_1 {
            get {
                return ResourceManager.GetString("PRM_1841_1", resourceCulture);
            }
        }
        
        public static string PRM_1841_2 {
            get {
                return ResourceManager.GetString("PRM_1841_2", resourceCulture);
            }
        }
        
        public static string PRM_1842_1 {
            get {
                return ResourceManager.GetString("PRM_1842_1", resourceCulture);
            }
        }
        
        public static string PRM_1842_2 {
            get {
                return ResourceManager.GetString("PRM_1842_2", resourceCulture);
            }
        }
        
        public static string PRM_1843_1 {
            get {
                return ResourceManager.GetString("PRM_1843_1", resourceCulture);
            }
        }
        
        public static string PRM_1843_2 {
            get {
                return ResourceManager.GetString("PRM_1843_2", resourceCulture);
            }
        }
        
        public static string PRM_1845_1 {
            get {
                return ResourceManager.GetString("PRM_1845_1", resourceCulture);
            }
        }
        
        public static string PRM_1845_2 {
            get {
                return ResourceManager.GetString("PRM_1845_2", resourceCulture);
            }
        }
        
        public static string PRM_1846_1 {
            get {
                return ResourceManager.GetString("PRM_1846_1", resourceCulture);
            }
        }
        
        public static string PRM_1846_2 {
            get {
                return ResourceManager.GetString("PRM_1846_2", resourceCulture);
            }
        }
        
        public static string PRM_1847_1 {
            get {
                return ResourceManager.GetString("PRM_1847_1", resourceCulture);
            }
        }
        
        public static string PRM_1847_2 {
            get {
                return ResourceManager.GetString("PRM_1847_2", resourceCulture);
            }
        }
        
        public static string PRM_1848_1 {
            get {
                return ResourceManager.GetString("PRM_1848_1", resourceCulture);
            }
        }
        
        public static string PRM_1848_2 {
            get {
                return ResourceManager.GetString("PRM_1848_2", resourceCulture);
            }
        }
        
        public static string PRM_1849_1 {
            get {
                return ResourceManager.GetString("PRM_1849_1", resourceCulture);
            }
        }
        
        public static string PRM_1849_2 {
            get {
                return ResourceManager.GetString("PRM_1849_2", resourceCulture);
            }
        }
        
        public static string PRM_185_1 {
            get {
                return ResourceManager.GetString("PRM_185_1", resourceCulture);
            }
        }
        
        public static string PRM_185_2 {
            get {
                return ResourceManager.GetString("PRM_185_2", resourceCulture);
            }
        }
        
        public static string PRM_1850_1 {
            get {
                return ResourceManager.GetString("PRM_1850_1", resourceCulture);
            }
        }
        
        public static string PRM_1850_2 {
            get {
                return ResourceManager.GetString("PRM_1850_2", resourceCulture);
            }
        }
        
        public static string PRM_1852_1 {
            get {
                return ResourceManager.GetString("PRM_1852_1", resourceCulture);
            }
        }
        
        public static string PRM_1852_2 {
            get {
                return ResourceManager.GetString("PRM_1852_2", resourceCulture);
            }
        }
        
        public static string PRM_1853_1 {
            get {
                return ResourceManager.GetString("PRM_1853_1", resourceCulture);
            }
        }
        
        public static string PRM_1853_2 {
            get {
                return ResourceManager.GetString("PRM_1853_2", resourceCulture);
            }
        }
        
        public static string PRM_1854_1 {
            get {
                return ResourceManager.GetString("PRM_1854_1", resourceCulture);
            }
        }
        
        public static string PRM_1854_2 {
            get {
                return ResourceManager.GetString("PRM_1854_2", resourceCulture);
            }
        }
        
        public static string PRM_1855_1 {
            get {
                return ResourceManager.GetString("PRM_1855_1", resourceCulture);
            }
        }
        
        public static string PRM_1855_2 {
            get {
                return ResourceManager.GetString("PRM_1855_2", resourceCulture);
            }
        }
        
        public static string PRM_1856_1 {
            get {
                return ResourceManager.GetString("PRM_1856_1", resourceCulture);
            }
        }
        
        public static string PRM_1856_2 {
            get {
                return ResourceManager.GetString("PRM_1856_2", resourceCulture);
            }
        }
        
        public static string PRM_186_1 {
            get {
                return ResourceManager.GetString("PRM_186_1", resourceCulture);
            }
        }
        
        public static string PRM_186_2 {
            get {
                return ResourceManager.GetString("PRM_186_2", resourceCulture);
            }
        }
        
        public static string PRM_1860_1 {
            get {
                return ResourceManager.GetString("PRM_1860_1", resourceCulture);
            }
        }
        
        public static string PRM_1860_2 {
            get {
                return ResourceManager.GetString("PRM_1860_2", resourceCulture);
            }
        }
        
        public static string PRM_1861_1 {
            get {
                return ResourceManager.GetString("PRM_1861_1", resourceCulture);
            }
        }
        
        public static string PRM_1861_2 {
            get {
                return ResourceManager.GetString("PRM_1861_2", resourceCulture);
            }
        }
        
        public static string PRM_1862_1 {
            get {
                return ResourceManager.GetString("PRM_1862_1", resourceCulture);
            }
        }
        
        public static string PRM_1862_2 {
            get {
                return ResourceManager.GetString("PRM_1862_2", resourceCulture);
            }
        }
        
        public static string PRM_1863_1 {
            get {
                return ResourceManager.GetString("PRM_1863_1", resourceCulture);
            }
        }
        
        public static string PRM_1863_2 {
            get {
                return ResourceManager.GetString("PRM_1863_2", resourceCulture);
            }
        }
        
        public static string PRM_1867_1 {
            get {
                return ResourceManager.GetString("PRM_1867_1", resourceCulture);
            }
        }
        
        public static string PRM_1867_2 {
            get {
                return ResourceManager.GetString("PRM_1867_2", resourceCulture);
            }
        }
        
        public static string PRM_1868_1 {
            get {
                return ResourceManager.GetString("PRM_1868_1", resourceCulture);
            }
        }
        
        public static string PRM_1868_2 {
            get {
                return ResourceManager.GetString("PRM_1868_2", resourceCulture);
            }
        }
        
        public static string PRM_1869_1 {
            get {
                return ResourceManager.GetString("PRM_1869_1", resourceCulture);
            }
        }
        
        public static string PRM_187_1 {
            get {
                return ResourceManager.GetString("PRM_187_1", resourceCulture);
            }
        }
        
        public static string PRM_187_2 {
            get {
                return ResourceManager.GetString("PRM_187_2", resourceCulture);
            }
        }
        
        public static string PRM_1870_1 {
            get {
                return ResourceManager.GetString("PRM_1870_1", resourceCulture);
            }
        }
        
        public static string PRM_1870_2 {
            get {
                return ResourceManager.GetString("PRM_1870_2", resourceCulture);
            }
        }
        
        public static string PRM_1871_1 {
            get {
                return ResourceManager.GetString("PRM_1871_1", resourceCulture);
            }
        }
        
        public static string PRM_1871_2 {
            get {
                return ResourceManager.GetString("PRM_1871_2", resourceCulture);
            }
        }
        
        public static string PRM_1872_1 {
            get {
                return ResourceManager.GetString("PRM_1872_1", resourceCulture);
            }
        }
        
        public static string PRM_1872_2 {
            get {
                return ResourceManager.GetString("PRM_1872_2", resourceCulture);
            }
        }
        
        public static string PRM_1873_1 {
            get {
                return ResourceManager.GetString("PRM_1873_1", resourceCulture);
            }
        }
        
        public static string PRM_1873_2 {
            get {
                return ResourceManager.GetString("PRM_1873_2", resourceCulture);
            }
        }
        
        public static string PRM_1874_1 {
            get {
                return ResourceManager.GetString("PRM_1874_1", resourceCulture);
            }
        }
        
        public static string PRM_1874_2 {
            get {
                return ResourceManager.GetString("PRM_1874_2", resourceCulture);
            }
        }
        
        public static string PRM_1875_1 {
            get {
                return ResourceManager.GetString("PRM_1875_1", resourceCulture);
            }
        }
        
        public static string PRM_1875_2 {
            get {
                return ResourceManager.GetString("PRM_1875_2", resourceCulture);
            }
        }
        
        public static string PRM_1878_1 {
            get {
                return ResourceManager.GetString("PRM_1878_1", resourceCulture);
            }
        }
        
        public static string PRM_1878_2 {
            get {
                return ResourceManager.GetString("PRM_1878_2", resourceCulture);
            }
        }
        
        public static string PRM_1879_1 {
            get {
                return ResourceManager.GetString("PRM_1879_1", resourceCulture);
            }
        }
        
        public static string PRM_1879_2 {
            get {
                return ResourceManager.GetString("PRM_1879_2", resourceCulture);
            }
        }
        
        public static string PRM_188_1 {
            get {
                return ResourceManager.GetString("PRM_188_1", resourceCulture);
            }
        }
        
        public static string PRM_188_2 {
            get {
                return ResourceManager.GetString("PRM_188_2", resourceCulture);
            }
        }
        
        public static string PRM_1880_1 {
            get {
                return ResourceManager.GetString("PRM_1880_1", resourceCulture);
            }
        }
        
        public static string PRM_1880_2 {
            get {
                return ResourceManager.GetString("PRM_1880_2", resourceCulture);
            }
        }
        
        public static string PRM_1881_1 {
            get {
                return ResourceManager.GetString("PRM_1881_1", resourceCulture);
            }
        }
        
        public static string PRM_1881_2 {
            get {
                return ResourceManager.GetString("PRM_1881_2", resourceCulture);
            }
        }
        
        public static string PRM_1882_1 {
            get {
                return ResourceManager.GetString("PRM_1882_1", resourceCulture);
            }
        }
        
        public static string PRM_1882_2 {
            get {
                return ResourceManager.GetString("PRM_1882_2", resourceCulture);
            }
        }
        
        public static string PRM_1883_1 {
            get {
                return ResourceManager.GetString("PRM_1883_1", resourceCulture);
            }
        }
        
        public static string PRM_1883_2 {
            get {
                return ResourceManager.GetString("PRM_1883_2", resourceCulture);
            }
        }
        
        public static string PRM_1884_1 {
            get {
                return ResourceManager.GetString("PRM_1884_1", resourceCulture);
            }
        }
        
        public static string PRM_1884_2 {
            get {
                return ResourceManager.GetString("PRM_1884_2", resourceCulture);
            }
        }
        
        public static string PRM_1885_1 {
            get {
                return ResourceManager.GetString("PRM_1885_1", resourceCulture);
            }
        }
        
        public static string PRM_1885_2 {
            get {
                return ResourceManager.GetString("PRM_1885_2", resourceCulture);
            }
        }
        
        public static string PRM_1886_1 {
            get {
                return ResourceManager.GetString("PRM_1886_1", resourceCulture);
            }
        }
        
        public static string PRM_1886_2 {
            get {
                return ResourceManager.GetString("PRM_1886_2", resourceCulture);
            }
        }
        
        public static string PRM_1887_1 {
            get {
                return ResourceManager.GetString("PRM_1887_1", resourceCulture);
            }
        }
        
        public static string PRM_1887_2 {
            get {
                return ResourceManager.GetString("PRM_1887_2", resourceCulture);
            }
        }
        
        public static string PRM_1888_1 {
            get {
                return ResourceManager.GetString("PRM_1888_1", resourceCulture);
            }
        }
        
        public static string PRM_1888_2 {
            get {
                return ResourceManager.GetString("PRM_1888_2", resourceCulture);
            }
        }
        
        public static string PRM_1889_1 {
            get {
                return ResourceManager.GetString("PRM_1889_1", resourceCulture);
            }
        }
        
        public static string PRM_1889_2 {
            get {
                return ResourceManager.GetString("PRM_1889_2", resourceCulture);
            }
        }
        
        public static string PRM_189_1 {
            get {
                return ResourceManager.GetString("PRM_189_1", resourceCulture);
            }
        }
        
        public static string PRM_189_2 {
            get {
                return ResourceManager.GetString("PRM_189_2", resourceCulture);
            }
        }
        
        public static string PRM_1890_1 {
            get {
                return ResourceManager.GetString("PRM_1890_1", resourceCulture);
            }
        }
        
        public static string PRM_1890_2 {
            get {
                return ResourceManager.GetString("PRM_1890_2", resourceCulture);
            }
        }
        
        public static string PRM_1891_1 {
            get {
                return ResourceManager.GetString("PRM_1891_1", resourceCulture);
            }
        }
        
        public static string PRM_1891_2 {
            get {
                return ResourceManager.GetString("PRM_1891_2", resourceCulture);
            }
        }
        
        public static string PRM_1892_1 {
            get {
                return ResourceManager.GetString("PRM_1892_1", resourceCulture);
            }
        }
        
        public static string PRM_1892_2 {
            get {
                return ResourceManager.GetString("PRM_1892_2", resourceCulture);
            }
        }
        
        public static string PRM_1893_1 {
            get {
                return ResourceManager.GetString("PRM_1893_1", resourceCulture);
            }
        }
        
        public static string PRM_1893_2 {
            get {
                return ResourceManager.GetString("PRM_1893_2", resourceCulture);
            }
        }
        
        public static string PRM_1894_1 {
            get {
                return ResourceManager.GetString("PRM_1894_1", resourceCulture);
            }
        }
        
        public static string PRM_1894_2 {
            get {
                return ResourceManager.GetString("PRM_1894_2", resourceCulture);
            }
        }
        
        public static string PRM_1896_1 {
            get {
                return ResourceManager.GetString("PRM_1896_1", resourceCulture);
            }
        }
        
        public static string PRM_1896_2 {
            get {
                return ResourceManager.GetString("PRM_1896_2", resourceCulture);
            }
        }
        
        public static string PRM_1897_1 {
            get {
                return ResourceManager.GetString("PRM_1897_1", resourceCulture);
            }
        }
        
        public static string PRM_1897_2 {
            get {
                return ResourceManager.GetString("PRM_1897_2", resourceCulture);
            }
        }
        
        public static string PRM_1898_1 {
            get {
                return ResourceManager.GetString("PRM_1898_1", resourceCulture);
            }
        }
        
        public static string PRM_1898_2 {
            get {
                return ResourceManager.GetString("PRM_1898_2", resourceCulture);
            }
        }
        
        public static string PRM_1899_1 {
            get {
                return ResourceManager.GetString("PRM_1899_1", resourceCulture);
            }
        }
        
        public static string PRM_1899_2 {
            get {
                return ResourceManager.GetString("PRM_1899_2", resourceCulture);
            }
        }
        
        public static string PRM_1900_1 {
            get {
                return ResourceManager.GetString("PRM_1900_1", resourceCulture);
            }
        }
        
        public static string PRM_1900_2 {
            get {
                return ResourceManager.GetString("PRM_1900_2", resourceCulture);
            }
        }
        
        public static string PRM_1901_1 {
            get {
                return ResourceManager.GetString("PRM_1901_1", resourceCulture);
            }
        }
        
        public static string PRM_1901_2 {
            get {
                return ResourceManager.GetString("PRM_1901_2", resourceCulture);
            }
        }
        
        public static string PRM_1902_1 {
            get {
                return ResourceManager.GetString("PRM_1902_1", resourceCulture);
            }
        }
        
        public static string PRM_1902_2 {
            get {
                return ResourceManager.GetString("PRM_1902_2", resourceCulture);
            }
        }
        
        public static string PRM_1903_1 {
            get {
                return ResourceManager.GetString("PRM_1903_1", resourceCulture);
            }
        }
        
        public static string PRM_1903_2 {
            get {
                return ResourceManager.GetString("PRM_1903_2", resourceCulture);
            }
        }
        
        public static string PRM_1904_1 {
            get {
                return ResourceManager.GetString("PRM_1904_1", resourceCulture);
            }
        }
        
        public static string PRM_1904_2 {
            get {
                return ResourceManager.GetString("PRM_1904_2", resourceCulture);
            }
        }
        
        public static string PRM_1905_1 {
            get {
                return ResourceManager.GetString("PRM_1905_1", resourceCulture);
            }
        }
        
        public static string PRM_1905_2 {
            get {
                return ResourceManager.GetString("PRM_1905_2", resourceCulture);
            }
        }
        
        public static string PRM_1906_1 {
            get {
                return ResourceManager.GetString("PRM_1906_1", resourceCulture);
            }
        }
        
        public static string PRM_1906_2 {
            get {
                return ResourceManager.GetString("PRM_1906_2", resourceCulture);
            }
        }
        
        public static string PRM_1907_1 {
            get {
                return ResourceManager.GetString("PRM_1907_1", resourceCulture);
            }
        }
        
        public static string PRM_1907_2 {
            get {
                return ResourceManager.GetString("PRM_1907_2", resourceCulture);
            }
        }
        
        public static string PRM_1908_1 {
            get {
                return ResourceManager.GetString("PRM_1908_1", resourceCulture);
            }
        }
        
        public static string PRM_1908_2 {
            get {
                return ResourceManager.GetString("PRM_1908_2", resourceCulture);
            }
        }
        
        public static string PRM_1909_1 {
            get {
                return ResourceManager.GetString("PRM_1909_1", resourceCulture);
            }
        }
        
        public static string PRM_1909_2 {
            get {
                return ResourceManager.GetString("PRM_1909_2", resourceCulture);
            }
        }
        
        public static string PRM_191_1 {
            get {
                return ResourceManager.GetString("PRM_191_1", resourceCulture);
            }
        }
        
        public static string PRM_191_2 {
            get {
                return ResourceManager.GetString("PRM_191_2", resourceCulture);
            }
        }
        
        public static string PRM_1913_1 {
            get {
                return ResourceManager.GetString("PRM_1913_1", resourceCulture);
            }
        }
        
        public static string PRM_1913_2 {
            get {
                return ResourceManager.GetString("PRM_1913_2", resourceCulture);
            }
        }
        
        public static string PRM_1914_1 {
            get {
                return ResourceManager.GetString("PRM_1914_1", resourceCulture);
            }
        }
        
        public static string PRM_1914_2 {
            get {
                return ResourceManager.GetString("PRM_1914_2", resourceCulture);
            }
        }
        
        public static string PRM_1915_1 {
            get {
                return ResourceManager.GetString("PRM_1915_1", resourceCulture);
            }
        }
        
        public static string PRM_1915_2 {
            get {
                return ResourceManager.GetString("PRM_1915_2", resourceCulture);
            }
        }
        
        public static string PRM_1916_1 {
            get {
                return ResourceManager.GetString("PRM_1916_1", resourceCulture);
            }
        }
        
        public static string PRM_1916_2 {
            get {
                return ResourceManager.GetString("PRM_1916_2", resourceCulture);
            }
        }
        
        public static string PRM_1917_1 {
            get {
                return ResourceManager.GetString("PRM_1917_1", resourceCulture);
            }
        }
        
        public static string PRM_1917_2 {
            get {
                return ResourceManager.GetString("PRM_1917_2", resourceCulture);
            }
        }
        
        public static string PRM_1918_1 {
            get {
                return ResourceManager.GetString("PRM_1918_1", resourceCulture);
            }
        }
        
        public static string PRM_1918_2 {
            get {
                return ResourceManager.GetString("PRM_1918_2", resourceCulture);
            }
        }
        
        public static string PRM_1919_1 {
            get {
                return ResourceManager.GetString("PRM_1919_1", resourceCulture);
            }
        }
        
        public static string PRM_1919_2 {
            get {
                return ResourceManager.GetString("PRM_1919_2", resourceCulture);
            }
        }
        
        public static string PRM_192_1 {
            get {
                return ResourceManager.GetString("PRM_192_1", resourceCulture);
            }
        }
        
        public static string PRM_192_2 {
            get {
                return ResourceManager.GetString("PRM_192_2", resourceCulture);
            }
        }
        
        public static string PRM_1922_1 {
            get {
                return ResourceManager.GetString("PRM_1922_1", resourceCulture);
            }
        }
        
        public static string PRM_1922_2 {
            get {
                return ResourceManager.GetString("PRM_1922_2", resourceCulture);
            }
        }
        
        public static string PRM_1923_1 {
            get {
                return ResourceManager.GetString("PRM_1923_1", resourceCulture);
            }
        }
        
        public static string PRM_1923_2 {
            get {
                return ResourceManager.GetString("PRM_1923_2", resourceCulture);
            }
        }
        
        public static string PRM_1924_1 {
            get {
                return ResourceManager.GetString("PRM_1924_1", resourceCulture);
            }
        }
        
        public static string PRM_1924_2 {
            get {
                return ResourceManager.GetString("PRM_1924_2", resourceCulture);
            }
        }
        
        public static string PRM_1925_1 {
            get {
                return ResourceManager.GetString("PRM_1925_1", resourceCulture);
            }
        }
        
        public static string PRM_1925_2 {
            get {
                return ResourceManager.GetString("PRM_1925_2", resourceCulture);
            }
        }
        
        public static string PRM_1926_1 {
            get {
                return ResourceManager.GetString("PRM_1926_1", resourceCulture);
            }
        }
        
        public static string PRM_1926_2 {
            get {
                return ResourceManager.GetString("PRM_1926_2", resourceCulture);
            }
        }
        
        public static string PRM_1927_1 {
            get {
                return ResourceManager.GetString("PRM_1927_1", resourceCulture);
            }
        }
        
        public static string PRM_1927_2 {
            get {
                return ResourceManager.GetString("PRM_1927_2", resourceCulture);
            }
        }
        
        public static string PRM_1928_1 {
            get {
                return ResourceManager.GetString("PRM_1928_1", resourceCulture);
            }
        }
        
        public static string PRM_1928_2 {
            get {
                return ResourceManager.GetString("PRM_1928_2", resourceCulture);
            }
        }
        
        public static string PRM_1929_1 {
            get {
                return ResourceManager.GetString("PRM_1929_1", resourceCulture);
            }
        }
        
        public static string PRM_1929_2 {
            get {
                return ResourceManager.GetString("PRM_1929_2", resourceCulture);
            }
        }
        
        public static string PRM_193_1 {
            get {
                return ResourceManager.GetString("PRM_193_1", resourceCulture);
            }
        }
        
        public static string PRM_193_2 {
            get {
                return ResourceManager.GetString("PRM_193_2", resourceCulture);
            }
        }
        
        public static string PRM_1930_1 {
            get {
                return ResourceManager.GetString("PRM_1930_1", resourceCulture);
            }
        }
        
        public static string PRM_1930_2 {
            get {
                return ResourceManager.GetString("PRM_1930_2", resourceCulture);
            }
        }
        
        public static string PRM_1931_1 {
            get {
                return ResourceManager.GetString("PRM_1931_1", resourceCulture);
            }
        }
        
        public static string PRM_1931_2 {
            get {
                return ResourceManager.GetString("PRM_1931_2", resourceCulture);
            }
        }
        
        public static string PRM_1932_1 {
            get {
                return ResourceManager.GetString("PRM_1932_1", resourceCulture);
            }
        }
        
        public static string PRM_1932_2 {
            get {
                return ResourceManager.GetString("PRM_1932_2", resourceCulture);
            }
        }
        
        public static string PRM_1937_1 {
            get {
                return ResourceManager.GetString("PRM_1937_1", resourceCulture);
            }
        }
        
        public static string PRM_1937_2 {
            get {
                return ResourceManager.GetString("PRM_1937_2", resourceCulture);
            }
        }
        
        public static string PRM_194_1 {
            get {
                return ResourceManager.GetString("PRM_194_1", resourceCulture);
            }
        }
        
        public static string PRM_194_2 {
            get {
                return ResourceManager.GetString("PRM_194_2", resourceCulture);
            }
        }
        
        public static string PRM_1940_1 {
            get {
                return ResourceManager.GetString("PRM_1940_1", resourceCulture);
            }
        }
        
        public static string PRM_1940_2 {
            get {
                return ResourceManager.GetString("PRM_1940_2", resourceCulture);
            }
        }
        
        public static string PRM_1941_1 {
            get {
                return ResourceManager.GetString("PRM_1941_1", resourceCulture);
            }
        }
        
        public static string PRM_1941_2 {
            get {
                return ResourceManager.GetString("PRM_1941_2", resourceCulture);
            }
        }
        
        public static string PRM_1942_1 {
            get {
                return ResourceManager.GetString("PRM_1942_1", resourceCulture);
            }
        }
        
        public static string PRM_1942_2 {
            get {
                return ResourceManager.GetString("PRM_1942_2", resourceCulture);
            }
        }
        
        public static string PRM_1944_1 {
            get {
                return ResourceManager.GetString("PRM_1944_1", resourceCulture);
            }
        }
        
        public static string PRM_1944_2 {
            get {
                return ResourceManager.GetString("PRM_1944_2", resourceCulture);
            }
        }
        
        public static string PRM_1945_1 {
            get {
                return ResourceManager.GetString("PRM_1945_1", resourceCulture);
            }
        }
        
        public static string PRM_1945_2 {
            get {
                return ResourceManager.GetString("PRM_1945_2", resourceCulture);
            }
        }
        
        public static string PRM_1946_1 {
            get {
                return ResourceManager.GetString("PRM_1946_1", resourceCulture);
            }
        }
        
        public static string PRM_1946_2 {
            get {
                return ResourceManager.GetString("PRM_1946_2", resourceCulture);
            }
        }
        
        public static string PRM_1948_1 {
            get {
                return ResourceManager.GetString("PRM_1948_1", resourceCulture);
            }
        }
        
        public static string PRM_1948_2 {
            get {
                return ResourceManager.GetString("PRM_1948_2", resourceCulture);
            }
        }
        
        public static string PRM_1949_1 {
            get {
                return ResourceManager.GetString("PRM_1949_1", resourceCulture);
            }
        }
        
        public static string PRM_1949_2 {
            get {
                return ResourceManager.GetString("PRM_1949_2", resourceCulture);
            }
        }
        
        public static string PRM_195_1 {
            get {
                return ResourceManager.GetString("PRM_195_1", resourceCulture);
            }
        }
        
        public static string PRM_195_2 {
            get {
                return ResourceManager.GetString("PRM_195_2", resourceCulture);
            }
        }
        
        public static string PRM_1950_1 {
            get {
                return ResourceManager.GetString("PRM_1950_1", resourceCulture);
            }
        }
        
        public static string PRM_1950_2 {
            get {
                return ResourceManager.GetString("PRM_1950_2", resourceCulture);
            }
        }
        
        public static string PRM_1951_1 {
            get {
                return ResourceManager.GetString("PRM_1951_1", resourceCulture);
            }
        }
        
        public static string PRM_1951_2 {
            get {
                return ResourceManager.GetString("PRM_1951_2", resourceCulture);
            }
        }
        
        public static string PRM_1952_1 {
            get {
                return ResourceManager.GetString("PRM_1952_1", resourceCulture);
            }
        }
        
        public static string PRM_1952_2 {
            get {
                return ResourceManager.GetString("PRM_1952_2", resourceCulture);
            }
        }
        
        public static string PRM_1953_1 {
            get {
                return ResourceManager.GetString("PRM_1953_1", resourceCulture);
            }
        }
        
        public static string PRM_1953_2 {
            get {
                return ResourceManager.GetString("PRM_1953_2", resourceCulture);
            }
        }
        
        public static string PRM_1954_1 {
            get {
                return ResourceManager.GetString("PRM_1954_1", resourceCulture);
            }
        }
        
        public static string PRM_1954_2 {
            get {
                return ResourceManager.GetString("PRM_1954_2", resourceCulture);
            }
        }
        
        public static string PRM_1955_1 {
            get {
                return ResourceManager.GetString("PRM_1955_1", resourceCulture);
            }
        }
        
        public static string PRM_1955_2 {
            get {
                return ResourceManager.GetString("PRM_1955_2", resourceCulture);
            }
        }
        
        public static string PRM_196_1 {
            get {
                return ResourceManager.GetString("PRM_196_1", resourceCulture);
            }
        }
        
        public static string PRM_196_2 {
            get {
                return ResourceManager.GetString("PRM_196_2", resourceCulture);
            }
        }
        
        public static string PRM_1961_1 {
            get {
                return ResourceManager.GetString("PRM_1961_1", resourceCulture);
            }
        }
    }
}
