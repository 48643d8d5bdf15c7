namespace Alrinia.FX.App.CDT2.Ui.Monitors.Hart.Main
{
    /// <summary>
    /// Settings of a new HART monitor project; the main view model only holds and clears them.
    /// </summary>
    public interface IHartMonitorSettings
    {
    }
}
