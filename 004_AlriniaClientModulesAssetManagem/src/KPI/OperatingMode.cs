namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Duty an actuator is operated in, judged from its motor starts per hour.
    /// </summary>
    public enum OperatingMode
    {
        OpenCloseDuty,
        ModulatingDuty
    }
}
