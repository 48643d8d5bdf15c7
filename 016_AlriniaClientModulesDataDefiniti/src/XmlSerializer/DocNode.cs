/*
 * Maps a DOC element with two integer attributes and a LABELS child. No property has DataMember,
 * so only XmlSerializer carries these values.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class DocNode
    {
        [XmlAttribute("TREEVIEW")]
        public int Treeview { get; set; }

        [XmlAttribute("DOCUMENTABLE")]
        public int Documentable { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }
    }
}
