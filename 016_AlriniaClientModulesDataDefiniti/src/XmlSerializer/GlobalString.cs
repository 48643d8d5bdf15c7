/*
 * Maps one STRING entry under GLOBALSTRINGS, with KEY and TEXT attributes and a LABELS child. The
 * labels have no DataMember, so a data-contract copy holds only the key and the text.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class GlobalString
    {
        [XmlAttribute("KEY")]
        [DataMember]
        public string Key { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }

        [XmlAttribute("TEXT")]
        [DataMember]
        public string Text { get; set; }
    }
}
