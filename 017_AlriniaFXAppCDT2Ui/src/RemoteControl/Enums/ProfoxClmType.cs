/*
 * Sizes of one actuator series, with values running from 0 to 9 in ascending size. Undefined is 0
 * and the default. Each member's Description attribute holds its display label.
 */
using System.ComponentModel;



namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the size of PROFOX CLM-Series actuators.
    /// </summary>
    public enum ProfoxClmType
    {
        [Description("Undefined")]
        Undefined = 0,

        /// <summary>
        /// Member names use a Clm prefix while their labels use PF-L, so go by Description when
        /// matching displayed or stored text.
        /// </summary>
        [Description("PF-L2")]
        Clm2 = 1,

        [Description("PF-L3")]
        Clm3 = 2,

        [Description("PF-L6")]
        Clm6 = 3,

        [Description("PF-L10")]
        Clm10 = 4,

        [Description("PF-L15")]
        Clm15 = 5,

        [Description("PF-L18")]
        Clm18 = 6,

        [Description("PF-L25")]
        Clm25 = 7,

        [Description("PF-L30")]
        Clm30 = 8,

        [Description("PF-L40")]
        Clm40 = 9
    }
}
