namespace Alrinia.FX.App.CDT2.Ui.Device.Models
{
    public enum OfflineDeviceSource
    {
        FirmwareVersion,
        DataDefinitionVersion,
        DefinitionFile,
    }
}
