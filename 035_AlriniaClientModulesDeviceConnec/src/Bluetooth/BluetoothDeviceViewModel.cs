using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.Bluetooth
{
    /// <summary>
    /// One row in the Bluetooth device list.
    /// </summary>
    public class BluetoothDeviceViewModel : DeviceViewModelBase<DeviceBluetooth>
    {
        public BluetoothDeviceViewModel(DeviceBluetooth device, IConnectionAgent connectionAgent)
            : base(device, connectionAgent)
        {
        }

        public bool IsLowEnergy => Device.BluetoothType == EBluetoothType.LE;

        public short? Rssi => Device.Rssi;
    }
}
