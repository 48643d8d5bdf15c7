using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection.BleApi;
using Windows.Devices.Bluetooth;
using Windows.Devices.Bluetooth.GenericAttributeProfile;
using Windows.Devices.Enumeration;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    /// <summary>
    /// Bluetooth LE. connection agent based on Windows UWP API
    /// </summary>
    public class ConnectionAgentBluetoothUwpLe : ConnectionAgentBluetooth
    {
        /// <summary>
        /// Max number of retry to instanciate device after connection lost
        /// </summary>
        private const int MAX_NUMBER_OF_RETRIES = 3;

        /// <summary>
        /// GATT or BR/EDR Paiting is allowed
        /// </summary>
        public static bool AllowPairing { get; set; } = true;

        /// <summary>
        /// Disconnection
        /// </summary>
        public override void Dispose()
        {
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Connection to the device.
        /// </summary>
        /// <param name="address">Bluetooth address of the device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>BLE connection to the device</returns>
        public override Task<Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken)
        {
            // Starts at attempt 0; the count decides when the null-device and unreachable paths
            // give up.
            return ConnectAsync(address, cancellationToken, 0);
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Connection to the device.
        /// </summary>
        /// <param name="address">Bluetooth address of the device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>BLE connection to the device</returns>
        private async Task<Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken, int attemptNo)
        {
            // Convert the string address to a ulong type
            if (string.IsNullOrEmpty(address))
            {
                throw new ArgumentException("Bluetooth address can't be null or empty");
            }
            if (!address.Contains(":"))
            {
                throw new ArgumentException("Invalid format of the passed bluetooth address. Expected format is: xx:xx:xx:xx:xx:xx");
            }
            // Parses the 12 hex digits as one number, so "AA:BB:CC:DD:EE:FF" becomes
            // 0xAABBCCDDEEFF; a non-hex part throws FormatException and a longer string can
            // overflow ulong.
            var bluetoothAddress = ulong.Parse(address.Replace(":", string.Empty), NumberStyles.AllowHexSpecifier);

            // Declare the BLE device
            var bluetoothLeDevice = await BluetoothLEDevice.FromBluetoothAddressAsync(bluetoothAddress);
            if (bluetoothLeDevice == null)
            {
                // * Bluetooth device may not be available: Powered off, out of range, battery empty on the device
                // * Could occur randomly or because BluetoothLEDevice.FromBluetoothAddressAsync isn't closed properly

                // Check if the device is still available and retry
                var info = await DeviceInformation.FindAllAsync(BluetoothLEDevice.GetDeviceSelectorFromBluetoothAddress(bluetoothAddress));
                // The attempt number is raised before the check, so with a limit of 3 the
                // null-device path tries attempts 0 to 3 and throws on the fifth null result.
                return await RetryConnectAsync(address, cancellationToken, attemptNo + 1);
            }

            // Get DeviceInformation and Pairing
            var devInfo = bluetoothLeDevice.DeviceInformation;
            var devPairing = devInfo.Pairing;

            // With pairing disallowed, a device that is already paired is rejected before any GATT
            // work starts.
            if (!AllowPairing && devPairing.IsPaired)
            {
                throw new ArgumentException("Device should not be paired");
            }

            // Check cancellation for pairing
            if (cancellationToken.IsCancellationRequested)
            {
                bluetoothLeDevice.Dispose();
                // A cancelled connect returns null rather than throwing, so callers must handle a
                // null connection.
                return null;
            }

            // Retrieve Services
            var session = await GattSession.FromDeviceIdAsync(bluetoothLeDevice.BluetoothDeviceId);

            var servicesTask = Task.Run(() => bluetoothLeDevice.GetGattServicesAsync(BluetoothCacheMode.Uncached), cancellationToken);

            // Task.Run returns the WinRT operation itself, so Result only gives the operation and
            // awaiting it yields the services; Result blocks only on the short wrapper task.
            var servicesResult = await servicesTask.Result;

            // Retry once for unreachable devices
            if (servicesResult.Status == GattCommunicationStatus.Unreachable)
            {
                // Waits half a second before one uncached reread, since unreachable is often
                // short-lived.
                await Task.Delay(500);
                servicesTask = Task.Run(() => bluetoothLeDevice.GetGattServicesAsync(BluetoothCacheMode.Uncached), cancellationToken);
                servicesResult = await servicesTask.Result;
            }

            var observableServices = new List<ObservableGattDeviceService>();
            if (servicesResult.Status == GattCommunicationStatus.Success)
            {
                foreach (var s in servicesResult.Services)
                {
                    var obsService = new ObservableGattDeviceService(s);

                    // Load all characteristic
                    await obsService.GetAllCharacteristics();

                    // The resulting list is not used; the characteristics stay reachable through
                    // obsService.
                    var characteristics = obsService.Characteristics.Select(x => x).ToList();

                    observableServices.Add(obsService);
                }
            }
            else if (servicesResult.Status == GattCommunicationStatus.ProtocolError)
            {
                // A protocol error is not retried; ProtocolError holds a value only with this
                // status, so the code reads it only here.
                throw new InvalidOperationException("GetGattServiceAsync Error: Protocol Error - " + servicesResult.ProtocolError.Value.ToString());
            }
            else if (servicesResult.Status == GattCommunicationStatus.Unreachable)
            {
                var error = "GetGattServiceAsync Error: Unreachable";
                // Session and device are released before the next attempt opens fresh ones, so
                // each retry starts with new handles.
                session.Dispose();

                bluetoothLeDevice.Dispose();

                // To handle connection problem
                if (attemptNo > 1)
                {
                    // This path counts separately from RetryConnectAsync: it recurses at attempts
                    // 0 and 1 and throws from attempt 2 onward.
                    throw new InvalidOperationException(error);
                }
                else
                {
                    return await ConnectAsync(address, cancellationToken, attemptNo + 1);
                }
            }

            // Check cancellation before storing the device
            if (cancellationToken.IsCancellationRequested)
            {
                bluetoothLeDevice.Dispose();
                servicesTask.Dispose();
                return null;
            }

            // The connection takes the device, the session and the loaded services; this method
            // disposes none of them once it reaches here.
            return await DeviceConnectionFactory.CreateDeviceConnectionAsync(address, bluetoothLeDevice, session, observableServices);
        }

        /// <summary>
        /// Retry the connection until the max number of retries is reached
        /// </summary>
        /// <param name="address">Bluetooth address of the device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <param name="attemptNo">Number of the attempt</param>
        /// <returns>BLE connection to the device</returns>
        private async Task<Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.IDeviceConnection> RetryConnectAsync(string address, CancellationToken cancellationToken, int attemptNo)
        {
            // attemptNo is already raised, so values 1 to 3 are retried and 4 throws.
            if (attemptNo > MAX_NUMBER_OF_RETRIES)
            {
                throw new InvalidOperationException("Bluetooth device with address " + address + " could not be created");
            }
            return await ConnectAsync(address, cancellationToken, attemptNo);
        }

        /// <summary>
        /// Pairing if not already paired
        /// </summary>
        /// <param name="devPairing"></param>
        /// <returns></returns>
        private async Task<bool> PairDeviceAsync(DeviceInformationPairing devPairing)
        {
            // Pair if not already paired
            if (!devPairing.IsPaired)
            {
                // Asks for numeric comparison with no protection level; a failed result returns
                // false instead of throwing.
                var pairingResult = await devPairing.Custom.PairAsync(DevicePairingKinds.ConfirmPinMatch, DevicePairingProtectionLevel.None);
                if (pairingResult.Status != DevicePairingResultStatus.Paired && pairingResult.Status != DevicePairingResultStatus.AlreadyPaired)
                {
                    return false;
                }
            }
            return true;
        }
    }
}
