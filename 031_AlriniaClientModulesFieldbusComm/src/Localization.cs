/*
 * Keeps German and English text tables keyed by id and builds the active Text table from one of
 * them. Add and AddLanguage fill the source tables. Update picks the language and copies that
 * table into Text, preferring a non-empty external translation. GetText reads only Text, so
 * entries added after the last Update are not seen until Update runs again.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public static class Localization
    {
        public static Dictionary<string, string> Text { get; private set; } = new Dictionary<string, string>();
        public static Dictionary<string, string> TextDe { get; set; } = new Dictionary<string, string>();
        public static Dictionary<string, string> TextEn { get; set; } = new Dictionary<string, string>();
        public static Func<string, string> ExternTranslation { get; set; } = null;
        public static string Language { get; set; } = "en";


        public static void Clear()
        {
            Text.Clear();
            TextDe.Clear();
            TextEn.Clear();
        }

        public static string GetText(string id)
        {
            // Returns the id unchanged when Text has no entry for it.
            var retVal = id;
            if (Text.ContainsKey(id))
                retVal = Text[id];
            return retVal;
        }

        /// <summary>
        /// An empty language keeps the current Language, and a null function keeps the stored one,
        /// so neither can be cleared through this call.
        /// </summary>
        public static void Update(string language = "", Func<string, string> externTranslation = null)
        {
            if (externTranslation != null)
                ExternTranslation = externTranslation;

            LocalUpdate(language, ExternTranslation);
        }
        static void LocalUpdate(string language, Func<string, string> externTranslation)
        {
            // Only the first two letters count: 'de-DE' becomes 'de'. Any code other than 'de'
            // selects English.
            if (!string.IsNullOrEmpty(language))
                Language = language.Substring(0, 2).ToLower();
    
            var infotextDict = Language.Equals("de") ? TextDe : TextEn;
            Text.Clear();

            foreach ( var infotext in infotextDict)
            {
                var textFromExternal = (externTranslation != null) ? externTranslation(infotext.Key) : null;
                if (string.IsNullOrEmpty(textFromExternal))
                    Text[infotext.Key] = infotext.Value;
                else
                    Text[infotext.Key] = textFromExternal;
            }
        }

        public static void Add(string id, string textDe = "", string textEn = "")
        {
            if (!IdIsOk(id))
                return;

            // An id that already has German text is left alone when the new German text is empty,
            // even if English text is given.
            if (TextDe.ContainsKey(id) && string.IsNullOrEmpty(textDe))
                return;

            // Missing texts default to the id itself.
            if (string.IsNullOrEmpty(textDe)) textDe = id;
            if (string.IsNullOrEmpty(textEn)) textEn = id;

            TextDe[id] = textDe;
            TextEn[id] = textEn;
        }

        public static void AddLanguage(string id, string language, string text)
        {
            if (!IdIsOk(id))
                return;
        
            // Any language other than exactly 'de', including 'DE', writes to the English table.
            if (language == "de")
                TextDe[id] = text;
            else
                TextEn[id] = text;
        }

        static bool IdIsOk(string id)
        {
            // Ids shorter than two characters are ignored.
            return !string.IsNullOrEmpty(id) && id.Length > 1;
        }
    }
}
