// Stand-in for 32feet.NET (InTheHand.Net.Bluetooth): device search of the local radio; without a radio it knows and finds no device.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using InTheHand.Net.Sockets;

namespace InTheHand.Net.Bluetooth
{
    public class DiscoverDevicesEventArgs : EventArgs
    {
        public DiscoverDevicesEventArgs(BluetoothDeviceInfo[] devices, Exception error)
        {
            Devices = devices ?? new BluetoothDeviceInfo[0];
            Error = error;
        }

        public BluetoothDeviceInfo[] Devices { get; }

        public Exception Error { get; }
    }

    public class BluetoothComponent : IDisposable
    {
        // Devices the radio remembers; a machine without a radio remembers none.
        private readonly List<BluetoothDeviceInfo> _cachedDevices = new List<BluetoothDeviceInfo>();
        private CancellationTokenSource _discovery;

        /// <summary>Raised with the devices found so far; never raised when no device answers.</summary>
        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesProgress
        {
            add { }
            remove { }
        }

        public event EventHandler<DiscoverDevicesEventArgs> DiscoverDevicesComplete;

        public BluetoothDeviceInfo[] GetCachedDevices()
        {
            lock (_cachedDevices)
            {
                return _cachedDevices.ToArray();
            }
        }

        /// <summary>
        /// Runs one inquiry and reports the devices in range, then completes. No radio answers, so
        /// no device is found.
        /// </summary>
        public void DiscoverVisibleDevices(CancellationToken cancellationToken)
        {
            _discovery = CancellationTokenSource.CreateLinkedTokenSource(cancellationToken);
            Exception error = _discovery.IsCancellationRequested ? new OperationCanceledException(cancellationToken) : null;

            DiscoverDevicesComplete?.Invoke(this, new DiscoverDevicesEventArgs(new BluetoothDeviceInfo[0], error));
        }

        public void CancelDiscoveryInProgress()
        {
            _discovery?.Cancel();
        }

        /// <summary>
        /// Forgets the remembered devices whose address starts with one of the vendor prefixes.
        /// </summary>
        public void ResetDeviceList(List<string> ouis)
        {
            if (ouis == null)
                throw new ArgumentNullException(nameof(ouis));

            lock (_cachedDevices)
            {
                foreach (var device in _cachedDevices.Where(d => ouis.Any(o => d.DeviceAddress.ToString("C").StartsWith(o, StringComparison.OrdinalIgnoreCase))).ToList())
                {
                    BluetoothSecurity.RemoveDevice(device.DeviceAddress);
                    _cachedDevices.Remove(device);
                }
            }
        }

        public void Dispose()
        {
            _discovery?.Dispose();
            _discovery = null;
        }
    }
}
