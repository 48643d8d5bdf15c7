/*
 * Eight data object options numbered 0 to 7, the last two described as not defined. The values are
 * consecutive and there is no Flags attribute, so OR-ing members gives another member (1 | 2 is
 * Option3), not a set.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für die Optionen für ein Datenobjekt
    /// </summary>
    public enum DataObjectOptions
    {
        [Description("Werte global verteilen")]
        Option0 = 0,
        [Description("Wertebereichsprüfung inhibieren")]
        Option1 = 1,
        [Description("Daten loggen")]
        Option2 = 2,
        [Description("Wertevergleich inhibieren")]
        Option3 = 3,
        [Description("Senden des Cfm-Events inhibieren")]
        Option4 = 4,
        [Description("Als Betriebsdatum behandeln")]
        Option5 = 5,
        [Description("Nicht definiert")]
        Option6 = 6,
        [Description("Nicht definiert")]
        Option7 = 7
    }
}
