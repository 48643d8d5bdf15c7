using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Language;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// Texts from Excel workbooks embedded in an assembly: every resource whose name contains the
    /// initial file name and ends in .xlsx/.xls is read; the first column holds the key, the other
    /// columns are headed by language codes ("en", "de", ...). A text missing in the asked
    /// language falls back to the fallback language, a missing key to the key itself.
    /// </summary>
    public class LocalizationServiceExcel
    {
        private readonly Type _typeOfAssemblyWithExcel;
        private readonly string _resourceInitialFileName;
        private readonly string _fallbackLanguageCode;
        private Dictionary<string, Dictionary<string, string>> _texts;

        public LocalizationServiceExcel(Type typeOfAssemblyWithExcel, string resourceInitialFileName, string fallbackLanguageCode)
        {
            _typeOfAssemblyWithExcel = typeOfAssemblyWithExcel ?? throw new ArgumentNullException(nameof(typeOfAssemblyWithExcel));
            _resourceInitialFileName = resourceInitialFileName;
            _fallbackLanguageCode = fallbackLanguageCode;
        }

        /// <summary>
        /// Text in the language of the current UI culture.
        /// </summary>
        public string GetText(string key)
        {
            return GetText(key, CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
        }

        public string GetText(string key, LanguageType languageType)
        {
            var code = languageType == LanguageType.None ? _fallbackLanguageCode : languageType.GetCultureTwoLetterName();
            return GetText(key, code);
        }

        public virtual string GetText(string key, string languageCode)
        {
            if (key == null)
            {
                return null;
            }

            var texts = Texts;
            if (!texts.TryGetValue(key.Trim(), out var byLanguage))
            {
                return key;
            }

            if (!string.IsNullOrEmpty(languageCode) && byLanguage.TryGetValue(languageCode.ToLowerInvariant(), out var text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }

            if (!string.IsNullOrEmpty(_fallbackLanguageCode) && byLanguage.TryGetValue(_fallbackLanguageCode.ToLowerInvariant(), out text) && !string.IsNullOrEmpty(text))
            {
                return text;
            }

            return key;
        }

        private Dictionary<string, Dictionary<string, string>> Texts => _texts ??= LoadTexts();

        private Dictionary<string, Dictionary<string, string>> LoadTexts()
        {
            var result = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            var assembly = _typeOfAssemblyWithExcel.Assembly;
            var names = assembly.GetManifestResourceNames()
                .Where(n => (_resourceInitialFileName == null || n.IndexOf(_resourceInitialFileName, StringComparison.OrdinalIgnoreCase) >= 0)
                            && (n.EndsWith(".xlsx", StringComparison.OrdinalIgnoreCase) || n.EndsWith(".xls", StringComparison.OrdinalIgnoreCase)));

            foreach (var name in names)
            {
                using (var stream = assembly.GetManifestResourceStream(name))
                {
                    if (stream == null)
                    {
                        continue;
                    }

                    DataTable table = ExcelHelperNPOI.ReadExcel(stream);
                    if (table.Columns.Count < 2)
                    {
                        continue;
                    }

                    foreach (DataRow row in table.Rows)
                    {
                        var key = row[0]?.ToString().Trim();
                        if (string.IsNullOrEmpty(key))
                        {
                            continue;
                        }

                        if (!result.TryGetValue(key, out var byLanguage))
                        {
                            byLanguage = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                            result[key] = byLanguage;
                        }

                        for (int col = 1; col < table.Columns.Count; col++)
                        {
                            byLanguage[table.Columns[col].ColumnName.Trim().ToLowerInvariant()] = row[col]?.ToString();
                        }
                    }
                }
            }

            return result;
        }
    }
}
