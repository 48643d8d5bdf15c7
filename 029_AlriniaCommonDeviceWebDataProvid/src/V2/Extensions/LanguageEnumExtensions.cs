/*
 * Converts a collection of client language codes into an array of provider-model language codes.
 * Each recognised value maps to the enum member with the same culture, and an unrecognised value
 * is dropped. The result can therefore be shorter than the input, but never longer.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    using System.Collections.Generic;

    using Alrinia.Common.DeviceWebData.Provider.Models;
    using Alrinia.Common.DeviceWebData.Provider.V2.Client;

    public static class LanguageEnumExtensions
    {
        /// <summary>
        /// Input order is kept and duplicates are not removed. For example, {De_DE, En_US, De_DE}
        /// gives {de_DE, en_US, de_DE}. An empty collection gives an empty array. A null collection
        /// would throw in foreach, so callers such as DocumentTypeExtensions guard it with a
        /// null-conditional.
        /// </summary>
        public static DeviceWebDataLanguageEnum[] Map(this ICollection<Languages> languageEnums)
        {
            // A list is needed because the final length is only known after the skipped values are
            // counted.
            var list = new List<DeviceWebDataLanguageEnum>();
            foreach (var languageEnum in languageEnums)
            {
                // Reset on every pass, so a value with no case cannot inherit the previous
                // element's mapping.
                DeviceWebDataLanguageEnum? temp = null;
                // There is no default branch. A value outside these cases leaves temp null and is
                // filtered out below instead of raising an error.
                switch (languageEnum)
                {
                    // Undefined is a real value that is mapped and kept, unlike a value with no
                    // case, which is dropped.
                    case Languages.Undefined:
                        temp = DeviceWebDataLanguageEnum.undefined;
                        break;

                    case Languages.De_DE:
                        temp = DeviceWebDataLanguageEnum.de_DE;
                        break;

                    case Languages.En_US:
                        temp = DeviceWebDataLanguageEnum.en_US;
                        break;

                    case Languages.Fr_FR:
                        temp = DeviceWebDataLanguageEnum.fr_FR;
                        break;

                    case Languages.Es_ES:
                        temp = DeviceWebDataLanguageEnum.es_ES;
                        break;

                    case Languages.It_IT:
                        temp = DeviceWebDataLanguageEnum.it_IT;
                        break;

                    case Languages.Ru_RU:
                        temp = DeviceWebDataLanguageEnum.ru_RU;
                        break;

                    case Languages.Pl_PL:
                        temp = DeviceWebDataLanguageEnum.pl_PL;
                        break;

                    case Languages.Pt_PT:
                        temp = DeviceWebDataLanguageEnum.pt_PT;
                        break;

                    case Languages.Tr_TR:
                        temp = DeviceWebDataLanguageEnum.tr_TR;
                        break;

                    case Languages.Hu_HU:
                        temp = DeviceWebDataLanguageEnum.hu_HU;
                        break;

                    case Languages.Zh_CN:
                        temp = DeviceWebDataLanguageEnum.zh_CN;
                        break;

                    case Languages.Nl_NL:
                        temp = DeviceWebDataLanguageEnum.nl_NL;
                        break;

                    case Languages.Cs_CZ:
                        temp = DeviceWebDataLanguageEnum.cs_CZ;
                        break;

                    case Languages.Ro_RO:
                        temp = DeviceWebDataLanguageEnum.ro_RO;
                        break;

                    case Languages.Ja_JP:
                        temp = DeviceWebDataLanguageEnum.ja_JP;
                        break;

                    case Languages.Bg_BG:
                        temp = DeviceWebDataLanguageEnum.bg_BG;
                        break;

                    case Languages.Da_DK:
                        temp = DeviceWebDataLanguageEnum.da_DK;
                        break;

                    case Languages.El_GR:
                        temp = DeviceWebDataLanguageEnum.el_GR;
                        break;

                    case Languages.Fi_FI:
                        temp = DeviceWebDataLanguageEnum.fi_FI;
                        break;

                    case Languages.Ko_KR:
                        temp = DeviceWebDataLanguageEnum.ko_KR;
                        break;

                    case Languages.Sv_SE:
                        temp = DeviceWebDataLanguageEnum.sv_SE;
                        break;

                    case Languages.Vi_VN:
                        temp = DeviceWebDataLanguageEnum.vi_VN;
                        break;

                    case Languages.Ar_SA:
                        temp = DeviceWebDataLanguageEnum.ar_SA;
                        break;

                    case Languages.Et_EE:
                        temp = DeviceWebDataLanguageEnum.et_EE;
                        break;

                    case Languages.Hr_HR:
                        temp = DeviceWebDataLanguageEnum.hr_HR;
                        break;

                    case Languages.Lt_LT:
                        temp = DeviceWebDataLanguageEnum.lt_LT;
                        break;

                    case Languages.Lv_LV:
                        temp = DeviceWebDataLanguageEnum.lv_LV;
                        break;

                    case Languages.No_NO:
                        temp = DeviceWebDataLanguageEnum.no_NO;
                        break;

                    case Languages.Sk_SK:
                        temp = DeviceWebDataLanguageEnum.sk_SK;
                        break;

                    case Languages.Sl_SI:
                        temp = DeviceWebDataLanguageEnum.sl_SI;
                        break;

                    // This culture's name has three parts. The target member keeps the same parts
                    // with only the first letter lowercased, like all the other cases.
                    case Languages.Sr_Latn_CS:
                        temp = DeviceWebDataLanguageEnum.sr_Latn_CS;
                        break;

                    case Languages.Th_TH:
                        temp = DeviceWebDataLanguageEnum.th_TH;
                        break;

                    case Languages.Id_ID:
                        temp = DeviceWebDataLanguageEnum.id_ID;
                        break;

                    case Languages.Fa_IR:
                        temp = DeviceWebDataLanguageEnum.fa_IR;
                        break;

                    case Languages.Mk_MK:
                        temp = DeviceWebDataLanguageEnum.mk_MK;
                        break;
                }

                // Only elements that matched a case reach the output. For example, {Fr_FR, an
                // unlisted value, Ja_JP} yields {fr_FR, ja_JP}.
                if (temp.HasValue)
                {
                    list.Add(temp.Value);
                }
            }

            // Copies the list into an array, so the caller gets a fixed-length result detached
            // from the working list.
            return list.ToArray();
        }
    }
}
