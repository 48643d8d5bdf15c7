/*
 * One label text together with its language. Language has a private setter, so it is fixed at
 * construction, and XmlIgnore keeps it out of XML, where the element name carries the language
 * instead.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels
{
    [DataContract]
    public class TreeItemLabel
    {
        [XmlAttribute("TEXT")]
        [DataMember]
        public string Text { get; set; }

        [XmlIgnore]
        [DataMember]
        public Language Language { get; private set; }

        /// <summary>
        /// Leaves Language at the enum's zero value.
        /// </summary>
        public TreeItemLabel()
        {

        }

        public TreeItemLabel(Language language)
        {
            Language = language;
        }
    }
}
