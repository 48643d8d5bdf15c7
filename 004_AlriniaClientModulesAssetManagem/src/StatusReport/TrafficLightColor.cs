namespace Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport
{
    /// <summary>
    /// Traffic-light colour of a status-report result; None when no colour applies.
    /// </summary>
    public enum TrafficLightColor
    {
        None,
        Green,
        Yellow,
        Red,
        White
    }
}
