/*
 * Supplies localized texts from an Excel-backed resource and expands placeholders embedded in
 * them. One instance is created lazily; it reads the StatusReportRules_Texts resource and falls
 * back to English. GetText first gets the raw text from the base class. It then replaces each
 * placeholder of the form $Letters_Digits$ with a text from the general LocalizationService, so
 * that service must be ready whenever GetText runs.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Resources;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using Alrinia.Client.Modules.Localization.Common.Logic.Service;

namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    public class LocalizationServiceSRR : LocalizationServiceExcel, ILocalizationService
    {
        #region static

        private static LocalizationServiceSRR _instance;

        /// <summary>
        ///     Gets the service instance.
        /// </summary>
        public static LocalizationServiceSRR Instance => _instance ?? (_instance = new LocalizationServiceSRR(
                                                             typeof(ResourceConstants),
                                                             "StatusReportRules_Texts",
                                                             "en"));

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="LocalizationServiceSRR" /> class.
        /// </summary>
        /// <param name="typeOfAssemblyWithExcel">The type of the assembly with excel.</param>
        /// <param name="resourceInitialFileName">Name of the resource initial file.</param>
        /// <param name="fallbackLanguageCode">The fallback language code.</param>
        private LocalizationServiceSRR(Type typeOfAssemblyWithExcel, string resourceInitialFileName,
            string fallbackLanguageCode) : base(typeOfAssemblyWithExcel, resourceInitialFileName, fallbackLanguageCode)
        {
        }

        #endregion

        #region Base Overrides of LocalizationServiceExcel

        /// <inheritdoc />
        public override string GetText(string key, string languageCode)
        {
            var text = base.GetText(key, languageCode);
            // Null, empty or whitespace-only texts are returned as they are, and no placeholder
            // search runs on them.
            if (string.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            // The pattern needs a dollar sign, any number of letters, an underscore, any number of
            // digits and a closing dollar sign. Both "$ABC_12$" and "$_$" match. Distinct makes
            // each placeholder get looked up only once, even if it appears several times.
            var resultTexts =
                Regex.Matches(text, "\\$[A-Za-z]*_[0-9]*\\$")
                    .OfType<Match>()
                    .Select(m => m.Value)
                    .Distinct();

            foreach (var keyResult in resultTexts)
            {
                if (keyResult == null)
                {
                    continue;
                }

                // Every occurrence of the placeholder is replaced with the data-object text for
                // its key. The key is the placeholder with the dollar signs trimmed and
                // upper-cased, so "$abc_12$" becomes "ABC_12". Line breaks and spaces around the
                // looked-up text are removed before it is inserted.
                text = text.Replace(keyResult,
                    LocalizationService.Instance.GetDataObjectText(
                            keyResult.Trim('$')
                                .ToUpper())
                        .Trim("\r\n ".ToCharArray()));
            }

            return text;
        }

        #endregion
    }
}
