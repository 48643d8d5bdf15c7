/*
 * Builds a two-level tree for choosing device configurations to compare. Each device becomes a
 * parent node, and each configuration with at least one initialized data object becomes a child.
 * The constructor also records every child in a flat list and marks one child as the master. A
 * PropertyChanged handler on every child clears MasterDevice on all other children whenever one
 * child's MasterDevice changes. OK is enabled only when some child is marked for comparison and
 * exactly one child is master. The handlers are removed when the view closes.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects;
using Alrinia.FX.App.Common.Ui.Window.Base;
using Alrinia.FX.App.CDT2.Ui.Device.Services;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.TreeView;

namespace Alrinia.FX.App.CDT2.Ui.DatasetDiff
{
    public class DatasetDiffSelectorViewModel : BaseWindowViewModel
    {
        /// <summary>
        /// Holds the same objects as the children in Devices, so master changes and unsubscribing
        /// can reach every item without walking the tree.
        /// </summary>
        private readonly List<ConfigurationTreeViewItem> _allConfigurations;

        public ObservableCollection<TreeViewItemBase> Devices { get; }

        /// <summary>
        /// If renlanixDeviceInfoService is given, the first configuration holding that same service
        /// (compared with ==) becomes master. If none matches, no item starts as master. Without
        /// the parameter, the first configuration overall is chosen.
        /// </summary>
        public DatasetDiffSelectorViewModel(List<DatasetDiffSelectorDevice> deviceList, RenlanixDeviceInfoService renlanixDeviceInfoService = null)
        {
            Devices = new ObservableCollection<TreeViewItemBase>();
            _allConfigurations = new List<ConfigurationTreeViewItem>();
            foreach (var device in deviceList)
            {
                var deviceItem = new TreeViewItemBase { IsExpanded = true };

                if (device.IsOfflineDevice)
                {
                    // For offline devices, only the first configuration's repository decides
                    // whether the "no configuration" suffix is added.
                    if (device.Configurations.Any() && device.Configurations.First().RenlanixDeviceInfoService.DefinitionService
                        .DataObjectRepository.GetAll().Any(x => x.ValueAbstract.Initialized))
                    {
                        deviceItem.Name = device.DeviceName + " [" + SoftwareTexts.T_StatusStrip_Offline_206 + "]";
                    }
                    else
                    {
                        deviceItem.Name = device.DeviceName + " [" + SoftwareTexts.T_StatusStrip_Offline_206 + "] [" + SoftwareTexts.T_DatasetDiffSelectorViewModel_NoConfigAvailable + "]";
                    }
                }
                else if (device.Configurations.Any())
                {
                    deviceItem.Name = device.DeviceName + " [" + device.OrderNumber + " - " + device.SerialNumber + "]";
                }
                else
                {
                    deviceItem.Name = device.DeviceName + " [" + device.OrderNumber + " - " + device.SerialNumber + "] [" + SoftwareTexts.T_DatasetDiffSelectorViewModel_NoConfigAvailable + "]";
                }

                foreach (var config in device.Configurations)
                {
                    // Configurations with no initialized data object are skipped. A device node
                    // can therefore end up with no children and still be added to Devices.
                    if (config.RenlanixDeviceInfoService.DefinitionService.DataObjectRepository.GetAll().Any(x => x.ValueAbstract.Initialized))
                    {
                        // Every listed configuration starts out included in the comparison.
                        // Device-level details are copied onto each item.
                        var configItem = new ConfigurationTreeViewItem
                        {
                            RenlanixDeviceInfoService = config.RenlanixDeviceInfoService,
                            Name = config.RenlanixDeviceInfoService.DeviceTypeName + " - " +  config.RenlanixDeviceInfoService.EmbeddedVersion.CombinedString,
                            AddToComparison = true,
                            SerialNumber = device.SerialNumber,
                            FirmwareVersion = device.FirmwareVersion,
                            OrderNumber = device.OrderNumber,
                            IsOfflineDevice = device.IsOfflineDevice,
                            DeviceName = device.DeviceName,
                            IsFromFile = config.IsFromFile,
                            FilePath = config.FileName
                        };

                        // The handler is attached before the master is chosen, so setting
                        // MasterDevice below also runs it. This is harmless because all other
                        // items are still false.
                        configItem.PropertyChanged += ConfigItemOnPropertyChanged;
                        deviceItem.Children.Add(configItem);
                        _allConfigurations.Add(configItem);
                    }
                }

                Devices.Add(deviceItem);
            }

            if (renlanixDeviceInfoService != null)
            {
                var firstConfig = _allConfigurations.FirstOrDefault(x => x.RenlanixDeviceInfoService == renlanixDeviceInfoService);
                if (firstConfig != null) firstConfig.MasterDevice = true;
            }
            else
            {
                var firstConfig = _allConfigurations.FirstOrDefault();
                if (firstConfig != null) firstConfig.MasterDevice = true;
            }
        }

        private void ConfigItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Any change to MasterDevice clears every other item, including a change to false.
            // Unchecking the master therefore leaves no master, which disables OK.
            if (e.PropertyName == nameof(ConfigurationTreeViewItem.MasterDevice))
            {
                // Unsubscribing first stops the MasterDevice = false assignments below from
                // re-entering this handler, which would clear the sender too.
                foreach (var config in _allConfigurations)
                {
                    config.PropertyChanged -= ConfigItemOnPropertyChanged;
                }

                foreach (var config in _allConfigurations)
                {
                    // The sender keeps whatever value it was just given.
                    if (config != sender)
                    {
                        config.MasterDevice = false;
                    }
                }

                foreach (var config in _allConfigurations)
                {
                    config.PropertyChanged += ConfigItemOnPropertyChanged;
                }
            }
        }

        protected override void OnViewClosed()
        {
            base.OnViewClosed();

            foreach (var config in _allConfigurations)
            {
                config.PropertyChanged -= ConfigItemOnPropertyChanged;
            }
        }

        protected override bool CloseOKCanExecute()
        {
            // The cast relies on every child being a ConfigurationTreeViewItem, which holds for
            // all nodes the constructor adds.
            if (Devices.SelectMany(x => x.Children.Cast<ConfigurationTreeViewItem>().Where(s => s.AddToComparison)).Any())
            {
                // The master is counted whether or not it is itself included in the comparison.
                return Devices.SelectMany(x => x.Children.Cast<ConfigurationTreeViewItem>().Where(s => s.MasterDevice)).Count() == 1;
            }
            else
            {
                return false;
            }
        }
    }
}
