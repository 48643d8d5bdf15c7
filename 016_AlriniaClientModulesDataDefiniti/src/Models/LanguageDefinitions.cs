/*
 * Holds the fixed table that pairs each serializer Language value with the short code used when
 * exporting text. Languages.LanguageList is created once as a static list, and each entry is a
 * LanguageDefinition of language plus code.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Models
{
    /// <summary>
    /// The class has no members and holds no data; the table lives in Languages.
    /// </summary>
    public class LanguageDefinitions
    {
    }

    public static class Languages
    {
        /// <summary>
        /// Initial comes first and sets no ExportLanguageCode, so its code is null. Every other
        /// entry has one. Danish uses "dk" and Japanese "jp", not "da" and "ja", and Norwegian uses
        /// "nb", so any lookup by code must use these exact strings.
        /// </summary>
        public static readonly List<LanguageDefinition> LanguageList = new List<LanguageDefinition>
        {
            new LanguageDefinition {LanguageId = Language.Initial},
            new LanguageDefinition {LanguageId = Language.Arabic, ExportLanguageCode = "ar"},
            new LanguageDefinition {LanguageId = Language.Chinese, ExportLanguageCode = "zh"},
            new LanguageDefinition {LanguageId = Language.Danish, ExportLanguageCode = "dk"},
            new LanguageDefinition {LanguageId = Language.German, ExportLanguageCode = "de"},
            new LanguageDefinition {LanguageId = Language.English, ExportLanguageCode = "en"},
            new LanguageDefinition {LanguageId = Language.Spanish, ExportLanguageCode = "es"},
            new LanguageDefinition {LanguageId = Language.French, ExportLanguageCode = "fr"},
            new LanguageDefinition {LanguageId = Language.Hungarian, ExportLanguageCode = "hu"},
            new LanguageDefinition {LanguageId = Language.Italian, ExportLanguageCode = "it"},
            new LanguageDefinition {LanguageId = Language.Japanese, ExportLanguageCode = "jp"},
            new LanguageDefinition {LanguageId = Language.Dutch, ExportLanguageCode = "nl"},
            new LanguageDefinition {LanguageId = Language.Norwegian, ExportLanguageCode = "nb"},
            new LanguageDefinition {LanguageId = Language.Polish, ExportLanguageCode = "pl"},
            new LanguageDefinition {LanguageId = Language.Portuguese, ExportLanguageCode = "pt"},
            new LanguageDefinition {LanguageId = Language.Romanian, ExportLanguageCode = "ro"},
            new LanguageDefinition {LanguageId = Language.Russian, ExportLanguageCode = "ru"},
            new LanguageDefinition {LanguageId = Language.Swedish, ExportLanguageCode = "sv"},
            new LanguageDefinition {LanguageId = Language.Turkish, ExportLanguageCode = "tr"}
        };
    }

    /// <summary>
    /// Pairs one serializer language with its export code. Both properties are settable, and the
    /// code may be null, as for Initial.
    /// </summary>
    public class LanguageDefinition
    {
        public Language LanguageId { get; set; }

        public string ExportLanguageCode { get; set; }
    }
}
