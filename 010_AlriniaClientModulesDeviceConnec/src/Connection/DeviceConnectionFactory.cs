/*
 * Picks the GATT services and characteristics of a connected device and hands them to
 * DeviceConnectionBluetoothUwpLe.CreateDeviceConnection. The actuator service and its write,
 * acknowledged write and read characteristics are required. Each is found by a case-insensitive
 * UUID match, and a missing one throws InvalidOperationException. An OTA service is optional, but
 * if it is present, both its control and data characteristics must exist. The session's maximum
 * PDU size is passed on as the MTU.
 */
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    public class DeviceConnectionFactory
    {
        /// <summary>
        /// The work runs synchronously inside the async method, so any lookup failure reaches the
        /// caller as a faulted task rather than a direct throw.
        /// </summary>
        public static async Task<IDeviceConnection> CreateDeviceConnectionAsync(string address, BluetoothLEDevice bluetoothLeDevice, GattSession session, List<ObservableGattDeviceService> services)
        {
            return CreateBleConnection(services, bluetoothLeDevice, session);
        }

        private static IDeviceConnection CreateBleConnection(List<ObservableGattDeviceService> services, BluetoothLEDevice bluetoothLeDevice, GattSession session)
        {
            // FirstOrDefault takes the first match, so if several services share this UUID, the
            // earliest one in the list is used.
            var actuatorService = services.FirstOrDefault(x => x.UUID.Equals("64582145-0157-4d28-b889-3a430be718d4", StringComparison.InvariantCultureIgnoreCase));

            if (actuatorService == null) throw new InvalidOperationException("Actuator service not supported");

            var gattWriteCharacteristic = actuatorService.Characteristics.FirstOrDefault(x => x.UUID.Equals("1605b4ba-989c-4d44-9a2c-26c0001d6e29", StringComparison.InvariantCultureIgnoreCase));

            if (gattWriteCharacteristic == null) throw new InvalidOperationException("Actuator write characteristic not found");

            var gattWriteWithAckCharacteristic = actuatorService.Characteristics.FirstOrDefault(x => x.UUID.Equals("290b69c6-e4c1-410a-abdc-d99bfb664f25", StringComparison.InvariantCultureIgnoreCase));

            if (gattWriteWithAckCharacteristic == null) throw new InvalidOperationException("Actuator write characteristic with ACK not found");

            var gattReadCharacteristic = actuatorService.Characteristics.FirstOrDefault(x => x.UUID.Equals("f42feb93-2fb8-4f4e-ad14-7278ab4ee987", StringComparison.InvariantCultureIgnoreCase));

            if (gattReadCharacteristic == null) throw new InvalidOperationException("Actuator read characteristic not found");

            // Passed on unchanged; the ATT header is subtracted later, in CreateDeviceConnection.
            var mtuSize = session.MaxPduSize;

            // A missing OTA service is not an error: both OTA characteristics then stay null and a
            // plain connection is created.
            var otaService = services.FirstOrDefault(x => x.UUID.Equals("1d14d6ee-fd63-4fa1-bfa4-8f47b42119f0", StringComparison.InvariantCultureIgnoreCase));

            ObservableGattCharacteristics otaControlCharacteristic = null;
            ObservableGattCharacteristics otaDataCharacteristic = null;

            if (otaService != null)
            {
                otaControlCharacteristic = otaService.Characteristics.FirstOrDefault(x => x.UUID.Equals("f7bf3564-fb6d-4e53-88a4-5e37e0326063", StringComparison.InvariantCultureIgnoreCase));

                if (otaControlCharacteristic == null) throw new InvalidOperationException("Device reports OTA service, but control characteristic not found");

                otaDataCharacteristic = otaService.Characteristics.FirstOrDefault(x => x.UUID.Equals("984227f3-34fc-4045-a5d0-2c581f81a153", StringComparison.InvariantCultureIgnoreCase));

                if (otaDataCharacteristic == null) throw new InvalidOperationException("Device reports OTA service, but data characteristic not found");
            }

            // The argument order differs from the lookup order: the read characteristic comes
            // before write and write-with-ack.
            return DeviceConnectionBluetoothUwpLe.CreateDeviceConnection(bluetoothLeDevice, gattReadCharacteristic, gattWriteCharacteristic, gattWriteWithAckCharacteristic, mtuSize, services, otaControlCharacteristic, otaDataCharacteristic);
        }
    }
}
