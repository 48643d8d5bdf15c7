/*
 * Opens an RFCOMM stream socket to a classic Bluetooth device identified by a hex address and
 * wraps it as an IDeviceConnection. ConnectAsync drives the whole sequence: it resolves the
 * device, forces a fresh pairing, reads the uncached RFCOMM service list, and connects to the
 * first service. The private helpers form a chain: Reconnect calls Repair, and Repair calls
 * PairDeviceAsync. When pairing, service discovery or the socket connect fails, the code unpairs,
 * re-pairs and retries, and returns null once the retries are used up.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.Rfcomm;
using Windows.Devices.Enumeration;
using Windows.Networking.Sockets;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    /// <inheritdoc />
    public class ConnectionAgentBluetoothUwpClassic : ConnectionAgentBluetooth
    {
        /// <inheritdoc />
        public ConnectionAgentBluetoothUwpClassic(string bluetoothPin = null)
        {
            // A null or empty pin leaves BluetoothPin at whatever value the base class gives it.
            if (!string.IsNullOrEmpty(bluetoothPin))
                BluetoothPin = bluetoothPin;
        }

        /// <inheritdoc />
        public override void Dispose()
        {
            //NOTHING TO DO HERE... WINDOWS DISPOSES ITSELFE
        }

        /// <inheritdoc />
        public override async Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken)
        {
            if (string.IsNullOrEmpty(address))
                throw new ArgumentException("Bluetooth address can't be null or empty");

            if (!address.Contains(":") && address.Length < 12)
                throw new ArgumentException(
                    "Invalid format of the passed bluetooth address. Invalid format or length!");

            IDeviceConnection retVal = null;

            // Colons are stripped and the rest is parsed as hex, so "00:11:22:33:44:55" becomes
            // 0x001122334455. Non-hex characters throw FormatException, and more than 16 hex
            // digits throw OverflowException.
            var bluetoothDevice = await BluetoothDevice
                .FromBluetoothAddressAsync(
                    ulong.Parse(address.Replace(":", ""), NumberStyles.AllowHexSpecifier));
            if (bluetoothDevice == null)
                return null;

            var devPairing = bluetoothDevice.DeviceInformation.Pairing;
            // An already paired device is unpaired first, so the pairing below always starts from
            // an unpaired state.
            if (devPairing.IsPaired)
                await devPairing.UnpairAsync();

            var isConnected = await PairDeviceAsync(devPairing);
            if (!isConnected)
            {
                //FIRST TRY TO UNPAIR DEVICE AND THEN REPAIR CHECK SDP CACHE AND TRY AGAIN
                await devPairing.UnpairAsync();

                // This runs between the unpair and the second pairing attempt, and receives the
                // caller's original address string, colons included.
                RemoveBluetoothDeviceFromCache(address);

                // A second pairing failure ends the attempt with null and no further retries.
                isConnected = await PairDeviceAsync(devPairing);
                if (!isConnected)
                    return null;
            }

            var bluetoothServices =
                await bluetoothDevice.GetRfcommServicesAsync(BluetoothCacheMode.Uncached);
            // An empty uncached service list triggers one repair and one more query; if the list is
            // still empty the method returns null.
            if (bluetoothServices == null || bluetoothServices.Services.Count < 1)
            {
                //NO SDP CACHE PRESENT --> NEED TO REPAIR DEVICE WITH INTERNAL QUERY OF SDP CACHE.
                await Repair(devPairing);
                bluetoothServices =
                    await bluetoothDevice.GetRfcommServicesAsync(BluetoothCacheMode.Uncached);
            }

            if (bluetoothServices == null || bluetoothServices.Services.Count < 1)
                return null;

            // Only the first RFCOMM service reported by the device is used, even when it offers
            // several.
            var service = bluetoothServices.Services[0];

            var socket = new StreamSocket();
            try
            {
                await socket.ConnectAsync(service.ConnectionHostName, service.ConnectionServiceName);
            }
            catch (Exception)
            {
                // Reconnect reuses this same socket after a re-pair and a fresh service query. If
                // that also fails, the socket is disposed here and null is returned.
                var reconnectedOk = await Reconnect(devPairing, bluetoothDevice, socket);
                if (!reconnectedOk)
                {
                    socket.Dispose();
                    return null;
                }
            }

            // Waits one second after a successful connect before the socket is handed over.
            await Task.Delay(1000);

            //fix due to issues with cached bluetoothinfos on uwp etc.
            retVal = DeviceConnectionBluetoothUwpClassic.CreateDeviceConnection(socket, address);

            return retVal;
        }

        /// <summary>
        ///     hack due to bluetooth connectionissues
        /// </summary>
        private async Task<bool> Reconnect(DeviceInformationPairing devPairing, BluetoothDevice bluetoothDevice,
            StreamSocket socket)
        {
            // Returns false without touching the socket when re-pairing fails.
            var pairResult = await Repair(devPairing);
            if (!pairResult)
                return false;

            var bluetoothServices =
                await bluetoothDevice.GetRfcommServicesAsync(BluetoothCacheMode.Uncached);
            if (bluetoothServices == null || bluetoothServices.Services.Count < 1)
                return false;

            try
            {
                // Connects to the first service of the newly queried list, not the one
                // ConnectAsync first tried.
                await socket.ConnectAsync(bluetoothServices.Services[0].ConnectionHostName,
                    bluetoothServices.Services[0].ConnectionServiceName);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        ///     safe connection in failure case
        /// </summary>
        private async Task<bool> Repair(DeviceInformationPairing devPairing)
        {
            // The unpair result is ignored, so success depends only on the pairing that follows.
            var unpairingResult = await devPairing.UnpairAsync();
            return await PairDeviceAsync(devPairing);
        }

        /// <summary>
        ///     method for pairing..
        /// </summary>
        private async Task<bool> PairDeviceAsync(DeviceInformationPairing devPairing)
        {
            var pairingResult = await devPairing.PairAsync();

            // Only the Paired status counts as success; every other status, AlreadyPaired
            // included, returns false.
            if (pairingResult.Status == DevicePairingResultStatus.Paired)
                return true;

            return false;
        }
    }
}
