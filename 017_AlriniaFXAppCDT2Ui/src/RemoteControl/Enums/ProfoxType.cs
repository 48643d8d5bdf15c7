/*
 * Actuator series types, each with a Description label. Only Cqm has an explicit value, 1, so the
 * members after it take the values 2 through 5 in order.
 */
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the type of PROFOX actuator.
    /// </summary>
    public enum ProfoxType
    {
        [Description("Undefined")]
        Undefined = 0,

        [Description("PF-Q")]
        Cqm = 1,

        [Description("PF-M")]
        Cmm,

        [Description("PF-L")]
        Clm,

        [Description("Fail-safe PF-Q")]
        FsCqm,

        [Description("Fail-safe PF-L")]
        FsClm
    }
}
