/*
 * Actuator sizes with values running from 0 to 7 in ascending size, each with a Description label.
 * There is no Undefined member, so the default value 0 is TrM30.
 */
using System.ComponentModel;



namespace Alrinia.FX.App.CDT2.Ui.RemoteControl.Enums
{
    /// <summary>
    /// Specifies the size of TIGRON actuators.
    /// </summary>
    public enum TigronActuatorSize
    {
        [Description("TR-M30")]
        TrM30 = 0,

        [Description("TR-M60")]
        TrM60 = 1,

        [Description("TR-M120")]
        TrM120 = 2,

        [Description("TR-M250")]
        TrM250 = 3,

        [Description("TR-M500")]
        TrM500 = 4,

        [Description("TR-M1000")]
        TrM1000 = 5,

        [Description("TR-M2000")]
        TrM2000 = 6,

        [Description("TR-M4000")]
        TrM4000 = 7
    }
}
