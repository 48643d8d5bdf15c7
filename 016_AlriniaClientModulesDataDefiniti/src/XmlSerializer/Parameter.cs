/*
 * A leaf of the menu tree, held in a folder's PARAMS list. It has KEY and TEXT from TreeItem, an
 * ATTRIBS block, labels, LABELSDESC and DESC children, and FF, HART and DOC nodes. Its FF node is
 * FFNodeParam, which shares the FF tag name with the folder variant.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class Parameter : TreeItem
    {
        /// <summary>
        /// Only Attributes is created here; every other child stays null unless it is set or
        /// present in the XML.
        /// </summary>
        public Parameter()
        {
            Attributes = new ParameterAttributes();
        }

        [XmlElement("ATTRIBS")]
        [DataMember]
        public ParameterAttributes Attributes { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }

        [XmlElement("LABELSDESC")]
        [DataMember]
        public LabelsDescription LabelsDescription { get; set; }

        [XmlElement("DESC")]
        [DataMember]
        public Description Description { get; set; }

        [XmlElement("FF")]
        [DataMember]
        public FFNodeParam FFNode { get; set; }

        [XmlElement("HART")]
        [DataMember]
        public HartNode Hart { get; set; }

        [XmlElement("DOC")]
        [DataMember]
        public DocNode Doc { get; set; }

    }
}
