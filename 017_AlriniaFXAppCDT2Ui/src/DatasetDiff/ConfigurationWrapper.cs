/*
 * Plain data holder that pairs a device info service with whether its configuration came from a
 * file, and that file's name.
 */
using Alrinia.FX.App.CDT2.Ui.Device.Services;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class ConfigurationWrapper
    {
        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; set; }
        public bool IsFromFile { get; set; }
        public string FileName { get; set; }
    }
}
