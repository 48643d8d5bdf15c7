/*
 * Access right levels numbered 0 to 8, with Invalid at zero. Each description starts with the
 * member's own number, so renumbering a member means editing its description text too.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für den Zugriffsrechttyp
    /// </summary>
    public enum AccessType
    {
        [Description("0 - Invalid")]
        Invalid = 0,
        [Description("1 - Observer")]
        Observer = 1,
        [Description("2 - Operator")]
        Operator = 2,
        [Description("3 - Maintenance")]
        Maintenance = 3,
        [Description("4 - Planer")]
        Planer = 4,
        [Description("5 - Service")]
        Service = 5,
        [Description("6 - ALRINIA")]
        Alrinia = 6,
        [Description("7 - Steuerung")]
        Control = 7,
        [Description("8 - Konfiguration")]
        Configuration = 8,
    }
}
