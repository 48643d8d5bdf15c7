/*
 * Sizes of one actuator series, with values running from 0 to 6 in ascending size. Undefined is 0
 * and the default. Each Description attribute holds the display label, which uses the PF-M prefix
 * rather than the Cmm member name.
 */
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the size of PROFOX CMM-Series actuators.
    /// </summary>
    public enum ProfoxCmmType
    {
        [Description("Undefined")]
        Undefined = 0,

        [Description("PF-M3")]
        Cmm3 = 1,

        [Description("PF-M5")]
        Cmm5 = 2,

        [Description("PF-M10")]
        Cmm10 = 3,

        [Description("PF-M25")]
        Cmm25 = 4,

        [Description("PF-M50")]
        Cmm50 = 5,

        [Description("PF-M100")]
        Cmm100 = 6
    }
}
