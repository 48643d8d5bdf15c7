/*
 * Top of the folder tree, under ROOT's MENUTREE element: a FOLDERS list of top-level Folder nodes
 * plus version, date, CRC and comment attributes. MINOR and MAJOR are uint, so negative or
 * non-numeric text fails to deserialize. DATE and CRC stay plain strings with no parsing or
 * checking.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class MenuTree
    {
        /// <summary>
        /// Starts with an empty folder list, so a new tree can be filled directly.
        /// </summary>
        public MenuTree()
        {
            Folders = new List<Folder>();
        }

        [XmlArray("FOLDERS")]
        [XmlArrayItem("FOLDER", typeof(Folder))]
        [DataMember]
        public List<Folder> Folders { get; set; }

        [XmlAttribute("MINOR")]
        [DataMember]
        public uint Minor { get; set; }

        [XmlAttribute("MAJOR")]
        [DataMember]
        public uint Major { get; set; }

        [XmlAttribute("DATE")]
        [DataMember]
        public string Date { get; set; }

        [XmlAttribute("CRC")]
        [DataMember]
        public string Crc { get; set; }

        [XmlAttribute("COMMENT1")]
        [DataMember]
        public string Comment1 { get; set; }

        [XmlAttribute("COMMENT2")]
        [DataMember]
        public string Comment2 { get; set; }
    }
}
