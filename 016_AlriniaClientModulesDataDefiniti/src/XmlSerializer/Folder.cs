/*
 * Builds the recursive menu tree. A Folder carries its own attributes, labels and FF, HART and DOC
 * nodes, plus a PARAMS list of Parameter leaves and a FOLDERS list of child folders that can nest
 * to any depth. Key and Text come from TreeItem.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class Folder : TreeItem

    {
        /// <summary>
        /// Both lists and Attributes are created up front, so code that builds a tree in memory can
        /// add children without null checks. Labels, FF, HART and DOC stay null until they are set
        /// or read from the XML.
        /// </summary>
        public Folder()
        {
            Folders = new List<Folder>();
            Params = new List<Parameter>();
            Attributes = new FolderAttributes();
        }

        [XmlElement("ATTRIBS")]
        [DataMember]
        public FolderAttributes Attributes { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels ItemTreeItemLabels { get; set; }

        [XmlElement("FF")]
        [DataMember]
        public FFNodeFolder FFNode { get; set; }

        [XmlElement("HART")]
        [DataMember]
        public HartNode Hart { get; set; }

        [XmlElement("DOC")]
        [DataMember]
        public DocNode Doc { get; set; }

        [XmlArray("PARAMS")]
        [XmlArrayItem("PARAM", typeof(Parameter))]
        [DataMember]
        public List<Parameter> Params { get; set; }

        [XmlArray("FOLDERS")]
        [XmlArrayItem("FOLDER", typeof(Folder))]
        [DataMember]
        public List<Folder> Folders { get; set; }
    }
}
