/*
 * Sizes of one actuator series, with values running from 0 to 8 in ascending size. Undefined is 0
 * and the default. Each Description attribute holds the display label, which uses the PF-Q prefix
 * rather than the Cqm member name.
 */
using System.ComponentModel;

namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the size of PROFOX CQM-Series actuators.
    /// </summary>
    public enum ProfoxCqmType
    {
        [Description("Undefined")]
        Undefined = 0,

        [Description("PF-Q20")]
        Cqm20 = 1,

        [Description("PF-Q40")]
        Cqm40 = 2,

        [Description("PF-Q80")]
        Cqm80 = 3,

        [Description("PF-Q150")]
        Cqm150 = 4,

        [Description("PF-Q300")]
        Cqm300 = 5,

        [Description("PF-Q600")]
        Cqm600 = 6,

        [Description("PF-Q1000")]
        Cqm1000 = 7,

        [Description("PF-Q2000")]
        Cqm2000 = 8
    }
}
