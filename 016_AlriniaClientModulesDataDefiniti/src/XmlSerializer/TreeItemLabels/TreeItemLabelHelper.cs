/*
 * Turns a Language value into the matching TreeItemLabel subclass, optionally with its text;
 * ListOfTreeItemLabels.ReadXml relies on it to rebuild labels from LABEL elements. The switch
 * covers nineteen languages, and each case creates a fresh instance whose constructor fixes its
 * Language.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels
{
    public static class TreeItemLabelHelper
    {
        /// <summary>
        /// Delegates to the one-argument overload and then sets Text. It therefore throws for the
        /// same unknown languages and stores null text as it is.
        /// </summary>
        public static TreeItemLabel Create(Language language, string text)
        {
            var tl = Create(language);
            tl.Text = text;
            return tl;
        }

        /// <summary>
        /// Each case maps one enum member to its subclass. A new language needs both a case here
        /// and a subclass, or reading a LABEL element for it throws.
        /// </summary>
        public static TreeItemLabel Create(Language language)
        {
            TreeItemLabel tl = null;
            switch (language)
            {
                case Language.Initial:
                    tl = new InitialText();
                    break;
                case Language.Arabic:
                    tl = new ArabicText();
                    break;
                case Language.Chinese:
                    tl = new ChineseText();
                    break;
                case Language.Spanish:
                    tl = new SpanishText();
                    break;
                case Language.Danish:
                    tl = new DanishText();
                    break;
                case Language.German:
                    tl = new GermanText();
                    break;
                case Language.English:
                    tl = new EnglishText();
                    break;
                case Language.Hungarian:
                    tl = new HungarianText();
                    break;
                case Language.Italian:
                    tl = new ItalianText();
                    break;
                case Language.French:
                    tl = new FrenchText();
                    break;
                case Language.Japanese:
                    tl = new JapaneseText();
                    break;
                case Language.Dutch:
                    tl = new DutchText();
                    break;
                case Language.Norwegian:
                    tl = new NorwegianText();
                    break;
                case Language.Polish:
                    tl = new PolishText();
                    break;
                case Language.Portuguese:
                    tl = new PortugueseText();
                    break;
                case Language.Romanian:
                    tl = new RomanianText();
                    break;
                case Language.Russian:
                    tl = new RussianText();
                    break;
                case Language.Turkish:
                    tl = new TurkishText();
                    break;
                case Language.Swedish:
                    tl = new SwedishText();
                    break;
                // Any value without a case, including an integer cast from an unexpected LABEL
                // number, throws a plain Exception that names the value.
                default:
                    throw new Exception($"Unknown language: {language}");
            }

            return tl;
        }
    }
}
