using Alrinia.Client.Modules.Utils.Common.Logic.Language;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Mapper
{
    /// <summary>
    /// Extension that maps an interface language to the language value the web service expects.
    /// </summary>
    public static class LanguageMapper
    {
        /// <summary>
        /// Never fails: any interface language without a case gets Item2.
        /// </summary>
        public static DeviceWebDataLanguageEnum MapToLanguageEnum(this LanguageType languageType)
        {
            switch (languageType)
            {
                case LanguageType.Chinese: return DeviceWebDataLanguageEnum.Item11;
                case LanguageType.English: return DeviceWebDataLanguageEnum.Item2;
                case LanguageType.French: return DeviceWebDataLanguageEnum.Item3;
                case LanguageType.German: return DeviceWebDataLanguageEnum.Item1;
                case LanguageType.Italian: return DeviceWebDataLanguageEnum.Item5;
                case LanguageType.Polish: return DeviceWebDataLanguageEnum.Item7;
                case LanguageType.Danish: return DeviceWebDataLanguageEnum.Item17;
                case LanguageType.Russian: return DeviceWebDataLanguageEnum.Item6;
                case LanguageType.Spanish: return DeviceWebDataLanguageEnum.Item4;
                case LanguageType.Swedish: return DeviceWebDataLanguageEnum.Item21;
                // ChineseTaiwan maps to TU, so its documents show the same flag as Item8.
                case LanguageType.ChineseTaiwan: return DeviceWebDataLanguageEnum.TU;
                // EnglishUS maps to Item1, not to the Item2 that English uses.
                case LanguageType.EnglishUS: return DeviceWebDataLanguageEnum.Item1;
                case LanguageType.Turkish: return DeviceWebDataLanguageEnum.Item8;
                case LanguageType.Hungarian: return DeviceWebDataLanguageEnum.Item10;
                case LanguageType.Czech: return DeviceWebDataLanguageEnum.Item13;
                case LanguageType.Romanian: return DeviceWebDataLanguageEnum.Item14;
                case LanguageType.Japanese: return DeviceWebDataLanguageEnum.Item15;
                case LanguageType.Bulgarian: return DeviceWebDataLanguageEnum.Item16;
                case LanguageType.Greek: return DeviceWebDataLanguageEnum.Item18;
                case LanguageType.Finnish: return DeviceWebDataLanguageEnum.Item19;
                case LanguageType.Korean: return DeviceWebDataLanguageEnum.Item20;
                case LanguageType.Vietnamese: return DeviceWebDataLanguageEnum.Item22;
                case LanguageType.Arabic: return DeviceWebDataLanguageEnum.Item23;
                case LanguageType.Estonian: return DeviceWebDataLanguageEnum.Item24;
                case LanguageType.Dutch: return DeviceWebDataLanguageEnum.Item12;
                case LanguageType.Croatian: return DeviceWebDataLanguageEnum.Item25;
                case LanguageType.Lithuanian: return DeviceWebDataLanguageEnum.Item26;
                case LanguageType.Latvian: return DeviceWebDataLanguageEnum.Item27;
                case LanguageType.Norwegian: return DeviceWebDataLanguageEnum.Item28;
                case LanguageType.Slovak: return DeviceWebDataLanguageEnum.Item29;
                case LanguageType.Slovenian: return DeviceWebDataLanguageEnum.Item30;
                case LanguageType.Serbian: return DeviceWebDataLanguageEnum.Item31;
                case LanguageType.Thai: return DeviceWebDataLanguageEnum.Item32;
                case LanguageType.Indonesian: return DeviceWebDataLanguageEnum.Item33;
                case LanguageType.Persian: return DeviceWebDataLanguageEnum.Item34;
                case LanguageType.Macedonian: return DeviceWebDataLanguageEnum.Item35;
                // Item2 is the value that English maps to, so an unmapped language asks for the same
                // documents as English.
                default:
                    //Default language
                    return DeviceWebDataLanguageEnum.Item2;
            }
        }
    }
}
