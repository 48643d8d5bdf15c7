/*
 * XML-serializable root holding repeated ProcData elements plus Version, Timestamp and Author
 * attributes.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.ProcData
{
    public class ProcDataList
    {
        [XmlElement("ProcData")]
        public Datasets.Export.Xsd.ProcData[] ProcData { get; set; }

        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string Timestamp { get; set; }

        [XmlAttribute]
        public string Author { get; set; }
    }
}
