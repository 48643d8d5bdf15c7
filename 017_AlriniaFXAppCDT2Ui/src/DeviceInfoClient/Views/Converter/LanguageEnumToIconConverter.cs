/*
 * WPF value converter that turns a web data language value into a flag drawing from Drawings, for
 * display only. Each listed value returns its drawing, while undefined and any value without a
 * case return FlagUnknown. With LanguageMapper it forms a chain from interface language to flag:
 * German becomes de_DE and then FlagDe.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Alrinia.Client.Modules.ViewTemplates.FX.View.Resources;
using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.FX.App.CDT2.Ui.DeviceInfoClient.Views.Converter
{
    public class LanguageEnumToIconConverter : IValueConverter
    {
        /// <summary>
        /// A real flag needs a boxed DeviceWebDataLanguageEnum as the value; targetType, parameter
        /// and culture are ignored.
        /// </summary>
        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // The as-cast to a nullable enum yields null for a null value or for a boxed value of
            // another type, such as an Int32 or a string. The ?? operator then substitutes
            // default, the enum's zero value. Such input gets the flag of whichever case matches
            // zero, or FlagUnknown if no case does.
            switch (value as DeviceWebDataLanguageEnum? ?? default(DeviceWebDataLanguageEnum))
            {
                // undefined has its own case although the default branch would return the same
                // drawing, so removing this case would not change the result.
                case DeviceWebDataLanguageEnum.undefined:
                    return Drawings.FlagUnknown;
                case DeviceWebDataLanguageEnum.de_DE:
                    return Drawings.FlagDe;
                case DeviceWebDataLanguageEnum.en_US:
                    return Drawings.FlagEn;
                case DeviceWebDataLanguageEnum.fr_FR:
                    return Drawings.FlagFr;
                case DeviceWebDataLanguageEnum.es_ES:
                    return Drawings.FlagEs;
                case DeviceWebDataLanguageEnum.it_IT:
                    return Drawings.FlagIt;
                case DeviceWebDataLanguageEnum.ru_RU:
                    return Drawings.FlagRu;
                case DeviceWebDataLanguageEnum.pl_PL:
                    return Drawings.FlagPl;
                case DeviceWebDataLanguageEnum.tr_TR:
                    return Drawings.FlagTr;
                // TU and tr_TR both show the same flag.
                case DeviceWebDataLanguageEnum.TU:
                    return Drawings.FlagTr;
                case DeviceWebDataLanguageEnum.hu_HU:
                    return Drawings.FlagHu;
                case DeviceWebDataLanguageEnum.zh_CN:
                    return Drawings.FlagZh;
                case DeviceWebDataLanguageEnum.nl_NL:
                    return Drawings.FlagNl;
                case DeviceWebDataLanguageEnum.cs_CZ:
                    return Drawings.FlagCs;
                case DeviceWebDataLanguageEnum.ro_RO:
                    return Drawings.FlagRo;
                case DeviceWebDataLanguageEnum.ja_JP:
                    return Drawings.FlagJa;
                case DeviceWebDataLanguageEnum.bg_BG:
                    return Drawings.FlagBg;
                case DeviceWebDataLanguageEnum.da_DK:
                    return Drawings.FlagDa;
                case DeviceWebDataLanguageEnum.el_GR:
                    return Drawings.FlagEl;
                case DeviceWebDataLanguageEnum.fi_FI:
                    return Drawings.FlagFi;
                case DeviceWebDataLanguageEnum.ko_KR:
                    return Drawings.FlagKo;
                case DeviceWebDataLanguageEnum.sv_SE:
                    return Drawings.FlagSv;
                case DeviceWebDataLanguageEnum.vi_VN:
                    return Drawings.FlagVn;
                case DeviceWebDataLanguageEnum.ar_SA:
                    return Drawings.FlagAr;
                case DeviceWebDataLanguageEnum.et_EE:
                    return Drawings.FlagEt;
                case DeviceWebDataLanguageEnum.hr_HR:
                    return Drawings.FlagHr;
                case DeviceWebDataLanguageEnum.lt_LT:
                    return Drawings.FlagLt;
                case DeviceWebDataLanguageEnum.lv_LV:
                    return Drawings.FlagLv;
                case DeviceWebDataLanguageEnum.no_NO:
                    return Drawings.FlagNo;
                case DeviceWebDataLanguageEnum.sk_SK:
                    return Drawings.FlagSk;
                case DeviceWebDataLanguageEnum.sl_SI:
                    return Drawings.FlagSl;
                case DeviceWebDataLanguageEnum.sr_Latn_CS:
                    return Drawings.FlagSr;
                case DeviceWebDataLanguageEnum.th_TH:
                    return Drawings.FlagTh;
                case DeviceWebDataLanguageEnum.id_ID:
                    return Drawings.FlagId;
                case DeviceWebDataLanguageEnum.fa_IR:
                    return Drawings.FlagAr;
                case DeviceWebDataLanguageEnum.mk_MK:
                    return Drawings.FlagMk;
                // Any value without a case, including a member added to the enum later, shows the
                // unknown flag, so a new language needs a case here to get its own drawing.
                default:
                    return Drawings.FlagUnknown;
            }
        }

        /// <summary>
        /// Only the forward direction works; a binding that writes back through this converter gets
        /// an exception.
        /// </summary>
        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
