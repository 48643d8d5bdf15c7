/*
 * Converts arrays of the V1 schema's language enum into the provider model's
 * DeviceWebDataLanguageEnum. Map walks the input once and translates each element through an
 * explicit switch, so it works by member name and does not depend on the two enums sharing numeric
 * values. Output order and length match the input, and duplicates are kept: [en_US, de_DE, en_US]
 * becomes [en_US, de_DE, en_US] of the target type. A value that has no case stops the whole
 * conversion with an exception rather than being skipped.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using System;
    using System.Collections.Generic;
    using Alrinia.Common.DeviceWebData.Provider.Models;

    using V1 = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;

    /// <summary>
    /// Language enum extensions.
    /// </summary>
    public static class LanguageEnumExtensions
    {
        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="languageEnums">The language enums.</param>
        /// <returns>Mapped language enum array on the target type./></returns>
        public static DeviceWebDataLanguageEnum[] Map(this V1.LanguageEnum[] languageEnums)
        {
            // Results are collected in a list and turned into an array at the end, so the caller
            // gets a new array and the input array is never modified.
            List<DeviceWebDataLanguageEnum> mappedLanguageEnums = new List<DeviceWebDataLanguageEnum>();

            // A null array throws here when the loop starts, so callers must check for null before
            // calling. An empty array skips the loop and returns an empty array.
            foreach (var language in languageEnums)
            {
                // Each case adds the target member with the same name. Adding a language to the V1
                // schema enum therefore needs a new case here and a matching member in
                // DeviceWebDataLanguageEnum; otherwise that value reaches the default branch.
                switch (language)
                {
                    // undefined is a real member that maps to the target's undefined, so it stays
                    // in the output and is not filtered out.
                    case V1.LanguageEnum.undefined:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.undefined);
                        break;
                    case V1.LanguageEnum.de_DE:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.de_DE);
                        break;
                    case V1.LanguageEnum.en_US:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.en_US);
                        break;
                    case V1.LanguageEnum.fr_FR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.fr_FR);
                        break;
                    case V1.LanguageEnum.es_ES:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.es_ES);
                        break;
                    case V1.LanguageEnum.it_IT:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.it_IT);
                        break;
                    case V1.LanguageEnum.ru_RU:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.ru_RU);
                        break;
                    case V1.LanguageEnum.pl_PL:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.pl_PL);
                        break;
                    case V1.LanguageEnum.pt_PT:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.pt_PT);
                        break;
                    case V1.LanguageEnum.tr_TR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.tr_TR);
                        break;
                    case V1.LanguageEnum.hu_HU:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.hu_HU);
                        break;
                    case V1.LanguageEnum.zh_CN:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.zh_CN);
                        break;
                    case V1.LanguageEnum.nl_NL:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.nl_NL);
                        break;
                    case V1.LanguageEnum.cs_CZ:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.cs_CZ);
                        break;
                    case V1.LanguageEnum.ro_RO:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.ro_RO);
                        break;
                    case V1.LanguageEnum.ja_JP:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.ja_JP);
                        break;
                    case V1.LanguageEnum.bg_BG:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.bg_BG);
                        break;
                    case V1.LanguageEnum.da_DK:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.da_DK);
                        break;
                    case V1.LanguageEnum.el_GR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.el_GR);
                        break;
                    case V1.LanguageEnum.fi_FI:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.fi_FI);
                        break;
                    case V1.LanguageEnum.ko_KR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.ko_KR);
                        break;
                    case V1.LanguageEnum.sv_SE:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.sv_SE);
                        break;
                    case V1.LanguageEnum.vi_VN:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.vi_VN);
                        break;
                    case V1.LanguageEnum.ar_SA:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.ar_SA);
                        break;
                    case V1.LanguageEnum.et_EE:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.et_EE);
                        break;
                    case V1.LanguageEnum.hr_HR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.hr_HR);
                        break;
                    case V1.LanguageEnum.lt_LT:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.lt_LT);
                        break;
                    case V1.LanguageEnum.lv_LV:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.lv_LV);
                        break;
                    case V1.LanguageEnum.no_NO:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.no_NO);
                        break;
                    case V1.LanguageEnum.sk_SK:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.sk_SK);
                        break;
                    case V1.LanguageEnum.sl_SI:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.sl_SI);
                        break;
                    case V1.LanguageEnum.sr_Latn_CS:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.sr_Latn_CS);
                        break;
                    case V1.LanguageEnum.th_TH:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.th_TH);
                        break;
                    case V1.LanguageEnum.id_ID:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.id_ID);
                        break;
                    case V1.LanguageEnum.fa_IR:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.fa_IR);
                        break;
                    case V1.LanguageEnum.mk_MK:
                        mappedLanguageEnums.Add(DeviceWebDataLanguageEnum.mk_MK);
                        break;
                    // This branch catches any V1 value without a case, including integers cast to
                    // the enum that match no named member.
                    default:
                        // The exception carries the value that could not be mapped. Elements
                        // already converted are discarded, because no partial array is returned.
                        throw new ArgumentOutOfRangeException("x", language, null);
                }
            }

            // The array keeps the input order, because elements were added in the same order the
            // loop read them.
            return mappedLanguageEnums.ToArray();
        }
    }
}
