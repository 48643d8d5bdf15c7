/*
 * Serializes a list of language labels as a container with a READONLY integer attribute and one
 * child element per label. Each child is named LABEL plus a two-digit language number and carries
 * the text in an attribute; ReadXml parses this shape back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.TreeItemLabels
{
    public class ListOfTreeItemLabels : List<TreeItemLabel>, IXmlSerializable
    {
        public int ReadOnly { get; set; }

        public XmlSchema GetSchema() => null;

        public void ReadXml(XmlReader reader)
        {
            // Reading the whole element with XNode.ReadFrom consumes it and moves the reader past
            // its end.
            var root = (XElement)XNode.ReadFrom(reader);
            foreach (var attr in root.Attributes())
            {
                if (attr.Name.LocalName.Equals("READONLY"))
                {
                    int n;
                    if (!int.TryParse(attr.Value, out n))
                    {
                        throw new ArgumentException($"Invalid readonly value {attr.Value}. TryParse returns false");
                    }

                    ReadOnly = n;
                }
            }

            // Child elements are walked in document order; siblings that are not elements, such as
            // comments or text, are passed over.
            foreach (var element in root.Elements())
            {
                // Stripping LABEL from a name such as LABEL03 leaves 03, which parses to 3; any
                // other characters make int.Parse throw.
                var language = int.Parse(element.Name.LocalName.Replace("LABEL", ""));

                // Takes the first attribute whatever its name, and an element with no attributes
                // adds nothing.
                if (element.FirstAttribute != null)
                    Add(TreeItemLabelHelper.Create((Language)language, element.FirstAttribute.Value));
            }
        }

        public void WriteXml(XmlWriter writer)
        {
            writer.WriteAttributeString("READONLY", ReadOnly.ToString());
            ForEach(langItem =>
            {
                writer.WriteStartElement($"LABEL{(int)langItem.Language:D2}");
                writer.WriteAttributeString("TEXT", langItem.Text);
                writer.WriteEndElement();
            });
        }
    }
}
