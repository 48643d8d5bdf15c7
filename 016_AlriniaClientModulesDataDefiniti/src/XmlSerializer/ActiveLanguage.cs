/*
 * Holds one LANGUAGE entry of the document, with every value read from and written to an XML
 * attribute. Each value is also a DataMember, so the same object can go through data-contract
 * serialization. Active, Unicode and Widechar are ints, so their attribute text must parse as an
 * integer or XML deserialization fails.
 */
using System.Runtime.Serialization;
using System.Xml.Serialization;


namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract()]
    public class ActiveLanguage
    {
        /// <summary>
        /// The parameterless constructor lets XmlSerializer create instances. It sets nothing, so
        /// string attributes missing from the XML stay null and int ones stay 0.
        /// </summary>
        public ActiveLanguage()
        {

        }

        [XmlAttribute("Code")]
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// The XML attribute is named Description while the property is Descritpion, so code uses
        /// the property name and the XML uses the attribute name.
        /// </summary>
        [XmlAttribute("Description")]
        [DataMember]
        public string Descritpion { get; set; }

        [XmlAttribute("Active")]
        [DataMember]
        public int Active { get; set; }

        [XmlAttribute("Unicode")]
        [DataMember]
        public int Unicode { get; set; }

        [XmlAttribute("Widechar")]
        [DataMember]
        public int Widechar { get; set; }

        [XmlAttribute("Codepage")]
        [DataMember]
        public string Codepage { get; set; }

        [XmlAttribute("FontFile")]
        [DataMember]
        public string FontFile { get; set; }

        [XmlAttribute("FontFileSmall")]
        [DataMember]
        public string FontFileSmall { get; set; }

        [XmlAttribute("WidecharFontFile")]
        [DataMember]
        public string WidecharFontFile { get; set; }

        [XmlAttribute("WidecharCodepageFile")]
        [DataMember]
        public string WidecharCodepageFile { get; set; }
    }
}
