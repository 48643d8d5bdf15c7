using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.Common
{
    /// <summary>
    /// ENUM für die Verschiedenen Typen
    /// </summary>
    public enum ObjectType
    {
        /// <summary>
        /// undefiniert (Kein Typ erkannt)
        /// </summary>
        [Description("Undefined")]
        Undefined = 0,

        /// <summary>
        /// Parameter
        /// </summary>
        [Description("PRM")]
        Parameter = 1,

        /// <summary>
        /// Prozessdatum
        /// </summary>
        [Description("PZD")]
        ProcData = 2,

        /// <summary>
        /// Channel
        /// </summary>
        [Description("CHN")]
        Channel = 3,

        /// <summary>
        /// Werteliste
        /// </summary>
        [Description("TYP")]
        ValueList = 4,

        /// <summary>
        /// Regel
        /// </summary>
        [Description("RULE")]
        Rule = 5,

        /// <summary>
        /// Menütext
        /// </summary>
        [Description("DIS")]
        MenuItem = 6,

        /// <summary>
        /// Menü
        /// </summary>
        [Description("MENU")]
        Menu = 7,

        /// <summary>
        /// Menü Struktur Knoten
        /// </summary>
        [Description("MENU_STRUCT")]
        MenuStructureItem = 8,

        /// <summary>
        /// Anzeigetext
        /// </summary>
        [Description("TXT")]
        DisplayText = 9
    }
}
