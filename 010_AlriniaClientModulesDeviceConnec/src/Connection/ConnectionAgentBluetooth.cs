using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Windows.Devices.Enumeration;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Uwp.Connection
{
    /// <summary>
    /// Bluetooth LE. Connection agent
    /// </summary>
    public abstract class ConnectionAgentBluetooth : IConnectionAgent, IDisposable
    {
        /// <summary>
        /// Bluetooth pin code
        /// </summary>
        protected string BluetoothPin { get; set; } = "<BLUETOOTH_PIN>";

        /// <summary>
        /// Connection to the device
        /// </summary>
        /// <param name="address">Bluetooth address of the device</param>
        /// <returns>BLE connection to the device</returns>
        public Task<IDeviceConnection> ConnectAsync(string address) =>
            ConnectAsync(address, CancellationToken.None);

        /// <summary>
        /// Only the address of the connection info is used; other fields are ignored here.
        /// </summary>
        public Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo, CancellationToken cancellationToken) =>
            ConnectAsync(deviceConnectionInfo.Address, cancellationToken);

        public Task<IDeviceConnection> ConnectAsync(DeviceConnectionInfo deviceConnectionInfo) =>
            ConnectAsync(deviceConnectionInfo, CancellationToken.None);

        /// <summary>
        /// Disconnection
        /// </summary>
        public abstract void Dispose();

        /// <summary>
        /// Connection to the device
        /// </summary>
        /// <param name="address">Bluetooth address of the device</param>
        /// <param name="cancellationToken">Cancellation token</param>
        /// <returns>BLE connection to the device</returns>
        public abstract Task<IDeviceConnection> ConnectAsync(string address, CancellationToken cancellationToken);

        //---------------------------------------------------------------------
        //
        // Helper methods
        //
        //---------------------------------------------------------------------

        /// <summary>
        /// Bluetooth Driver DLL Name
        /// </summary>
        private const string BTHPROPS_DLL = "bthprops.cpl";

        /// <summary>
        /// Native Call to Remove the paired device from cache
        /// </summary>
        /// <param name="pAddress">Device address</param>
        /// <returns>Result of the operation</returns>
        [DllImport(BTHPROPS_DLL, SetLastError = true, CharSet = CharSet.Unicode, EntryPoint = "BluetoothRemoveDevice")]
        internal static extern int BluetoothRemoveDevice(byte[] pAddress);

        /// <summary>
        /// Addresses that are not Alrinia devices are left alone, so only the tool's own devices
        /// are ever removed from the Windows pairing cache.
        /// </summary>
        protected void RemoveBluetoothDeviceFromCache(string address)
        {
            // Verify if it is an Alrinia device.
            if (!address.IsAlriniaDeviceBluetoothAddress())
            {
                return;
            }

            // Each colon-separated part becomes one byte, least significant first as the native
            // address expects, so "AA:BB:CC:DD:EE:FF" gives {0xFF,0xEE,0xDD,0xCC,0xBB,0xAA,0,0};
            // the native return code is not checked.
            BluetoothRemoveDevice(
                                  address
                                        .Split(':')
                                        .Select(x => byte.Parse(x, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture))
                                        .Reverse()
                                        .Concat(new byte[2])
                                        .ToArray());
        }

        protected void CustomOnPairingRequested(DeviceInformationCustomPairing sender, DevicePairingRequestedEventArgs args)
        {
            // Pairing kinds not listed here are neither accepted nor refused by this handler.
            switch (args.PairingKind)
            {
                // Windows itself presents a confirmation dialog
                case DevicePairingKinds.ConfirmOnly:
                    args.Accept();
                    break;
                // Windows itself presents a numeric comparison dialog
                case DevicePairingKinds.ConfirmPinMatch:
                    {
                        // The deferral is taken and completed at once around Accept, since nothing
                        // asynchronous happens in between.
                        var def = args.GetDeferral();
                        args.Accept();
                        def.Complete();
                    }
                    break;
                // A PIN is displayed and the pairing is accepted
                case DevicePairingKinds.DisplayPin:
                    {
                        var def = args.GetDeferral();
                        args.Accept();
                        def.Complete();
                    }
                    break;
                // We provide the PIN here and Windows will automatically pair if PIN matches
                case DevicePairingKinds.ProvidePin:
                    {
                        var def = args.GetDeferral();
                        // Answers the PIN request with BluetoothPin, which derived classes can set
                        // before pairing.
                        args.Accept(BluetoothPin);
                        def.Complete();
                    }
                    break;
            }
        }
    }
}
