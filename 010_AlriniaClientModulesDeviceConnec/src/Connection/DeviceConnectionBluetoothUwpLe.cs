/*
 * Builds and tears down a Bluetooth Low Energy device connection over GATT characteristics.
 * CreateDeviceConnection wraps the given characteristics and reduces the negotiated MTU by the
 * attribute header. It builds the BLE output and input streams from those wrappers. It then picks
 * this class, or DeviceConnectionBluetoothUwpLeSiLabs when both OTA characteristics are present.
 * The wrappers are stored on the new instance after construction, so Close can dispose them along
 * with the input stream, the GATT services and the device, and then publish a disconnected state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Windows.Devices.Bluetooth;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Discovery;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    /// <summary>
    /// Bluetooth Low Energy connection built from the actuator's GATT read, write and
    /// write-with-acknowledgement characteristics. Close releases the input stream, the device,
    /// every GATT service and the wrapped characteristics.
    /// </summary>
    public class DeviceConnectionBluetoothUwpLe : Common.Logic.Base.Connection.DeviceConnection
    {
        /// <summary>
        /// The ATT_HEADER_SIZE is 3 (1 byte opcode + 2 byte handle).
        /// </summary>
        private const int ATT_HEADER_SIZE = 3;
        /// <summary>
        /// Disposed in Close. Its DeviceId appears in the log lines, and the address from its
        /// DeviceInformation feeds CreateDeviceConnectionInfo.
        /// </summary>
        private readonly BluetoothLEDevice _bluetoothLeDevice;
        /// <summary>
        /// Close disposes every entry in this list, which is why CreateDeviceConnection rejects a
        /// null list.
        /// </summary>
        private readonly List<ObservableGattDeviceService> _gattServices;

        /// <summary>
        /// These characteristic fields belong to each instance, set by CreateDeviceConnection,
        /// and Close disposes only the ones of the closed connection.
        /// </summary>
        private UwpCharacteristic _writeCharacteristic;
        private UwpCharacteristic _writeCharacteristicWithAck;
        private UwpCharacteristic _readCharacteristic;
        /// <summary>
        /// These two stay null for a plain connection and are set only when both OTA
        /// characteristics were supplied.
        /// </summary>
        private UwpCharacteristic _otaControlCharacteristic;
        private UwpCharacteristic _otaDataCharacteristic;

        /// <summary>
        /// Note the order swap: this constructor takes the output stream before the input stream,
        /// but the base receives input first, then output, plus 1024 as its third argument.
        /// </summary>
        public DeviceConnectionBluetoothUwpLe(BluetoothLEDevice bluetoothLeDevice, Stream outputStream, Stream inputStream, List<ObservableGattDeviceService> gattServices)
            : base(inputStream, outputStream, 1024)
        {
            _bluetoothLeDevice = bluetoothLeDevice;
            _gattServices = gattServices;
        }

        /// <summary>
        /// Only the write characteristic and the services list are null-checked here. The
        /// write-with-ack and read characteristics are wrapped directly, and UwpCharacteristic
        /// throws ArgumentNullException for either one if it is null.
        /// </summary>
        public static Common.Logic.Base.Connection.DeviceConnection CreateDeviceConnection(
            BluetoothLEDevice bluetoothLeDevice,
            ObservableGattCharacteristics gattReadCharacteristics,
            ObservableGattCharacteristics gattWriteCharacteristic,
            ObservableGattCharacteristics gattWriteWithAckCharacteristic,
            ushort mtuSize,
            List<ObservableGattDeviceService> gattServices,
            ObservableGattCharacteristics gattOtaControlCharacteristic = null,
            ObservableGattCharacteristics gattOtaDataCharacteristic = null)
        {
            if (gattWriteCharacteristic == null)
                throw new ArgumentNullException(nameof(gattWriteCharacteristic));

            if (gattServices == null)
                throw new ArgumentNullException(nameof(gattServices));

            // The usable payload per write is the negotiated PDU size minus the 3-byte ATT header.
            // For example, 247 becomes 244, and that chunk size is passed to every output stream
            // below.
            mtuSize = (ushort)(mtuSize - ATT_HEADER_SIZE);

            // Each wrapper subscribes to its characteristic's ValueChanged event as soon as it is
            // constructed.
            var writeCharacteristic = new UwpCharacteristic(gattWriteCharacteristic);
            var writeCharacteristicWithAck = new UwpCharacteristic(gattWriteWithAckCharacteristic);
            var readCharacteristic = new UwpCharacteristic(gattReadCharacteristics);
            UwpCharacteristic otaControlCharacteristic = null;
            UwpCharacteristic otaDataCharacteristic = null;

            // The main output stream gets both the plain and the acknowledged write
            // characteristic, while the input stream is fed only by the read characteristic.
            var outputStream = OutputStreamBluetoothLe.CreateBleOutputStream(writeCharacteristic, writeCharacteristicWithAck, mtuSize);
            var inputStream = InputStreamBluetoothLe.CreateBleInputStream(readCharacteristic);

            DeviceConnectionBluetoothUwpLe deviceConnection;

            // If just one OTA characteristic is given, neither is wrapped and a plain connection
            // results.
            if (gattOtaControlCharacteristic != null && gattOtaDataCharacteristic != null)
            {
                otaControlCharacteristic = new UwpCharacteristic(gattOtaControlCharacteristic);
                otaDataCharacteristic = new UwpCharacteristic(gattOtaDataCharacteristic);
                // The control stream has no plain write characteristic, only the acknowledged one.
                // The data stream uses the same data characteristic for both roles.
                var otaControlStream = OutputStreamBluetoothLe.CreateBleOutputStream(null, otaControlCharacteristic, mtuSize);
                var otaDataStream = OutputStreamBluetoothLe.CreateBleOutputStream(otaDataCharacteristic, otaDataCharacteristic, mtuSize);
                deviceConnection = new DeviceConnectionBluetoothUwpLeSiLabs(bluetoothLeDevice, outputStream, inputStream, otaControlStream, otaDataStream, gattServices);
            }
            else
            {
                deviceConnection = new DeviceConnectionBluetoothUwpLe(bluetoothLeDevice, outputStream, inputStream, gattServices);
            }

            // These are assigned after construction because neither constructor takes them. OTA
            // fields left null here are skipped by the null-conditional calls in Close.
            deviceConnection._writeCharacteristic = writeCharacteristic;
            deviceConnection._writeCharacteristicWithAck = writeCharacteristicWithAck;
            deviceConnection._readCharacteristic = readCharacteristic;
            deviceConnection._otaControlCharacteristic = otaControlCharacteristic;
            deviceConnection._otaDataCharacteristic = otaDataCharacteristic;

            Log.Verbose("BLE device connection created  " + bluetoothLeDevice.DeviceId);

            return deviceConnection;
        }

        /// <summary>
        /// After the input stream and the services, the device is disposed, then each wrapped
        /// characteristic, and finally the connected state is published.
        /// </summary>
        public override void Close()
        {
            Log.Verbose(@"BLE device connection closing " + _bluetoothLeDevice.DeviceId);

            // The input stream is disposed first, so a pending read ends as it does on a classic
            // connection. Services are disposed before the device that owns them.
            InputStream.Dispose();
            _gattServices.ForEach(x => x.Dispose());

            _bluetoothLeDevice?.Dispose();
            _writeCharacteristic?.Dispose();
            _writeCharacteristicWithAck?.Dispose();
            _readCharacteristic?.Dispose();
            _otaControlCharacteristic?.Dispose();
            _otaDataCharacteristic?.Dispose();

            // Publishes false so observers see the disconnect. Nothing is published when there is
            // no controller or no subject.
            IsConnectedController?.GetSubject()?.OnNext(false);
        }

        protected override DeviceConnectionInfo CreateDeviceConnectionInfo()
        {
            // Reports a Bluetooth LE connection identified by the address read from the device's
            // DeviceInformation.
            return new DeviceConnectionInfo(ConnectionType.BluetoothLE, _bluetoothLeDevice.DeviceInformation.GetAddress());
        }
    }
}
