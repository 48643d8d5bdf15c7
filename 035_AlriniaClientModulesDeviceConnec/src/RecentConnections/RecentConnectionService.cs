using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

namespace Alrinia.Client.Modules.DeviceConnection.FX.View.RecentConnections
{
    /// <summary>
    /// Keeps the most recently used connections, newest first, at most the configured number.
    /// Each change is announced through RecentConnectionsChanged and handed to the save callback
    /// given to Init. An address is kept once per connection type.
    /// </summary>
    public class RecentConnectionService
    {
        private readonly object _lock = new();
        private readonly List<RecentConnection> _recentConnections = new();
        private Func<List<RecentConnection>, Task<bool>> _saveCallback;
        private uint _limit = uint.MaxValue;

        public static RecentConnectionService Instance { get; } = new();

        /// <summary>
        /// Raised with a copy of the list after every change.
        /// </summary>
        public event EventHandler<List<RecentConnection>> RecentConnectionsChanged;

        /// <summary>
        /// A copy of the current list, newest first.
        /// </summary>
        public List<RecentConnection> RecentConnections
        {
            get
            {
                lock (_lock)
                {
                    return _recentConnections.ToList();
                }
            }
        }

        /// <summary>
        /// Starts from the stored list, cut to the limit; the callback saves every later change.
        /// </summary>
        public void Init(List<RecentConnection> recentConnections, Func<List<RecentConnection>, Task<bool>> saveCallback, uint limit)
        {
            lock (_lock)
            {
                _saveCallback = saveCallback;
                _limit = limit;
                _recentConnections.Clear();
                _recentConnections.AddRange((recentConnections ?? new List<RecentConnection>()).Where(x => x != null));
                TrimToLimit();
            }

            OnChanged(false);
        }

        public void UpdateLimitRecentConnections(uint limit)
        {
            lock (_lock)
            {
                _limit = limit;
                TrimToLimit();
            }

            OnChanged(true);
        }

        public void Reset()
        {
            lock (_lock)
            {
                _recentConnections.Clear();
            }

            OnChanged(true);
        }

        public void RemoveFromRecentConnections(string address, ConnectionType connectionType)
        {
            lock (_lock)
            {
                _recentConnections.RemoveAll(x => x.Address == address && x.ConnectionType == connectionType);
            }

            OnChanged(true);
        }

        /// <summary>
        /// Bluetooth entries are kept under the type of the Bluetooth dialog; IsLowEnergy tells
        /// how to reconnect.
        /// </summary>
        public void AddBtConnectionToRecentConnections(string address, bool isLowEnergy, string name)
        {
            Add(new RecentConnection
            {
                Address = address,
                Name = name,
                ConnectionType = ConnectionType.BluetoothUwp,
                IsLowEnergy = isLowEnergy
            });
        }

        public void AddSerialConnectionToRecentConnections(string address, string name, int baudRate)
        {
            Add(new RecentConnection
            {
                Address = address,
                Name = name,
                ConnectionType = ConnectionType.Serial,
                BaudRate = baudRate
            });
        }

        public void AddSerialInfraredConnectionToRecentConnections(string address, string name)
        {
            Add(new RecentConnection
            {
                Address = address,
                Name = name,
                ConnectionType = ConnectionType.SerialInfrared
            });
        }

        private void Add(RecentConnection recentConnection)
        {
            lock (_lock)
            {
                // A known connection moves to the front with its new data.
                _recentConnections.RemoveAll(x => x.Address == recentConnection.Address && x.ConnectionType == recentConnection.ConnectionType);
                _recentConnections.Insert(0, recentConnection);
                TrimToLimit();
            }

            OnChanged(true);
        }

        private void TrimToLimit()
        {
            if (_recentConnections.Count > _limit)
            {
                _recentConnections.RemoveRange((int)_limit, _recentConnections.Count - (int)_limit);
            }
        }

        private void OnChanged(bool save)
        {
            var copy = RecentConnections;
            RecentConnectionsChanged?.Invoke(this, copy);

            // The callback reports failures as false; the list in memory stays as it is.
            if (save && _saveCallback != null)
            {
                _ = _saveCallback(copy);
            }
        }
    }
}
