namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.KPI
{
    /// <summary>
    /// Where a KPI value was taken from; None marks a value not yet determined.
    /// </summary>
    public enum KPIOrigin
    {
        None,
        EventLog,
        ParameterFile
    }
}
