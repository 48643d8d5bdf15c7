/*
 * Assembly groups, with Invalid at 0 and a description on each member for display.
 */
using System.ComponentModel;

namespace Alrinia.Common.DataDefinition.Renlanix.Enums.DataObject
{
    /// <summary>
    /// Entspricht dem Enum tVG aus der Def.h
    /// ENUM für die verschiedenen Baugruppen
    /// </summary>
    public enum AssemblyGroup
    {
        [Description("Invalid")]
        Invalid = 0,
        [Description("Bedieneinheit/Ortssteuerstelle")]
        LocalControlBoard = 1,
        [Description("Logik")]
        Logic = 2,
        [Description("Feldbus")]
        Fieldbus = 3,
        /// <summary>
        /// Undefined sits at 4, in the middle of the range rather than at 0, so a default or zeroed
        /// value reads as Invalid and not as Undefined.
        /// </summary>
        [Description("Nicht definiert")]
        Undefined = 4,
        [Description("MWG")]
        Mwg = 5,
        [Description("MotorCtrl")]
        MotorCtrl = 6,
        [Description("MWG2")]
        Mwg2 = 7,
        [Description("BiSt-Interface 1")]
        BiStInterface1 = 8,
        [Description("BiSt-Interface 2")]
        BiStInterface2 = 9,
        [Description("FQM")]
        Fqm = 10
    }
}
