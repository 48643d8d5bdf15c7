namespace Alrinia.Client.Modules.ActuatorsResources.Common.Logic.Base.Texts {
    public partial class DataObjectTexts {
        
        public static string PZD_1968_2 {
            get {
                return ResourceManager.GetString("PZD_1968_2", resourceCulture);
            }
        }
        
        public static string PZD_1969_1 {
            get {
                return ResourceManager.GetString("PZD_1969_1", resourceCulture);
            }
        }
        
        public static string PZD_1969_2 {
            get {
                return ResourceManager.GetString("PZD_1969_2", resourceCulture);
            }
        }
        
        public static string PZD_1970_1 {
            get {
                return ResourceManager.GetString("PZD_1970_1", resourceCulture);
            }
        }
        
        public static string PZD_1970_2 {
            get {
                return ResourceManager.GetString("PZD_1970_2", resourceCulture);
            }
        }
        
        public static string PZD_1971_1 {
            get {
                return ResourceManager.GetString("PZD_1971_1", resourceCulture);
            }
        }
        
        public static string PZD_1971_2 {
            get {
                return ResourceManager.GetString("PZD_1971_2", resourceCulture);
            }
        }
        
        public static string PZD_1972_1 {
            get {
                return ResourceManager.GetString("PZD_1972_1", resourceCulture);
            }
        }
        
        public static string PZD_1972_2 {
            get {
                return ResourceManager.GetString("PZD_1972_2", resourceCulture);
            }
        }
        
        public static string PZD_1973_1 {
            get {
                return ResourceManager.GetString("PZD_1973_1", resourceCulture);
            }
        }
        
        public static string PZD_1973_2 {
            get {
                return ResourceManager.GetString("PZD_1973_2", resourceCulture);
            }
        }
        
        public static string PZD_1974_1 {
            get {
                return ResourceManager.GetString("PZD_1974_1", resourceCulture);
            }
        }
        
        public static string PZD_1974_2 {
            get {
                return ResourceManager.GetString("PZD_1974_2", resourceCulture);
            }
        }
        
        public static string PZD_1975_1 {
            get {
                return ResourceManager.GetString("PZD_1975_1", resourceCulture);
            }
        }
        
        public static string PZD_1975_2 {
            get {
                return ResourceManager.GetString("PZD_1975_2", resourceCulture);
            }
        }
        
        public static string PZD_1976_1 {
            get {
                return ResourceManager.GetString("PZD_1976_1", resourceCulture);
            }
        }
        
        public static string PZD_1976_2 {
            get {
                return ResourceManager.GetString("PZD_1976_2", resourceCulture);
            }
        }
        
        public static string PZD_1977_1 {
            get {
                return ResourceManager.GetString("PZD_1977_1", resourceCulture);
            }
        }
        
        public static string PZD_1977_2 {
            get {
                return ResourceManager.GetString("PZD_1977_2", resourceCulture);
            }
        }
        
        public static string PZD_1978_1 {
            get {
                return ResourceManager.GetString("PZD_1978_1", resourceCulture);
            }
        }
        
        public static string PZD_1978_2 {
            get {
                return ResourceManager.GetString("PZD_1978_2", resourceCulture);
            }
        }
        
        public static string PZD_1979_1 {
            get {
                return ResourceManager.GetString("PZD_1979_1", resourceCulture);
            }
        }
        
        public static string PZD_1979_2 {
            get {
                return ResourceManager.GetString("PZD_1979_2", resourceCulture);
            }
        }
        
        public static string PZD_1980_1 {
            get {
                return ResourceManager.GetString("PZD_1980_1", resourceCulture);
            }
        }
        
        public static string PZD_1980_2 {
            get {
                return ResourceManager.GetString("PZD_1980_2", resourceCulture);
            }
        }
        
        public static string PZD_1981_1 {
            get {
                return ResourceManager.GetString("PZD_1981_1", resourceCulture);
            }
        }
        
        public static string PZD_1981_2 {
            get {
                return ResourceManager.GetString("PZD_1981_2", resourceCulture);
            }
        }
        
        public static string PZD_1982_1 {
            get {
                return ResourceManager.GetString("PZD_1982_1", resourceCulture);
            }
        }
        
        public static string PZD_1982_2 {
            get {
                return ResourceManager.GetString("PZD_1982_2", resourceCulture);
            }
        }
        
        public static string PZD_1983_1 {
            get {
                return ResourceManager.GetString("PZD_1983_1", resourceCulture);
            }
        }
        
        public static string PZD_1983_2 {
            get {
                return ResourceManager.GetString("PZD_1983_2", resourceCulture);
            }
        }
        
        public static string PZD_1984_1 {
            get {
                return ResourceManager.GetString("PZD_1984_1", resourceCulture);
            }
        }
        
        public static string PZD_1984_2 {
            get {
                return ResourceManager.GetString("PZD_1984_2", resourceCulture);
            }
        }
        
        public static string PZD_1985_1 {
            get {
                return ResourceManager.GetString("PZD_1985_1", resourceCulture);
            }
        }
        
        public static string PZD_1985_2 {
            get {
                return ResourceManager.GetString("PZD_1985_2", resourceCulture);
            }
        }
        
        public static string PZD_1986_1 {
            get {
                return ResourceManager.GetString("PZD_1986_1", resourceCulture);
            }
        }
        
        public static string PZD_1986_2 {
            get {
                return ResourceManager.GetString("PZD_1986_2", resourceCulture);
            }
        }
        
        public static string PZD_1987_1 {
            get {
                return ResourceManager.GetString("PZD_1987_1", resourceCulture);
            }
        }
        
        public static string PZD_1987_2 {
            get {
                return ResourceManager.GetString("PZD_1987_2", resourceCulture);
            }
        }
        
        public static string PZD_1988_1 {
            get {
                return ResourceManager.GetString("PZD_1988_1", resourceCulture);
            }
        }
        
        public static string PZD_1988_2 {
            get {
                return ResourceManager.GetString("PZD_1988_2", resourceCulture);
            }
        }
        
        public static string PZD_1989_1 {
            get {
                return ResourceManager.GetString("PZD_1989_1", resourceCulture);
            }
        }
        
        public static string PZD_1989_2 {
            get {
                return ResourceManager.GetString("PZD_1989_2", resourceCulture);
            }
        }
        
        public static string PZD_1990_1 {
            get {
                return ResourceManager.GetString("PZD_1990_1", resourceCulture);
            }
        }
        
        public static string PZD_1990_2 {
            get {
                return ResourceManager.GetString("PZD_1990_2", resourceCulture);
            }
        }
        
        public static string PZD_1991_1 {
            get {
                return ResourceManager.GetString("PZD_1991_1", resourceCulture);
            }
        }
        
        public static string PZD_1991_2 {
            get {
                return ResourceManager.GetString("PZD_1991_2", resourceCulture);
            }
        }
        
        public static string PZD_1992_1 {
            get {
                return ResourceManager.GetString("PZD_1992_1", resourceCulture);
            }
        }
        
        public static string PZD_1992_2 {
            get {
                return ResourceManager.GetString("PZD_1992_2", resourceCulture);
            }
        }
        
        public static string PZD_1993_1 {
            get {
                return ResourceManager.GetString("PZD_1993_1", resourceCulture);
            }
        }
        
        public static string PZD_1993_2 {
            get {
                return ResourceManager.GetString("PZD_1993_2", resourceCulture);
            }
        }
        
        public static string PZD_1994_1 {
            get {
                return ResourceManager.GetString("PZD_1994_1", resourceCulture);
            }
        }
        
        public static string PZD_1994_2 {
            get {
                return ResourceManager.GetString("PZD_1994_2", resourceCulture);
            }
        }
        
        public static string PZD_1995_1 {
            get {
                return ResourceManager.GetString("PZD_1995_1", resourceCulture);
            }
        }
        
        public static string PZD_1995_2 {
            get {
                return ResourceManager.GetString("PZD_1995_2", resourceCulture);
            }
        }
        
        public static string PZD_1996_1 {
            get {
                return ResourceManager.GetString("PZD_1996_1", resourceCulture);
            }
        }
        
        public static string PZD_1996_2 {
            get {
                return ResourceManager.GetString("PZD_1996_2", resourceCulture);
            }
        }
        
        public static string PZD_1997_1 {
            get {
                return ResourceManager.GetString("PZD_1997_1", resourceCulture);
            }
        }
        
        public static string PZD_1997_2 {
            get {
                return ResourceManager.GetString("PZD_1997_2", resourceCulture);
            }
        }
        
        public static string PZD_1998_1 {
            get {
                return ResourceManager.GetString("PZD_1998_1", resourceCulture);
            }
        }
        
        public static string PZD_1998_2 {
            get {
                return ResourceManager.GetString("PZD_1998_2", resourceCulture);
            }
        }
        
        public static string PZD_1999_1 {
            get {
                return ResourceManager.GetString("PZD_1999_1", resourceCulture);
            }
        }
        
        public static string PZD_1999_2 {
            get {
                return ResourceManager.GetString("PZD_1999_2", resourceCulture);
            }
        }
        
        public static string PZD_2_1 {
            get {
                return ResourceManager.GetString("PZD_2_1", resourceCulture);
            }
        }
        
        public static string PZD_2_2 {
            get {
                return ResourceManager.GetString("PZD_2_2", resourceCulture);
            }
        }
        
        public static string PZD_20_1 {
            get {
                return ResourceManager.GetString("PZD_20_1", resourceCulture);
            }
        }
        
        public static string PZD_20_2 {
            get {
                return ResourceManager.GetString("PZD_20_2", resourceCulture);
            }
        }
        
        public static string PZD_2000_1 {
            get {
                return ResourceManager.GetString("PZD_2000_1", resourceCulture);
            }
        }
        
        public static string PZD_2000_2 {
            get {
                return ResourceManager.GetString("PZD_2000_2", resourceCulture);
            }
        }
        
        public static string PZD_2001_1 {
            get {
                return ResourceManager.GetString("PZD_2001_1", resourceCulture);
            }
        }
        
        public static string PZD_2001_2 {
            get {
                return ResourceManager.GetString("PZD_2001_2", resourceCulture);
            }
        }
        
        public static string PZD_2002_1 {
            get {
                return ResourceManager.GetString("PZD_2002_1", resourceCulture);
            }
        }
        
        public static string PZD_2002_2 {
            get {
                return ResourceManager.GetString("PZD_2002_2", resourceCulture);
            }
        }
        
        public static string PZD_2003_1 {
            get {
                return ResourceManager.GetString("PZD_2003_1", resourceCulture);
            }
        }
        
        public static string PZD_2003_2 {
            get {
                return ResourceManager.GetString("PZD_2003_2", resourceCulture);
            }
        }
        
        public static string PZD_2004_1 {
            get {
                return ResourceManager.GetString("PZD_2004_1", resourceCulture);
            }
        }
        
        public static string PZD_2004_2 {
            get {
                return ResourceManager.GetString("PZD_2004_2", resourceCulture);
            }
        }
        
        public static string PZD_2005_1 {
            get {
                return ResourceManager.GetString("PZD_2005_1", resourceCulture);
            }
        }
        
        public static string PZD_2005_2 {
            get {
                return ResourceManager.GetString("PZD_2005_2", resourceCulture);
            }
        }
        
        public static string PZD_2006_1 {
            get {
                return ResourceManager.GetString("PZD_2006_1", resourceCulture);
            }
        }
        
        public static string PZD_2006_2 {
            get {
                return ResourceManager.GetString("PZD_2006_2", resourceCulture);
            }
        }
        
        public static string PZD_2007_1 {
            get {
                return ResourceManager.GetString("PZD_2007_1", resourceCulture);
            }
        }
        
        public static string PZD_2007_2 {
            get {
                return ResourceManager.GetString("PZD_2007_2", resourceCulture);
            }
        }
        
        public static string PZD_2008_1 {
            get {
                return ResourceManager.GetString("PZD_2008_1", resourceCulture);
            }
        }
        
        public static string PZD_2008_2 {
            get {
                return ResourceManager.GetString("PZD_2008_2", resourceCulture);
            }
        }
        
        public static string PZD_2009_1 {
            get {
                return ResourceManager.GetString("PZD_2009_1", resourceCulture);
            }
        }
        
        public static string PZD_2009_2 {
            get {
                return ResourceManager.GetString("PZD_2009_2", resourceCulture);
            }
        }
        
        public static string PZD_2010_1 {
            get {
                return ResourceManager.GetString("PZD_2010_1", resourceCulture);
            }
        }
        
        public static string PZD_2010_2 {
            get {
                return ResourceManager.GetString("PZD_2010_2", resourceCulture);
            }
        }
        
        public static string PZD_2011_1 {
            get {
                return ResourceManager.GetString("PZD_2011_1", resourceCulture);
            }
        }
        
        public static string PZD_2011_2 {
            get {
                return ResourceManager.GetString("PZD_2011_2", resourceCulture);
            }
        }
        
        public static string PZD_2012_1 {
            get {
                return ResourceManager.GetString("PZD_2012_1", resourceCulture);
            }
        }
        
        public static string PZD_2012_2 {
            get {
                return ResourceManager.GetString("PZD_2012_2", resourceCulture);
            }
        }
        
        public static string PZD_2013_1 {
            get {
                return ResourceManager.GetString("PZD_2013_1", resourceCulture);
            }
        }
        
        public static string PZD_2013_2 {
            get {
                return ResourceManager.GetString("PZD_2013_2", resourceCulture);
            }
        }
        
        public static string PZD_2014_1 {
            get {
                return ResourceManager.GetString("PZD_2014_1", resourceCulture);
            }
        }
        
        public static string PZD_2014_2 {
            get {
                return ResourceManager.GetString("PZD_2014_2", resourceCulture);
            }
        }
        
        public static string PZD_2015_1 {
            get {
                return ResourceManager.GetString("PZD_2015_1", resourceCulture);
            }
        }
        
        public static string PZD_2015_2 {
            get {
                return ResourceManager.GetString("PZD_2015_2", resourceCulture);
            }
        }
        
        public static string PZD_2016_1 {
            get {
                return ResourceManager.GetString("PZD_2016_1", resourceCulture);
            }
        }
        
        public static string PZD_2016_2 {
            get {
                return ResourceManager.GetString("PZD_2016_2", resourceCulture);
            }
        }
        
        public static string PZD_2017_1 {
            get {
                return ResourceManager.GetString("PZD_2017_1", resourceCulture);
            }
        }
        
        public static string PZD_2017_2 {
            get {
                return ResourceManager.GetString("PZD_2017_2", resourceCulture);
            }
        }
        
        public static string PZD_2018_1 {
            get {
                return ResourceManager.GetString("PZD_2018_1", resourceCulture);
            }
        }
        
        public static string PZD_2018_2 {
            get {
                return ResourceManager.GetString("PZD_2018_2", resourceCulture);
            }
        }
        
        public static string PZD_2019_1 {
            get {
                return ResourceManager.GetString("PZD_2019_1", resourceCulture);
            }
        }
        
        public static string PZD_2019_2 {
            get {
                return ResourceManager.GetString("PZD_2019_2", resourceCulture);
            }
        }
        
        public static string PZD_2020_1 {
            get {
                return ResourceManager.GetString("PZD_2020_1", resourceCulture);
            }
        }
        
        public static string PZD_2020_2 {
            get {
                return ResourceManager.GetString("PZD_2020_2", resourceCulture);
            }
        }
        
        public static string PZD_2021_1 {
            get {
                return ResourceManager.GetString("PZD_2021_1", resourceCulture);
            }
        }
        
        public static string PZD_2021_2 {
            get {
                return ResourceManager.GetString("PZD_2021_2", resourceCulture);
            }
        }
        
        public static string PZD_2022_1 {
            get {
                return ResourceManager.GetString("PZD_2022_1", resourceCulture);
            }
        }
        
        public static string PZD_2022_2 {
            get {
                return ResourceManager.GetString("PZD_2022_2", resourceCulture);
            }
        }
        
        public static string PZD_2023_1 {
            get {
                return ResourceManager.GetString("PZD_2023_1", resourceCulture);
            }
        }
        
        public static string PZD_2023_2 {
            get {
                return ResourceManager.GetString("PZD_2023_2", resourceCulture);
            }
        }
        
        public static string PZD_2024_1 {
            get {
                return ResourceManager.GetString("PZD_2024_1", resourceCulture);
            }
        }
        
        public static string PZD_2024_2 {
            get {
                return ResourceManager.GetString("PZD_2024_2", resourceCulture);
            }
        }
        
        public static string PZD_2025_1 {
            get {
                return ResourceManager.GetString("PZD_2025_1", resourceCulture);
            }
        }
        
        public static string PZD_2025_2 {
            get {
                return ResourceManager.GetString("PZD_2025_2", resourceCulture);
            }
        }
        
        public static string PZD_2026_1 {
            get {
                return ResourceManager.GetString("PZD_2026_1", resourceCulture);
            }
        }
        
        public static string PZD_2026_2 {
            get {
                return ResourceManager.GetString("PZD_2026_2", resourceCulture);
            }
        }
        
        public static string PZD_2027_1 {
            get {
                return ResourceManager.GetString("PZD_2027_1", resourceCulture);
            }
        }
        
        public static string PZD_2027_2 {
            get {
                return ResourceManager.GetString("PZD_2027_2", resourceCulture);
            }
        }
        
        public static string PZD_2028_1 {
            get {
                return ResourceManager.GetString("PZD_2028_1", resourceCulture);
            }
        }
        
        public static string PZD_2028_2 {
            get {
                return ResourceManager.GetString("PZD_2028_2", resourceCulture);
            }
        }
        
        public static string PZD_2029_1 {
            get {
                return ResourceManager.GetString("PZD_2029_1", resourceCulture);
            }
        }
        
        public static string PZD_2029_2 {
            get {
                return ResourceManager.GetString("PZD_2029_2", resourceCulture);
            }
        }
        
        public static string PZD_2030_1 {
            get {
                return ResourceManager.GetString("PZD_2030_1", resourceCulture);
            }
        }
        
        public static string PZD_2030_2 {
            get {
                return ResourceManager.GetString("PZD_2030_2", resourceCulture);
            }
        }
        
        public static string PZD_2031_1 {
            get {
                return ResourceManager.GetString("PZD_2031_1", resourceCulture);
            }
        }
        
        public static string PZD_2031_2 {
            get {
                return ResourceManager.GetString("PZD_2031_2", resourceCulture);
            }
        }
        
        public static string PZD_2032_1 {
            get {
                return ResourceManager.GetString("PZD_2032_1", resourceCulture);
            }
        }
        
        public static string PZD_2032_2 {
            get {
                return ResourceManager.GetString("PZD_2032_2", resourceCulture);
            }
        }
        
        public static string PZD_2033_1 {
            get {
                return ResourceManager.GetString("PZD_2033_1", resourceCulture);
            }
        }
        
        public static string PZD_2033_2 {
            get {
                return ResourceManager.GetString("PZD_2033_2", resourceCulture);
            }
        }
        
        public static string PZD_2034_1 {
            get {
                return ResourceManager.GetString("PZD_2034_1", resourceCulture);
            }
        }
        
        public static string PZD_2034_2 {
            get {
                return ResourceManager.GetString("PZD_2034_2", resourceCulture);
            }
        }
        
        public static string PZD_2035_1 {
            get {
                return ResourceManager.GetString("PZD_2035_1", resourceCulture);
            }
        }
        
        public static string PZD_2035_2 {
            get {
                return ResourceManager.GetString("PZD_2035_2", resourceCulture);
            }
        }
        
        public static string PZD_2036_1 {
            get {
                return ResourceManager.GetString("PZD_2036_1", resourceCulture);
            }
        }
        
        public static string PZD_2036_2 {
            get {
                return ResourceManager.GetString("PZD_2036_2", resourceCulture);
            }
        }
        
        public static string PZD_2037_1 {
            get {
                return ResourceManager.GetString("PZD_2037_1", resourceCulture);
            }
        }
        
        public static string PZD_2037_2 {
            get {
                return ResourceManager.GetString("PZD_2037_2", resourceCulture);
            }
        }
        
        public static string PZD_2038_1 {
            get {
                return ResourceManager.GetString("PZD_2038_1", resourceCulture);
            }
        }
        
        public static string PZD_2038_2 {
            get {
                return ResourceManager.GetString("PZD_2038_2", resourceCulture);
            }
        }
        
        public static string PZD_2039_1 {
            get {
                return ResourceManager.GetString("PZD_2039_1", resourceCulture);
            }
        }
        
        public static string PZD_2039_2 {
            get {
                return ResourceManager.GetString("PZD_2039_2", resourceCulture);
            }
        }
        
        public static string PZD_2040_1 {
            get {
                return ResourceManager.GetString("PZD_2040_1", resourceCulture);
            }
        }
        
        public static string PZD_2040_2 {
            get {
                return ResourceManager.GetString("PZD_2040_2", resourceCulture);
            }
        }
        
        public static string PZD_2041_1 {
            get {
                return ResourceManager.GetString("PZD_2041_1", resourceCulture);
            }
        }
        
        public static string PZD_2041_2 {
            get {
                return ResourceManager.GetString("PZD_2041_2", resourceCulture);
            }
        }
        
        public static string PZD_2042_1 {
            get {
                return ResourceManager.GetString("PZD_2042_1", resourceCulture);
            }
        }
        
        public static string PZD_2042_2 {
            get {
                return ResourceManager.GetString("PZD_2042_2", resourceCulture);
            }
        }
        
        public static string PZD_2043_1 {
            get {
                return ResourceManager.GetString("PZD_2043_1", resourceCulture);
            }
        }
        
        public static string PZD_2043_2 {
            get {
                return ResourceManager.GetString("PZD_2043_2", resourceCulture);
            }
        }
        
        public static string PZD_2044_1 {
            get {
                return ResourceManager.GetString("PZD_2044_1", resourceCulture);
            }
        }
        
        public static string PZD_2044_2 {
            get {
                return ResourceManager.GetString("PZD_2044_2", resourceCulture);
            }
        }
        
        public static string PZD_2045_1 {
            get {
                return ResourceManager.GetString("PZD_2045_1", resourceCulture);
            }
        }
        
        public static string PZD_2045_2 {
            get {
                return ResourceManager.GetString("PZD_2045_2", resourceCulture);
            }
        }
        
        public static string PZD_2046_1 {
            get {
                return ResourceManager.GetString("PZD_2046_1", resourceCulture);
            }
        }
        
        public static string PZD_2046_2 {
            get {
                return ResourceManager.GetString("PZD_2046_2", resourceCulture);
            }
        }
        
        public static string PZD_2047_1 {
            get {
                return ResourceManager.GetString("PZD_2047_1", resourceCulture);
            }
        }
        
        public static string PZD_2047_2 {
            get {
                return ResourceManager.GetString("PZD_2047_2", resourceCulture);
            }
        }
        
        public static string PZD_2048_1 {
            get {
                return ResourceManager.GetString("PZD_2048_1", resourceCulture);
            }
        }
        
        public static string PZD_2048_2 {
            get {
                return ResourceManager.GetString("PZD_2048_2", resourceCulture);
            }
        }
        
        public static string PZD_2049_1 {
            get {
                return ResourceManager.GetString("PZD_2049_1", resourceCulture);
            }
        }
        
        public static string PZD_2049_2 {
            get {
                return ResourceManager.GetString("PZD_2049_2", resourceCulture);
            }
        }
        
        public static string PZD_2050_1 {
            get {
                return ResourceManager.GetString("PZD_2050_1", resourceCulture);
            }
        }
        
        public static string PZD_2050_2 {
            get {
                return ResourceManager.GetString("PZD_2050_2", resourceCulture);
            }
        }
        
        public static string PZD_2051_1 {
            get {
                return ResourceManager.GetString("PZD_2051_1", resourceCulture);
            }
        }
        
        public static string PZD_2051_2 {
            get {
                return ResourceManager.GetString("PZD_2051_2", resourceCulture);
            }
        }
        
        public static string PZD_2052_1 {
            get {
                return ResourceManager.GetString("PZD_2052_1", resourceCulture);
            }
        }
        
        public static string PZD_2052_2 {
            get {
                return ResourceManager.GetString("PZD_2052_2", resourceCulture);
            }
        }
        
        public static string PZD_2053_1 {
            get {
                return ResourceManager.GetString("PZD_2053_1", resourceCulture);
            }
        }
        
        public static string PZD_2053_2 {
            get {
                return ResourceManager.GetString("PZD_2053_2", resourceCulture);
            }
        }
        
        public static string PZD_2054_1 {
            get {
                return ResourceManager.GetString("PZD_2054_1", resourceCulture);
            }
        }
        
        public static string PZD_2054_2 {
            get {
                return ResourceManager.GetString("PZD_2054_2", resourceCulture);
            }
        }
        
        public static string PZD_2055_1 {
            get {
                return ResourceManager.GetString("PZD_2055_1", resourceCulture);
            }
        }
        
        public static string PZD_2055_2 {
            get {
                return ResourceManager.GetString("PZD_2055_2", resourceCulture);
            }
        }
        
        public static string PZD_2056_1 {
            get {
                return ResourceManager.GetString("PZD_2056_1", resourceCulture);
            }
        }
        
        public static string PZD_2056_2 {
            get {
                return ResourceManager.GetString("PZD_2056_2", resourceCulture);
            }
        }
        
        public static string PZD_2057_1 {
            get {
                return ResourceManager.GetString("PZD_2057_1", resourceCulture);
            }
        }
        
        public static string PZD_2057_1_PF {
            get {
                return ResourceManager.GetString("PZD_2057_1_PF", resourceCulture);
            }
        }
        
        public static string PZD_2057_2 {
            get {
                return ResourceManager.GetString("PZD_2057_2", resourceCulture);
            }
        }
        
        public static string PZD_2057_2_PF {
            get {
                return ResourceManager.GetString("PZD_2057_2_PF", resourceCulture);
            }
        }
        
        public static string PZD_2058_1 {
            get {
                return ResourceManager.GetString("PZD_2058_1", resourceCulture);
            }
        }
        
        public static string PZD_2058_1_PF {
            get {
                return ResourceManager.GetString("PZD_2058_1_PF", resourceCulture);
            }
        }
        
        public static string PZD_2058_2 {
            get {
                return ResourceManager.GetString("PZD_2058_2", resourceCulture);
            }
        }
        
        public static string PZD_2058_2_PF {
            get {
                return ResourceManager.GetString("PZD_2058_2_PF", resourceCulture);
            }
        }
        
        public static string PZD_2059_1 {
            get {
                return ResourceManager.GetString("PZD_2059_1", resourceCulture);
            }
        }
        
        public static string PZD_2059_2 {
            get {
                return ResourceManager.GetString("PZD_2059_2", resourceCulture);
            }
        }
        
        public static string PZD_2060_1 {
            get {
                return ResourceManager.GetString("PZD_2060_1", resourceCulture);
            }
        }
        
        public static string PZD_2060_2 {
            get {
                return ResourceManager.GetString("PZD_2060_2", resourceCulture);
            }
        }
        
        public static string PZD_2061_1 {
            get {
                return ResourceManager.GetString("PZD_2061_1", resourceCulture);
            }
        }
        
        public static string PZD_2061_2 {
            get {
                return ResourceManager.GetString("PZD_2061_2", resourceCulture);
            }
        }
        
        public static string PZD_2062_1 {
            get {
                return ResourceManager.GetString("PZD_2062_1", resourceCulture);
            }
        }
        
        public static string PZD_2062_2 {
            get {
                return ResourceManager.GetString("PZD_2062_2", resourceCulture);
            }
        }
        
        public static string PZD_2063_1 {
            get {
                return ResourceManager.GetString("PZD_2063_1", resourceCulture);
            }
        }
        
        public static string PZD_2063_2 {
            get {
                return ResourceManager.GetString("PZD_2063_2", resourceCulture);
            }
        }
        
        public static string PZD_2064_1 {
            get {
                return ResourceManager.GetString("PZD_2064_1", resourceCulture);
            }
        }
        
        public static string PZD_2064_2 {
            get {
                return ResourceManager.GetString("PZD_2064_2", resourceCulture);
            }
        }
        
        public static string PZD_2065_1 {
            get {
                return ResourceManager.GetString("PZD_2065_1", resourceCulture);
            }
        }
        
        public static string PZD_2065_2 {
            get {
                return ResourceManager.GetString("PZD_2065_2", resourceCulture);
            }
        }
        
        public static string PZD_2066_1 {
            get {
                return ResourceManager.GetString("PZD_2066_1", resourceCulture);
            }
        }
        
        public static string PZD_2066_2 {
            get {
                return ResourceManager.GetString("PZD_2066_2", resourceCulture);
            }
        }
        
        public static string PZD_2067_1 {
            get {
                return ResourceManager.GetString("PZD_2067_1", resourceCulture);
            }
        }
        
        public static string PZD_2067_2 {
            get {
                return ResourceManager.GetString("PZD_2067_2", resourceCulture);
            }
        }
        
        public static string PZD_2068_1 {
            get {
                return ResourceManager.GetString("PZD_2068_1", resourceCulture);
            }
        }
        
        public static string PZD_2068_2 {
            get {
                return ResourceManager.GetString("PZD_2068_2", resourceCulture);
            }
        }
        
        public static string PZD_2069_1 {
            get {
                return ResourceManager.GetString("PZD_2069_1", resourceCulture);
            }
        }
        
        public static string PZD_2069_2 {
            get {
                return ResourceManager.GetString("PZD_2069_2", resourceCulture);
            }
        }
        
        public static string PZD_2070_1 {
            get {
                return ResourceManager.GetString("PZD_2070_1", resourceCulture);
            }
        }
        
        public static string PZD_2070_2 {
            get {
                return ResourceManager.GetString("PZD_2070_2", resourceCulture);
            }
        }
        
        public static string PZD_2071_1 {
            get {
                return ResourceManager.GetString("PZD_2071_1", resourceCulture);
            }
        }
        
        public static string PZD_2071_2 {
            get {
                return ResourceManager.GetString("PZD_2071_2", resourceCulture);
            }
        }
        
        public static string PZD_2072_1 {
            get {
                return ResourceManager.GetString("PZD_2072_1", resourceCulture);
            }
        }
        
        public static string PZD_2072_2 {
            get {
                return ResourceManager.GetString("PZD_2072_2", resourceCulture);
            }
        }
        
        public static string PZD_2073_1 {
            get {
                return ResourceManager.GetString("PZD_2073_1", resourceCulture);
            }
        }
        
        public static string PZD_2073_2 {
            get {
                return ResourceManager.GetString("PZD_2073_2", resourceCulture);
            }
        }
        
        public static string PZD_2074_1 {
            get {
                return ResourceManager.GetString("PZD_2074_1", resourceCulture);
            }
        }
        
        public static string PZD_2074_2 {
            get {
                return ResourceManager.GetString("PZD_2074_2", resourceCulture);
            }
        }
        
        public static string PZD_2075_1 {
            get {
                return ResourceManager.GetString("PZD_2075_1", resourceCulture);
            }
        }
        
        public static string PZD_2075_2 {
            get {
                return ResourceManager.GetString("PZD_2075_2", resourceCulture);
            }
        }
        
        public static string PZD_2076_1 {
            get {
                return ResourceManager.GetString("PZD_2076_1", resourceCulture);
            }
        }
        
        public static string PZD_2076_2 {
            get {
                return ResourceManager.GetString("PZD_2076_2", resourceCulture);
            }
        }
        
        public static string PZD_2077_1 {
            get {
                return ResourceManager.GetString("PZD_2077_1", resourceCulture);
            }
        }
        
        public static string PZD_2077_2 {
            get {
                return ResourceManager.GetString("PZD_2077_2", resourceCulture);
            }
        }
        
        public static string PZD_2078_1 {
            get {
                return ResourceManager.GetString("PZD_2078_1", resourceCulture);
            }
        }
        
        public static string PZD_2078_2 {
            get {
                return ResourceManager.GetString("PZD_2078_2", resourceCulture);
            }
        }
        
        public static string PZD_2079_1 {
            get {
                return ResourceManager.GetString("PZD_2079_1", resourceCulture);
            }
        }
        
        public static string PZD_2079_2 {
            get {
                return ResourceManager.GetString("PZD_2079_2", resourceCulture);
            }
        }
        
        public static string PZD_2080_1 {
            get {
                return ResourceManager.GetString("PZD_2080_1", resourceCulture);
            }
        }
        
        public static string PZD_2080_2 {
            get {
                return ResourceManager.GetString("PZD_2080_2", resourceCulture);
            }
        }
        
        public static string PZD_2081_1 {
            get {
                return ResourceManager.GetString("PZD_2081_1", resourceCulture);
            }
        }
        
        public static string PZD_2081_2 {
            get {
                return ResourceManager.GetString("PZD_2081_2", resourceCulture);
            }
        }
        
        public static string PZD_2082_1 {
            get {
                return ResourceManager.GetString("PZD_2082_1", resourceCulture);
            }
        }
        
        public static string PZD_2082_2 {
            get {
                return ResourceManager.GetString("PZD_2082_2", resourceCulture);
            }
        }
        
        public static string PZD_2083_1 {
            get {
                return ResourceManager.GetString("PZD_2083_1", resourceCulture);
            }
        }
    }
}
