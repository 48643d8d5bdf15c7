/*
 * Declares one TreeItemLabel subclass per language, nineteen in all. Each adds no members and only
 * passes its Language to the base constructor, so an instance's runtime type and its Language
 * property always agree. TreeItemLabelHelper.Create picks among them, and each one's parameterless
 * constructor also lets a serializer create it.
 */
namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels
{
    /// <summary>
    /// Carries Language.Initial and is created like the others when a LABEL number casts to that
    /// member.
    /// </summary>
    public class InitialText : TreeItemLabel
    {
        /// <summary>
        /// Chaining to the base constructor is how Language gets set, since its setter is private
        /// to TreeItemLabel.
        /// </summary>
        public InitialText()
            : base(Language.Initial)
        {
        }
    }

    /// <summary>
    /// The remaining classes follow the same pattern; a new language needs a class like these and a
    /// matching case in TreeItemLabelHelper.Create.
    /// </summary>
    public class ArabicText : TreeItemLabel
    {
        public ArabicText()
            : base(Language.Arabic)
        {
        }
    }

    public class ChineseText : TreeItemLabel
    {
        public ChineseText()
            : base(Language.Chinese)
        {
        }
    }

    public class SpanishText : TreeItemLabel
    {
        public SpanishText()
            : base(Language.Spanish)
        {
        }
    }

    public class DanishText : TreeItemLabel
    {
        public DanishText()
            : base(Language.Danish)
        {
        }
    }

    public class GermanText : TreeItemLabel
    {
        public GermanText()
            : base(Language.German)
        {
        }
    }

    public class EnglishText : TreeItemLabel
    {
        public EnglishText()
            : base(Language.English)
        {
        }
    }

    public class HungarianText : TreeItemLabel
    {
        public HungarianText()
            : base(Language.Hungarian)
        {
        }
    }

    public class ItalianText : TreeItemLabel
    {
        public ItalianText()
            : base(Language.Italian)
        {
        }
    }

    public class FrenchText : TreeItemLabel
    {
        public FrenchText()
            : base(Language.French)
        {
        }
    }

    public class JapaneseText : TreeItemLabel
    {
        public JapaneseText()
            : base(Language.Japanese)
        {
        }
    }

    public class DutchText : TreeItemLabel
    {
        public DutchText()
            : base(Language.Dutch)
        {
        }
    }

    public class NorwegianText : TreeItemLabel
    {
        public NorwegianText()
            : base(Language.Norwegian)
        {
        }
    }

    public class PolishText : TreeItemLabel
    {
        public PolishText()
            : base(Language.Polish)
        {
        }
    }

    public class PortugueseText : TreeItemLabel
    {
        public PortugueseText()
            : base(Language.Portuguese)
        {
        }
    }

    public class RomanianText : TreeItemLabel
    {
        public RomanianText()
            : base(Language.Romanian)
        {
        }
    }

    public class RussianText : TreeItemLabel
    {
        public RussianText()
            : base(Language.Russian)
        {
        }
    }

    public class TurkishText : TreeItemLabel
    {
        public TurkishText()
            : base(Language.Turkish)
        {
        }
    }

    public class SwedishText : TreeItemLabel
    {
        public SwedishText()
            : base(Language.Swedish)
        {
        }
    }
}
