/*
 * Maps the HART child of folders and parameters: two integer attributes, which must parse as int,
 * and a LABELS child. The attribute is MODBUSADDR here but MODBUSADDRESS in FF nodes.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class HartNode
    {
        [XmlAttribute("MODBUSADDR")]
        public int ModbusAddress { get; set; }

        [XmlAttribute("HARTEDD")]
        public int HartDD { get; set; }

        [XmlElement("LABELS")]
        public ListOfTreeItemLabels TreeItemLabels { get; set; }
    }
}
