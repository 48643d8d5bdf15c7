using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes.AttributeLabels
{
    /// <summary>
    /// A LABELS element whose LABELnn children (nn = language code, as in the tree item labels)
    /// may carry a TEXT attribute and VALUE children, each with a VAL number and a TEXT, naming
    /// the values of a listfield or the bits of a bit string.
    /// </summary>
    public class ListOfAttributeLabels : List<AttributeLabel>, IXmlSerializable
    {
        private const string LabelPrefix = "LABEL";
        private const string ValueElement = "VALUE";
        private const string ValueAttribute = "VAL";
        private const string TextAttribute = "TEXT";

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            // Reads the whole LABELS element, so the reader ends up past its end tag.
            var root = (XElement)XNode.ReadFrom(reader);

            foreach (var element in root.Elements())
            {
                // LABEL07 gives language 7; any other element name makes int.Parse throw.
                var language = (Language)int.Parse(element.Name.LocalName.Replace(LabelPrefix, ""), CultureInfo.InvariantCulture);
                var label = new AttributeLabel(language) { Text = element.Attribute(TextAttribute)?.Value };

                foreach (var value in element.Elements(ValueElement))
                {
                    var valAttribute = value.Attribute(ValueAttribute)
                        ?? throw new ArgumentException($"{ValueElement} of {element.Name.LocalName} without {ValueAttribute}");

                    // A value listed twice fails the read, as a list cannot name one value twice.
                    label.ListValues.Add(int.Parse(valAttribute.Value, CultureInfo.InvariantCulture), value.Attribute(TextAttribute)?.Value ?? string.Empty);
                }

                Add(label);
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var label in this)
            {
                writer.WriteStartElement($"{LabelPrefix}{(int)label.Language:D2}");
                if (label.Text != null)
                {
                    writer.WriteAttributeString(TextAttribute, label.Text);
                }

                foreach (var value in label.ListValues.OrderBy(x => x.Key))
                {
                    writer.WriteStartElement(ValueElement);
                    writer.WriteAttributeString(ValueAttribute, value.Key.ToString(CultureInfo.InvariantCulture));
                    writer.WriteAttributeString(TextAttribute, value.Value);
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
            }
        }
    }
}
