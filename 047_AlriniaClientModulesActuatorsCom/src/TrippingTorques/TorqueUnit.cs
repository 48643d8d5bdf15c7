namespace Alrinia.Client.Modules.Actuators.Common.Logic.Base.TrippingTorques
{
    /// <summary>
    /// Unit in which tripping torques are shown and written; Invalid when the device reports none.
    /// </summary>
    public enum TorqueUnit
    {
        Invalid,
        Metric_Nm,
        Imperial_LB_FT,
        Metric_deca_Nm,
        Imperial_LB_IN
    }
}
