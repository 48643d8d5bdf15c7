using System.Xml.Serialization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Datasets.Export.Xsd;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DefinitionObjects.Menu
{
    /// <summary>
    /// Root of the device (hardware) menu definition file: its menus with their items.
    /// </summary>
    [XmlType(AnonymousType = true)]
    [XmlRoot(Namespace = "", IsNullable = false)]
    public class MenuDefinitionHw
    {
        [XmlElement("Menu")]
        public MenuDefinitionHwMenu[] Menu { get; set; }
    }

    [XmlType(AnonymousType = true)]
    public class MenuDefinitionHwMenu
    {
        [XmlElement("MenuItem")]
        public MenuHwCT[] MenuItem { get; set; }

        [XmlAttribute]
        public string Name { get; set; }
    }
}
