/*
 * Represents one device configuration as a node in a tree, with the device's identity details and,
 * when the configuration was loaded from disk, its file path. AddToComparison and MasterDevice are
 * bindable flags that notify through OnPropertyChanged from TreeViewItemBase. The remaining
 * properties are plain and raise no notification when set.
 */
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.Common.General.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class ConfigurationTreeViewItem : TreeViewItemBase
    {
        private bool _addToComparison;
        private bool _masterDevice;

        public RenlanixDeviceInfoService RenlanixDeviceInfoService { get; set; }
        public string SerialNumber { get; set; }
        public string OrderNumber { get; set; }
        public string DeviceName { get; set; }
        public bool IsOfflineDevice { get; set; }
        public string FirmwareVersion { get; set; }
        public bool IsFromFile { get; set; }
        public string FilePath { get; set; }

        /// <summary>
        /// Recomputed from FilePath on every read. It is null when FilePath is null or empty;
        /// otherwise it is only the last path segment, e.g. C:\cfg\a.xml gives a.xml.
        /// </summary>
        public string FileName
        {
            get
            {
                if (!string.IsNullOrEmpty(FilePath))
                {
                    return System.IO.Path.GetFileName(FilePath);
                }

                return null;
            }
        }

        /// <summary>
        /// Falls back to ProductType.Undefined when no RenlanixDeviceInfoService is attached, so a
        /// node without a service still yields a value.
        /// </summary>
        public ProductType ProductType => RenlanixDeviceInfoService?.DefinitionService.ProductVariant.ProductType ?? ProductType.Undefined;

        /// <summary>
        /// This setter and the MasterDevice setter both return early on an unchanged value, so
        /// bindings are notified only when the flag actually flips.
        /// </summary>
        public bool AddToComparison
        {
            get => _addToComparison;
            set
            {
                if (value == _addToComparison)
                {
                    return;
                }
                _addToComparison = value;
                OnPropertyChanged(nameof(AddToComparison));
            }
        }

        public bool MasterDevice
        {
            get => _masterDevice;
            set
            {
                if (value == _masterDevice)
                {
                    return;
                }
                _masterDevice = value;
                OnPropertyChanged(nameof(MasterDevice));
            }
        }
    }
}
