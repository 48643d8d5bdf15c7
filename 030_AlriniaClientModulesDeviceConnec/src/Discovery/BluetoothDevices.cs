/*
 * Holds the devices gathered in one discovery run behind a single lock, so that event handlers and
 * async steps on different threads can read and change the list. Reads hand back copies of the
 * list, but the device objects inside those copies are the shared ones.
 */
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Bluetooth.Discovery;

namespace Alrinia.Client.Modules.DeviceConnection.FX.Logic.Bluetooth.Ith.Discovery
{
    internal class BluetoothDevices
    {
        #region Fields

        private readonly object _monitor = new object();

        private readonly List<DeviceBluetooth> _lastDiscoveryResult = new List<DeviceBluetooth>();

        #endregion Fields

        #region Methods

        public IList<DeviceBluetooth> GetAll()
        {
            lock (_monitor)
            {
                return _lastDiscoveryResult.ToList();
            }
        }

        public void Add(DeviceBluetooth bluetoothDevice)
        {
            lock (_monitor)
            {
                _lastDiscoveryResult.Add(bluetoothDevice);
            }
        }

        public void Clear()
        {
            lock (_monitor)
            {
                _lastDiscoveryResult.Clear();
            }
        }

        public DeviceBluetooth FindBtDevice(string address)
        {
            lock (_monitor)
            {
                // Returns the first device whose address string equals the given one (ordinal
                // comparison), or null. Add does not reject duplicates, so callers check here
                // before adding.
                return _lastDiscoveryResult.FirstOrDefault(x => x.Address == address);
            }
        }

        public IEnumerable<DeviceBluetooth> FindBtDevices(EDiscoveringStatus oldStatus)
        {
            lock (_monitor)
            {
                return _lastDiscoveryResult.Where(x => x.DiscoveringStatus == oldStatus).ToList();
            }
        }

        #endregion Methods
    }
}
