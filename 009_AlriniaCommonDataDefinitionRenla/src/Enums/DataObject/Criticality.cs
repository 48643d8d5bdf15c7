/*
 * Criticality levels of an object, with Invalid at 0 and each description leading with the
 * member's number.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// ENUM für Kritikalität eines Objektes
    /// </summary>
    public enum Criticality
    {
        [Description("0 - Invalid")]
        Invalid = 0,
        [Description("1 - Unkritisch")]
        Noncritical = 1,
        [Description("2 - Meldefunktion")]
        SignalingFunction = 2,
        [Description("3 - Fahrfunktion")]
        DriveFunction = 3,
    }
}
