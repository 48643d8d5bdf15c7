/*
 * Extends the Bluetooth LE connection with two writable streams for OTA control and OTA data,
 * exposed through IOtaDeviceConnection. The constructor requires both streams to be non-null and
 * writable.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Windows.Devices.Bluetooth;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    public class DeviceConnectionBluetoothUwpLeSiLabs : DeviceConnectionBluetoothUwpLe, IOtaDeviceConnection
    {
        public Stream OtaControlStream { get; }
        public Stream OtaDataStream { get; }

        /// <summary>
        /// The base constructor has already stored the device and services before these checks run,
        /// so a failed check throws after the base part is built.
        /// </summary>
        public DeviceConnectionBluetoothUwpLeSiLabs(BluetoothLEDevice bluetoothLeDevice, Stream outputStream, Stream inputStream, Stream otaControlStream, Stream otaDataStream, List<ObservableGattDeviceService> gattServices)
            : base(bluetoothLeDevice, outputStream, inputStream, gattServices)
        {
            if (otaControlStream == null)
                throw new ArgumentNullException(nameof(otaControlStream));

            if (otaDataStream == null)
                throw new ArgumentNullException(nameof(otaDataStream));

            // Creation fails here, rather than at the first OTA write, if a stream is not
            // writable.
            if (otaControlStream.CanWrite == false)
                throw new InvalidOperationException($"{nameof(otaControlStream)}.{nameof(otaControlStream.CanWrite)} is false");

            if (otaDataStream.CanWrite == false)
                throw new InvalidOperationException($"{nameof(otaDataStream)}.{nameof(otaDataStream.CanWrite)} is false");

            OtaControlStream = otaControlStream;
            OtaDataStream = otaDataStream;
        }
    }
}
