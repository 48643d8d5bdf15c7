namespace Alrinia.FX.App.CDT2.Ui.TorqueProfiles.Models
{
    /// <summary>
    /// Recording run of the torque profiles function, as the device reports it in its running
    /// state and file saved process data. The device value is cast straight to this enum, so the
    /// numbers follow the device: 0 nothing running (or no file saved), 1 reference run, 2 compare
    /// run.
    /// </summary>
    public enum TorqueProfilesRunningState
    {
        None = 0,
        Reference = 1,
        Compare = 2
    }
}
