using System;
using System.Globalization;
using System.Windows.Data;

using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views.Converter
{
    /// <summary>
    /// Turns a document language value into its flag drawing for the tree; it is one-way only.
    /// </summary>
    public class LanguageEnumToIconConverter : IValueConverter
    {
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // A null or non-language value becomes the enum default and so reaches one of the
            // cases below; any value with no case gets the unknown flag.
            switch (value as DeviceWebDataLanguageEnum? ?? default(DeviceWebDataLanguageEnum))
            {
                case DeviceWebDataLanguageEnum.Item0:
                    return Drawings.FlagUnknown;
                case DeviceWebDataLanguageEnum.Item1:
                    return Drawings.FlagDe;
                case DeviceWebDataLanguageEnum.Item2:
                    return Drawings.FlagEn;
                case DeviceWebDataLanguageEnum.Item3:
                    return Drawings.FlagFr;
                case DeviceWebDataLanguageEnum.Item4:
                    return Drawings.FlagEs;
                case DeviceWebDataLanguageEnum.Item5:
                    return Drawings.FlagIt;
                case DeviceWebDataLanguageEnum.Item6:
                    return Drawings.FlagRu;
                case DeviceWebDataLanguageEnum.Item7:
                    return Drawings.FlagPl;
                case DeviceWebDataLanguageEnum.Item8:
                    return Drawings.FlagTr;
                // TU and Item8 both show the same flag.
                case DeviceWebDataLanguageEnum.TU:
                    return Drawings.FlagTr;
                // Item9 has no case here and falls through to the unknown flag.
                case DeviceWebDataLanguageEnum.Item10:
                    return Drawings.FlagHu;
                case DeviceWebDataLanguageEnum.Item11:
                    return Drawings.FlagZh;
                case DeviceWebDataLanguageEnum.Item12:
                    return Drawings.FlagNl;
                case DeviceWebDataLanguageEnum.Item13:
                    return Drawings.FlagCs;
                case DeviceWebDataLanguageEnum.Item14:
                    return Drawings.FlagRo;
                case DeviceWebDataLanguageEnum.Item15:
                    return Drawings.FlagJa;
                case DeviceWebDataLanguageEnum.Item16:
                    return Drawings.FlagBg;
                case DeviceWebDataLanguageEnum.Item17:
                    return Drawings.FlagDa;
                case DeviceWebDataLanguageEnum.Item18:
                    return Drawings.FlagEl;
                case DeviceWebDataLanguageEnum.Item19:
                    return Drawings.FlagFi;
                case DeviceWebDataLanguageEnum.Item20:
                    return Drawings.FlagKo;
                case DeviceWebDataLanguageEnum.Item21:
                    return Drawings.FlagSv;
                case DeviceWebDataLanguageEnum.Item22:
                    return Drawings.FlagVn;
                case DeviceWebDataLanguageEnum.Item23:
                    return Drawings.FlagAr;
                case DeviceWebDataLanguageEnum.Item24:
                    return Drawings.FlagEt;
                case DeviceWebDataLanguageEnum.Item25:
                    return Drawings.FlagHr;
                case DeviceWebDataLanguageEnum.Item26:
                    return Drawings.FlagLt;
                case DeviceWebDataLanguageEnum.Item27:
                    return Drawings.FlagLv;
                case DeviceWebDataLanguageEnum.Item28:
                    return Drawings.FlagNo;
                case DeviceWebDataLanguageEnum.Item29:
                    return Drawings.FlagSk;
                case DeviceWebDataLanguageEnum.Item30:
                    return Drawings.FlagSl;
                case DeviceWebDataLanguageEnum.Item31:
                    return Drawings.FlagSr;
                case DeviceWebDataLanguageEnum.Item32:
                    return Drawings.FlagTh;
                case DeviceWebDataLanguageEnum.Item33:
                    return Drawings.FlagId;
                // Item23 and Item34 share one flag.
                case DeviceWebDataLanguageEnum.Item34:
                    return Drawings.FlagAr;
                case DeviceWebDataLanguageEnum.Item35:
                    return Drawings.FlagMk;
                default:
                    return Drawings.FlagUnknown;
            }
        }

        /// <summary>
        /// Flags are display only; the converter is never meant for two-way bindings and throws if
        /// used that way.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
