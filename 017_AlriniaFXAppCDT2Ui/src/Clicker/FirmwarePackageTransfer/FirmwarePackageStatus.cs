namespace Alrinia.FX.App.CDT2.Ui.Clicker.FirmwarePackageTransfer
{
    public enum FirmwarePackageStatus
    {
        Valid,
        VersInfoNotFound,
        Error,
    }
}
