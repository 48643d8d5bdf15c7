/*
 * Adapts a GATT characteristic to IDataCharacteristic. Outgoing byte arrays are copied into a
 * WinRT buffer and written either with or without response. Incoming value-change notifications
 * are raised again as OnData byte arrays. The ValueChanged subscription is made in the
 * constructor, so it is already in place when SetNotifyAsync enables notifications.
 */
using System;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Storage.Streams;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Connection.LowEnergy.IO;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    internal partial class UwpCharacteristic : IDataCharacteristic
    {
        private readonly ObservableGattCharacteristics _characteristics;

        public event EventHandler<byte[]> OnData;

        public UwpCharacteristic(ObservableGattCharacteristics characteristics)
        {
            // A null argument throws here, before any event subscription is made.
            this._characteristics = characteristics ?? throw new ArgumentNullException(nameof(characteristics));
            RegisterOnDataHandler();
        }

        public async Task SetNotifyAsync()
        {
            if (_characteristics != null) await _characteristics?.SetNotify();
        }

        public async Task StopNotifyAsync()
        {
            if (_characteristics != null) await _characteristics?.StopNotify();
            RemoveHandler();
        }

        /// <summary>
        /// Makes up to three attempts. A status other than Success retries at once. An exception
        /// carrying one specific HResult waits 50 ms, then 100 ms, before the next try. Any other
        /// exception, or that HResult on the third attempt, propagates. Three unsuccessful statuses
        /// end in InvalidOperationException.
        /// </summary>
        public async Task WriteAsync(byte[] buffer)
        {
            const int maxAttempts = 3;
            var dataWriter = new DataWriter();
            dataWriter.WriteBytes(buffer);
            // The buffer is built once and reused by every attempt.
            var iBuffer = dataWriter.DetachBuffer();

            for (int i = 0; i < maxAttempts; i++)
            {
                try
                {
                    var result = await _characteristics.Characteristic.WriteValueAsync(iBuffer, GattWriteOption.WriteWithoutResponse);

                    if (result == GattCommunicationStatus.Success)
                        return;
                }
                catch (Exception exception) when (exception.HResult == -2147483634 && i < (maxAttempts - 1))
                {
                    await Task.Delay(50 * (i + 1));
                }
            }

            throw new InvalidOperationException("The characteristic write did not succeed after " + maxAttempts + " attempts.");
        }

        /// <summary>
        /// Makes a single attempt and returns without inspecting the returned status, unlike
        /// WriteAsync.
        /// </summary>
        public async Task WriteWithAckAsync(byte[] buffer)
        {
            var dataWriter = new DataWriter();
            dataWriter.WriteBytes(buffer);
            var iBuffer = dataWriter.DetachBuffer();
            await _characteristics.Characteristic.WriteValueAsync(iBuffer, GattWriteOption.WriteWithResponse);
        }

        /// <summary>
        /// The wrapped characteristic itself is not disposed here; this method only calls
        /// RemoveHandler.
        /// </summary>
        public void Dispose()
        {
            RemoveHandler();
        }

        protected virtual void InvokeOnData(byte[] e)
        {
            OnData?.Invoke(this, e);
        }

        private void RegisterOnDataHandler()
        {
            _characteristics.Characteristic.ValueChanged += CharacteristicOnValueChanged;
        }

        private void CharacteristicOnValueChanged(GattCharacteristic sender, GattValueChangedEventArgs args)
        {
            // Copies the notified value into a new array and raises OnData synchronously within
            // the ValueChanged callback.
            InvokeOnData(args.CharacteristicValue.ToArray());
        }
    }
}
