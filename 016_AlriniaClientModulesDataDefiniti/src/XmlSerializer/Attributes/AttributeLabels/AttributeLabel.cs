using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes.AttributeLabels
{
    /// <summary>
    /// The labels of one language inside an attribute LABELS element: an optional text and the
    /// names of the list values, keyed by value.
    /// </summary>
    public class AttributeLabel
    {
        public AttributeLabel(Language language)
        {
            Language = language;
        }

        public Language Language { get; }

        public string Text { get; set; }

        public Dictionary<int, string> ListValues { get; } = new Dictionary<int, string>();
    }
}
