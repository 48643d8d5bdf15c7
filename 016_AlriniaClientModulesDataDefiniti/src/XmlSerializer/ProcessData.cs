/*
 * Maps ROOT's PROCESSDATA element: a MAXID integer attribute and a PCDLISTS list of PCDList
 * entries, each of which keeps its content as raw XML.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class ProcessData
    {
        [XmlAttribute("MAXID")]
        [DataMember()]
        public int MaxId { get; set; }

        [XmlArray("PCDLISTS")]
        [XmlArrayItem("PCDLIST", typeof(PCDList))]
        [DataMember()]
        public List<PCDList> PCDList { get; set; }

    }
}
