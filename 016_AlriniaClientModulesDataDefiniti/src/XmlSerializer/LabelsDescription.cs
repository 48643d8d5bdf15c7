/*
 * Maps a parameter's LABELSDESC element. Unlike the LABELS properties elsewhere, it uses the
 * attribute label list type, and only XmlSerializer carries it.
 */
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    [DataContract]
    public class LabelsDescription
    {
        [XmlElement("LABELS")]
        public Attributes.AttributeLabels.ListOfAttributeLabels Labels { get; set; }
    }
}
