using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.ViewTemplates.FX.View.Dialogs.CopyableMessageBox;
using ReactiveUI;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Bluetooth
{
    /// <summary>
    /// Bluetooth search dialog: lists the devices found and connects the selected ones, LE devices
    /// through the UWP agent and classic ones through the Ith agent.
    /// </summary>
    public class BluetoothDiscoveryViewModel : DiscoveryViewModelBase<BluetoothDeviceViewModel, DeviceBluetooth>
    {
        public BluetoothDiscoveryViewModel(
            IDiscoveryManager<DeviceBluetooth> discoveryManager,
            List<string> filter = null,
            bool showActionColumn = true,
            bool allowMultiRowSelection = true)
            : base(discoveryManager, filter)
        {
            ShowActionColumn = showActionColumn;
            AllowMultiRowSelection = allowMultiRowSelection;
        }

        public bool ShowActionColumn { get; }

        public bool AllowMultiRowSelection { get; }

        /// <summary>
        /// Connects every selected device and releases every unselected one; the result is also
        /// stored in DeviceConnections for the caller.
        /// </summary>
        internal override async Task<List<IDeviceConnection>> ConnectAsync()
        {
            DiscoveryManager.StopDiscovery();

            var allDevices = Devices.ToList();
            var deviceConnections = new List<IDeviceConnection>();

            foreach (var device in allDevices)
            {
                if (!device.IsSelected)
                {
                    if (device.IsConnecting)
                        device.CancelConnect();
                    else if (device.IsConnected)
                        device.Disconnect();
                    continue;
                }

                if (device.IsConnecting)
                {
                    await device.WhenAnyValue(x => x.IsConnecting).Where(x => !x).FirstAsync();
                }
                else if (!device.IsConnected)
                {
                    try
                    {
                        IsConnecting.GetSubject().OnNext(device.Device);
                        await device.ConnectAsync();
                    }
                    catch (Exception ex)
                    {
                        CopyableMessageBox.Show(View, ex);
                    }
                }

                if (device.DeviceConnection != null)
                {
                    // Ownership passes to the caller.
                    device.DisposeDeviceConnection = false;
                    RecentConnections.RecentConnectionService.Instance.AddBtConnectionToRecentConnections(device.Address, device.IsLowEnergy, device.Name);
                    deviceConnections.Add(device.DeviceConnection);
                }
            }

            DeviceConnections = deviceConnections;
            return deviceConnections;
        }

        protected override BluetoothDeviceViewModel Transform(DeviceBluetooth baseDevice)
        {
            IConnectionAgent connectionAgent = baseDevice.BluetoothType == EBluetoothType.LE
                ? new ConnectionAgentBluetoothUwpLe()
                : new ConnectionAgentBluetoothIth(null);
            return new BluetoothDeviceViewModel(baseDevice, connectionAgent);
        }
    }
}
