/*
 * Keeps an ordered, editable list of field devices and a redundancy type for one bus, converts it
 * to and from the protobuf FieldbusTopology, and validates it into the dialog's journal. Commands
 * add, remove and reorder Devices. Every collection change renumbers TopologyPosition and marks
 * the topology Changed, and so does a RedundancyType change. A device whose own Changed flag turns
 * true also marks the topology Changed. ConsistencyCheck reports every rule violation it finds
 * instead of stopping at the first one, and returns whether none were found.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Alrinia.Automation.Sima2.Fieldbus;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;

namespace Alrinia.FX.App.CDT2.Ui.Sima2.ThirdPartyDeviceIntegration.ViewModels
{
    /// <summary>
    /// A field bus network topology with physical or virtual, known (Renlanix devices) or unknown (third-party devices) field devices
    /// </summary>
    public class FieldbusTopologyViewModel : ViewModelBase
    {
        private string _title;
        private FieldbusRedundancyType _redundancyType;
        private FieldDeviceViewModel _selectedDevice;
        private bool _changed;

        public RelayCommand AddNewFieldbusDeviceCommand { get; }

        public RelayCommand<FieldDeviceViewModel> RemoveFieldbusDeviceCommand { get; }

        public RelayCommand<FieldDeviceViewModel> MoveUpCommand { get; }

        public RelayCommand<FieldDeviceViewModel> MoveDownCommand { get; }

        /// <summary>
        /// List order is the topology order; in a Loop topology, each device's TopologyPosition
        /// equals its index here.
        /// </summary>
        public ObservableCollection<FieldDeviceViewModel> Devices { get; }

        //===============================================================================
        /// <summary>
        /// Constructor
        /// </summary>
        public FieldbusTopologyViewModel(string title, ThirdPartyDeviceIntegrationDialogViewModel thirdPartyDeviceIntegrationDialogViewModel)
        {
            Title = title;
            ThirdPartyDeviceIntegrationDialogViewModel = thirdPartyDeviceIntegrationDialogViewModel;
            Devices = new ObservableCollection<FieldDeviceViewModel>();
            // Subscribed before any device is added, so each later Add wires up change tracking.
            Devices.CollectionChanged += DevicesOnCollectionChanged;

            AddNewFieldbusDeviceCommand = new RelayCommand(AddNewFieldbusDevice);
            RemoveFieldbusDeviceCommand = new RelayCommand<FieldDeviceViewModel>(RemoveFieldbusDevice);
            // Enabled only when the argument is not already first. The move raises a Move
            // collection change, which renumbers positions and sets Changed.
            MoveUpCommand = new RelayCommand<FieldDeviceViewModel>(o => ObservableCollectionExtension<FieldDeviceViewModel>.MoveUp(Devices, o), o => Devices.IndexOf(o) > 0);
            // Enabled unless the argument is the last device.
            MoveDownCommand = new RelayCommand<FieldDeviceViewModel>(o => ObservableCollectionExtension<FieldDeviceViewModel>.MoveDown(Devices, o), o => Devices.IndexOf(o) < Devices.Count - 1);

            // Subscribed after Title is set, so construction never triggers OnPropertyChanged; a
            // RedundancyType assigned afterwards, as in ConvertFromProtobuf's initializer, does
            // trigger it.
            PropertyChanged += OnPropertyChanged;
        }

        //===============================================================================
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a redundancy change affects positions; the other properties pass through this
            // handler with no effect.
            if (e.PropertyName == nameof(RedundancyType))
            {
                Changed = true;
                UpdatePositionOrder();
            }
        }

        //===============================================================================
        private void UpdatePositionOrder()
        {
            // only in case of a ring topology the position order is important, otherwise clear the topology position value
            if (RedundancyType == FieldbusRedundancyType.Loop)
            {
                // Example: in a Loop with three devices, positions become 0, 1 and 2 in list
                // order, overwriting any value loaded from protobuf.
                for (int i = 0; i < Devices.Count; i++)
                {
                    Devices[i].TopologyPosition = (uint)i;
                }
            }
            else
            {
                foreach (var fieldDeviceViewModel in Devices)
                {
                    fieldDeviceViewModel.TopologyPosition = 0;
                }
            }
        }

        private void DevicesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Adding a device subscribes to it so its Changed flag bubbles up; removing it
                // unsubscribes, so a removed device no longer marks this topology.
                case NotifyCollectionChangedAction.Add:
                    ((FieldDeviceViewModel)e.NewItems[0]).PropertyChanged += OnDevicePropertyChanged;
                    break;
                case NotifyCollectionChangedAction.Remove:
                    ((FieldDeviceViewModel)e.OldItems[0]).PropertyChanged -= OnDevicePropertyChanged;
                    break;
                // These actions need no subscription change, but they still renumber and set
                // Changed below.
                case NotifyCollectionChangedAction.Move:
                case NotifyCollectionChangedAction.Replace:
                case NotifyCollectionChangedAction.Reset:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            // Runs for every handled action, so reordering in a Loop updates the positions at
            // once.
            UpdatePositionOrder();
            Changed = true;
        }

        private void OnDevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a device's Changed turning true propagates; a device being cleared leaves the
            // topology flag alone, so a full clear goes through SetUnchanged.
            if (e.PropertyName == nameof(Changed))
            {
                if (sender is FieldDeviceViewModel vm && vm.Changed)
                {
                    Changed = true;
                }
            }
        }

        /// <summary>
        /// Removing a device that is not in the list does nothing and raises no collection change.
        /// </summary>
        private void RemoveFieldbusDevice(FieldDeviceViewModel fieldDeviceViewModel)
        {
            Devices.Remove(fieldDeviceViewModel);
        }

        private void AddNewFieldbusDevice()
        {
            var fieldbusDeviceViewModel = new FieldDeviceViewModel(this);
            Devices.Add(fieldbusDeviceViewModel);
            // The new device starts with Address and VirtualAddress at 0, which ConsistencyCheck
            // reports until they are edited, and it becomes SelectedDevice.
            SelectedDevice = fieldbusDeviceViewModel;
        }
        //===============================================================================
        public string Title
        {
            get => _title;
            private set
            {
                if (value == _title)
                {
                    return;
                }
                _title = value;
                RaisePropertyChanged(() => Title);
            }
        }

        public FieldbusRedundancyType RedundancyType
        {
            get => _redundancyType;
            set
            {
                if (value == _redundancyType)
                {
                    return;
                }
                _redundancyType = value;
                RaisePropertyChanged(() => RedundancyType);
            }
        }

        public FieldDeviceViewModel SelectedDevice
        {
            get => _selectedDevice;
            set
            {
                if (value == _selectedDevice)
                {
                    return;
                }
                _selectedDevice = value;
                RaisePropertyChanged(() => SelectedDevice);
            }
        }

        /// <summary>
        /// No equality check, so every assignment notifies.
        /// </summary>
        public bool Changed
        {
            get => _changed;
            set
            {
                _changed = value;
                RaisePropertyChanged(() => Changed);
            }
        }

        public ThirdPartyDeviceIntegrationDialogViewModel ThirdPartyDeviceIntegrationDialogViewModel { get; }

        /// <summary>
        /// Clearing the devices does not mark this topology again, because OnDevicePropertyChanged
        /// reacts only to a true value.
        /// </summary>
        public void SetUnchanged()
        {
            foreach (var item in Devices)
            {
                item.SetUnchanged();
            }
            Changed = false;
        }
        //===============================================================================
        public static FieldbusTopologyViewModel ConvertFromProtobuf(FieldbusTopology topology, List<FieldDeviceProxyViewModel> proxies, string title, ThirdPartyDeviceIntegrationDialogViewModel thirdPartyDeviceIntegrationDialogViewModel)
        {
            // Setting RedundancyType here runs OnPropertyChanged, so the new topology starts with
            // Changed set to true.
            FieldbusTopologyViewModel vm = new FieldbusTopologyViewModel(title, thirdPartyDeviceIntegrationDialogViewModel)
            {
                RedundancyType = topology.Redundancytype
            };

            foreach (var device in topology.Devices)
            {
                // Decides whether the stored device type is looked up in the proxies or used
                // directly.
                bool isThirdParty = FieldDeviceViewModel.GetIsThirdPartyDevice(device.DeviceType);

                // The initializer order matters. Address is set first and also copies into
                // VirtualAddress; the stored VirtualAddress then overwrites it; and
                // HasVirtualAddress is derived from whether the two differ. Address 5 with
                // VirtualAddress 12 ends with the flag on, and 5 with 5 leaves it off.
                var f = new FieldDeviceViewModel(vm)
                {
                    Address = device.Address,
                    TopologyPosition = device.TopologyPosition,
                    VirtualAddress = device.VirtualAddress,
                    HasVirtualAddress = !Equals(device.VirtualAddress, device.Address),
                    ProcessImageOffset = device.ProcessImageOffset
                };

                if (isThirdParty)
                {
                    // Single throws unless exactly one proxy has this device type. The proxy is
                    // set before the flag, so the FieldbusDeviceTypeString refresh raised by
                    // IsThirdPartyDevice already sees it.
                    f.ThirdPartyFieldbusDevice = proxies.Single(x => x.FieldbusDeviceType == device.DeviceType);
                    f.IsThirdPartyDevice = true;
                }
                else
                {
                    f.KnownFieldbusDeviceType = device.DeviceType;
                }

                // Adding subscribes the device and, in a Loop, replaces the loaded
                // TopologyPosition with the device's index; both the device and the topology are
                // left Changed until SetUnchanged.
                vm.Devices.Add(f);
            }

            return vm;
        }

        public static FieldbusTopology ConvertToProtobufModel(FieldbusTopologyViewModel vm)
        {
            var protobufModel = new FieldbusTopology
            {
                Redundancytype = vm.RedundancyType
            };

            // Devices are written in list order, each one through
            // FieldDeviceViewModel.ConvertToProtobufModel.
            var list = vm.Devices.Select(FieldDeviceViewModel.ConvertToProtobufModel).ToList();
            protobufModel.Devices.AddRange(list);

            return protobufModel;
        }

        public bool ConsistencyCheck()
        {
            // Each rule below logs one error per offending device or topology and clears
            // errorFree, so a single call can report several problems.
            var errorFree = true;
            if (Devices.Any())
            {
                // A topology with devices needs a redundancy type other than None.
                if (RedundancyType == FieldbusRedundancyType.None)
                {
                    ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Selected network topology type 'None' is not valid.", this);
                    errorFree = false;
                }

                // Address 0 and VirtualAddress 0 are checked separately, so a fresh device with
                // both at 0 gets two errors.
                foreach (var fieldDeviceViewModel in Devices.Where(x => x.Address == 0).ToList())
                {
                    ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Device address '0' is invalid.", fieldDeviceViewModel);
                    errorFree = false;
                }

                foreach (var fieldDeviceViewModel in Devices.Where(x => x.VirtualAddress == 0).ToList())
                {
                    ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Virtual device address '0' is invalid.", fieldDeviceViewModel);
                    errorFree = false;
                }

                // Every device in a shared virtual address is reported, so two devices both at
                // VirtualAddress 7 give two errors.
                foreach (var grouping in Devices.GroupBy(x => x.VirtualAddress).ToList().Where(x => x.Count() > 1))
                {
                    foreach (var fieldDeviceViewModel in grouping)
                    {
                        ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Virtual device address '{grouping.Key}' is used more than once.", fieldDeviceViewModel);
                        errorFree = false;
                    }
                }

                // A set virtual-address flag requires a virtual address that differs from the
                // physical one.
                foreach (var fieldDeviceViewModel in Devices.Where(x => x.HasVirtualAddress && x.Address == x.VirtualAddress).ToList())
                {
                    ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Device has been set to have a virtual address, but the device address '{fieldDeviceViewModel.Address}' equals the virtual device address '{fieldDeviceViewModel.VirtualAddress}'.", fieldDeviceViewModel);
                    errorFree = false;
                }

                foreach (var fieldDeviceViewModel in Devices)
                {
                    // Finds other devices, with a different physical address, whose virtual
                    // address equals this device's physical address. Example: A has Address 3 and
                    // no virtual address, so its VirtualAddress is 3, and B has Address 7 with
                    // VirtualAddress 3; while A is checked, B matches, and one error is logged on
                    // A and one on B.
                    var matchingDevices = Devices.Where(x => x != fieldDeviceViewModel && x.Address != fieldDeviceViewModel.Address && x.VirtualAddress == fieldDeviceViewModel.Address).ToList();
                    if (matchingDevices.Any())
                    {
                        foreach (var deviceViewModel in matchingDevices)
                        {
                            ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Address '{fieldDeviceViewModel.Address}' is used both as a physical address and as an virtual address at another device.", fieldDeviceViewModel);
                            ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Address '{fieldDeviceViewModel.Address}' is used both as a physical address and as an virtual address at another device.", deviceViewModel);
                            errorFree = false;
                        }
                    }
                }

                // Groups by the exact Address and VirtualAddress pair, skipping the zero values
                // already reported above; each device in a group of two or more is logged.
                var combinations = Devices.Where(x => x.Address > 0 && x.VirtualAddress != 0).GroupBy(x => new { x.Address, x.VirtualAddress }).Select(y => new CombinedAddress { Address = y.Key.Address, VirtualAddress = y.Key.VirtualAddress, Devices = y.ToList() });
                foreach (var combination in combinations.Where(x => x.Devices.Count > 1))
                {
                    foreach (var deviceViewModel in combination.Devices)
                    {
                        ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: Device address '{combination.Address}' in combination with virtual device address '{combination.VirtualAddress}' is used more than once.", deviceViewModel);
                        errorFree = false;
                    }
                }

                // Third-party devices take their type from the proxy, so only known devices are
                // checked for an Undefined type.
                foreach (var knownFieldbusDevice in Devices.Where(x => !x.IsThirdPartyDevice))
                {
                    if (knownFieldbusDevice.KnownFieldbusDeviceType == FieldbusDeviceType.Undefined)
                    {
                        ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: 'Undefined' fieldbus device type selected.", knownFieldbusDevice);
                        errorFree = false;
                    }
                }
            }
            else
            {
                // Without devices, the only rule is that the redundancy type must be None.
                if (!Devices.Any() && RedundancyType != FieldbusRedundancyType.None)
                {
                    ThirdPartyDeviceIntegrationDialogViewModel.JournalViewModel.Items.AddError($"{Title}: As no devices have been defined for this network, the network topology type must be set to 'None'.", this);
                    errorFree = false;
                }
            }

            return errorFree;
        }
    }
}
