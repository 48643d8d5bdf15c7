using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi
{
    /// <summary>
    /// A GATT service of a connected device with its characteristics, which GetAllCharacteristics
    /// loads from the device.
    /// </summary>
    public class ObservableGattDeviceService : IDisposable
    {
        private readonly List<ObservableGattCharacteristics> _characteristics = new List<ObservableGattCharacteristics>();

        public ObservableGattDeviceService(GattDeviceService service)
        {
            Service = service ?? throw new ArgumentNullException(nameof(service));
            UUID = service.Uuid.ToString();
        }

        public GattDeviceService Service { get; }

        public string UUID { get; }

        public IReadOnlyList<ObservableGattCharacteristics> Characteristics => _characteristics;

        /// <summary>
        /// Reads the characteristics uncached and replaces the list; when the device does not
        /// answer with success the list stays empty.
        /// </summary>
        public async Task GetAllCharacteristics()
        {
            _characteristics.Clear();

            var result = await Service.GetCharacteristicsAsync(BluetoothCacheMode.Uncached);
            if (result.Status != GattCommunicationStatus.Success)
                return;

            foreach (var characteristic in result.Characteristics)
                _characteristics.Add(new ObservableGattCharacteristics(characteristic, this));
        }

        public void Dispose()
        {
            _characteristics.Clear();
            Service.Dispose();
        }
    }
}
