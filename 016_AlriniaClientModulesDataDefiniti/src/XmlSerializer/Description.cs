/*
 * Wraps the LABELS element of a parameter's DESC node. The property has no DataMember, so only
 * XmlSerializer carries the labels.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class Description
    {
        [XmlElement("LABELS")]
        public ListOfTreeItemLabels TreeItemLabels { get; set; }

    }
}
