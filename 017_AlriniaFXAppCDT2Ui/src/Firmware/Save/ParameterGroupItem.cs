/*
 * Plain settable data holder pairing two string levels with a device configuration view model,
 * with no checks on any value.
 */
using Alrinia.FX.App.CDT2.Ui.DeviceConfig.ViewModels;

namespace Alrinia.FX.App.CDT2.Ui.Firmware.Save;

public class ParameterGroupItem
{
    public string Level1 { get; set; }
    public string Level2 { get; set; }
    public DeviceConfigViewModel DeviceConfigViewModel { get; set; }
}
