/*
 * Parameter categories numbered 0 to 4, with Invalid at 0. Each description begins with the
 * member's number, so renumbering a member means editing its description string as well.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für die Parameter Kategorie
    /// </summary>
    public enum PrmCategory
    {
        [Description("0 - Invalid")]
        Invalid = 0,
        [Description("1 - Unkritisch")]
        Noncritical = 1,
        [Description("2 - Kleiner Einflussbereich")]
        SmallInfluence = 2,
        [Description("3 - Freischaltung/Aktivierung")]
        Activation = 3,
        [Description("4 - Produktvariantenumschaltung")]
        ProductVariant = 4
    }
}
