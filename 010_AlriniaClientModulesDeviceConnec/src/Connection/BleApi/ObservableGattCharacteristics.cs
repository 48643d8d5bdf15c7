using System;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi
{
    /// <summary>
    /// One GATT characteristic of a loaded service, with its UUID as text ("xxxxxxxx-xxxx-...")
    /// and the switching of its value notifications.
    /// </summary>
    public class ObservableGattCharacteristics
    {
        public ObservableGattCharacteristics(GattCharacteristic characteristic, ObservableGattDeviceService parent)
        {
            Characteristic = characteristic ?? throw new ArgumentNullException(nameof(characteristic));
            Parent = parent;
            UUID = characteristic.Uuid.ToString();
        }

        public GattCharacteristic Characteristic { get; }

        public ObservableGattDeviceService Parent { get; }

        public string UUID { get; }

        /// <summary>
        /// Asks the device to send value changes: as notifications where the characteristic
        /// supports them, else as indications. Throws when the device refuses.
        /// </summary>
        public async Task SetNotify()
        {
            var properties = Characteristic.CharacteristicProperties;
            GattClientCharacteristicConfigurationDescriptorValue value;

            if (properties.HasFlag(GattCharacteristicProperties.Notify))
                value = GattClientCharacteristicConfigurationDescriptorValue.Notify;
            else if (properties.HasFlag(GattCharacteristicProperties.Indicate))
                value = GattClientCharacteristicConfigurationDescriptorValue.Indicate;
            else
                throw new InvalidOperationException("Characteristic " + UUID + " supports neither notify nor indicate");

            await WriteConfigurationAsync(value);
        }

        /// <summary>
        /// Stops value notifications and indications.
        /// </summary>
        public Task StopNotify()
        {
            return WriteConfigurationAsync(GattClientCharacteristicConfigurationDescriptorValue.None);
        }

        private async Task WriteConfigurationAsync(GattClientCharacteristicConfigurationDescriptorValue value)
        {
            var status = await Characteristic.WriteClientCharacteristicConfigurationDescriptorAsync(value);
            if (status != GattCommunicationStatus.Success)
                throw new InvalidOperationException("Writing the configuration descriptor of " + UUID + " failed: " + status);
        }
    }
}
