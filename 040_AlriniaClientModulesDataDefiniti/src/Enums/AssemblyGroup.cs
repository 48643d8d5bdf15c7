/*
 * Lists the assembly groups as the numbers 0 to 10 with no gaps. Each member carries a
 * DescriptionAttribute whose text can serve as its display name, and that text is not the member
 * name.
 */
using System.ComponentModel;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;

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
