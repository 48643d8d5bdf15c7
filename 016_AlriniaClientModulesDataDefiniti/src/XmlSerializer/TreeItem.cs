/*
 * Base for Folder and Parameter that gives both of them the KEY and TEXT attributes.
 */
using System.Xml.Serialization;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer
{
    public class TreeItem
    {
        [XmlAttribute("KEY")]
        public string Key { get; set; }

        [XmlAttribute("TEXT")]
        public string Text { get; set; }
    }
}
