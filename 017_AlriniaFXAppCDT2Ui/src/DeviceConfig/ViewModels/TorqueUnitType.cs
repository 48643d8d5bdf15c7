namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels
{
    public enum TorqueUnitType
    {
        Invalid,
        Nm,
        Ftlb,
        Percent,
        kN,
    }
}
