/*
 * Maps an XML element with KEY and TEXT attributes onto a class, and keeps its child elements as
 * raw XmlElement nodes through the serializer's any-element handling. The Document property joins
 * the outer XML of those nodes into one string on first read and caches it, so later changes to
 * DocumentNodes do not show up in it.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [XmlType()]
    public class PCDList
    {
        [XmlAttribute("KEY")]
        [DataMember()]
        public string Key { get; set; }

        [XmlAttribute("TEXT")]
        [DataMember()]
        public string Text { get; set; }

        [XmlAnyElement()]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public XmlElement[] DocumentNodes { get; set; }

        private string document = null;
        [XmlIgnore]
        public string Document
        {
            get
            {
                // The cache is keyed on null only, so an empty result is cached too and the nodes
                // are not walked again.
                if (document == null)
                {
                    var sb = new StringBuilder();
                    // DocumentNodes is null when no child elements were read, which gives an empty
                    // document.
                    foreach (var element in DocumentNodes ?? new XmlElement[0])
                    {
                        sb.Append(element.OuterXml);
                    }
                    document = sb.ToString();
                }
                return document;
            }
        }
    }
}
