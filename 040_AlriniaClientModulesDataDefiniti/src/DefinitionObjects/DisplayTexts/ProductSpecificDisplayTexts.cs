using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.DisplayTexts
{
    /// <summary>
    /// Product specific display (status) texts: which text id a data object shows.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class ProductSpecificDisplayTexts
    {
        [XmlElement("DisplayText")]
        public DisplayText[] DisplayTexts { get; set; }
    }

    public class DisplayText
    {
        [XmlAttribute]
        public uint ObjectId { get; set; }

        [XmlAttribute]
        public uint TextId { get; set; }
    }
}
