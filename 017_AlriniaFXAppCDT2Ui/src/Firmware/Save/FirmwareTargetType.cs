/*
 * Where firmware is saved to. None is the default value 0.
 */
namespace Alrinia.FX.App.CDT2.Ui.Firmware.Save
{
    public enum FirmwareTargetType
    {
        None,
        Filesystem,
        RemovableDrive
    }
}
