/*
 * An observable model of a device: its identity (name, address, firmware, serial and order
 * numbers), its discovery state and its connection flags. Most setters compare the new value with
 * the stored one and raise PropertyChanged only on a real change. DeviceInfo and IsLowEnergy
 * notify on every assignment. DeviceValues, ProductName and OnlineAuthToken are plain
 * auto-properties with no notification. Id joins Address and IsLowEnergy, so one address seen over
 * both link kinds gives two different ids.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.Common.Service.Renlanix.Services.DeviceInfo;

namespace Alrinia.Common.Service.Renlanix.IO
{
    public class Device : INotifyPropertyChanged
    {
        #region "Members"

        private bool _isConnected;
        private bool _isFound;
        private bool _isSaved;
        private string _name;
        private string _address;
        private Adapter _adapter;
        /// <summary>
        /// Starts as 0xFF cast to ConnectionType rather than the enum default 0. An untouched
        /// device therefore does not read as the member whose value is 0.
        /// </summary>
        private ConnectionType _connectionType = (ConnectionType) 0xFF;
        private EDiscoveringStatus _discoveringStatus;
        private bool _isFavoriteConnection;
        private bool _isPreferredFavoriteConnection;
        private DateTime? _lastSeen;
        private bool _wasConnectedBefore;
        private Dictionary<string, string> _deviceInfo;
        private short? _rssi;
        private bool _isLowEnergy;
        private ProductType _productType;
        private string _fwVersion;
        private string _serialNumber;
        private string _orderNumber;
        private byte? _position;

        #endregion

        #region "Properties"
        
        public DeviceValues DeviceValues { get; set; }

        /// <summary>
        /// For example, Address "X" with IsLowEnergy true gives "X:True". No PropertyChanged is
        /// raised for Id when Address or IsLowEnergy changes.
        /// </summary>
        public string Id => $"{Address}:{IsLowEnergy}";

        public virtual string Name
        {
            get { return _name; }
            set
            {
                // Strings are compared by value, so assigning the same text raises nothing.
                if (value == _name) return;
                _name = value;
                OnPropertyChanged("Name");
            }
        }

        public virtual string Address
        {
            get { return _address; }
            set
            {
                if (value == _address) return;
                _address = value;
                OnPropertyChanged("Address");
            }
        }

        public virtual string FwVersion
        {
            get { return _fwVersion; }
            set
            {
                if (value == _fwVersion) return;
                _fwVersion = value;
                OnPropertyChanged("FwVersion");
            }
        }

        public virtual string SerialNo
        {
            get { return _serialNumber; }
            set
            {
                if (value == _serialNumber) return;
                _serialNumber = value;
                OnPropertyChanged("SerialNo");
            }
        }

        public virtual string OrderNo
        {
            get { return _orderNumber; }
            set
            {
                if (value == _orderNumber) return;
                _orderNumber = value;
                OnPropertyChanged("OrderNo");
            }
        }

        public virtual ProductType ProductType
        {
            get { return _productType; }
            set
            {
                if (value == _productType) return;
                _productType = value;
                OnPropertyChanged("ProductType");
            }
        }

        public virtual byte? Position
        {
            get { return _position; }
            set
            {
                // Nullable comparison: null to null raises nothing, while null to 0 raises a
                // change.
                if (value == _position) return;
                _position = value;
                OnPropertyChanged("Position");
            }
        }

        public virtual short? Rssi
        {
            get { return _rssi; }
            set
            {
                if (value == _rssi) return;
                _rssi = value;
                OnPropertyChanged("Rssi");
            }
        }

        public DateTime? LastSeen
        {
            get { return _lastSeen; }
            set
            {
                if (value == _lastSeen) return;
                _lastSeen = value;
                OnPropertyChanged("LastSeen");
            }
        }

        public ConnectionType ConnectionType
        {
            get { return _connectionType; }
            set
            {
                if (value == _connectionType) return;
                _connectionType = value;
                OnPropertyChanged("ConnectionType");
            }
       }

        public EDiscoveringStatus DiscoveringStatus
        {
            get { return _discoveringStatus; }
            set
            {
                if (value == _discoveringStatus) return;
                _discoveringStatus = value;
                OnPropertyChanged("DiscoveringStatus");
            }
        }

        public Adapter Adapter
        {
            get { return _adapter; }
            set
            {
                // object.Equals is used here, so an Adapter type that overrides Equals decides
                // what counts as a change.
                if (Equals(value, _adapter)) return;
                _adapter = value;
                OnPropertyChanged("Adapter");
            }
        }

        public bool IsConnected
        {
            get { return _isConnected; }
            set
            {
                // DeviceManager.Clear keeps the device whose IsConnected is true, and
                // ContainsConnectedDevice reads this flag.
                if (value == _isConnected) return;
                _isConnected = value;
                OnPropertyChanged("IsConnected");
            }
        }

        public bool IsFound
        {
            get { return _isFound; }
            set
            {
                if (value == _isFound) return;
                _isFound = value;
                OnPropertyChanged("IsFound");
            }
        }

        public bool IsSaved
        {
            get { return _isSaved; }
            set
            {
                if (value == _isSaved) return;
                _isSaved = value;
                OnPropertyChanged("IsSaved");
            }
        }

        public bool WasConnectedBefore
        {
            get { return _wasConnectedBefore; }
            set
            {
                if (value == _wasConnectedBefore) return;
                _wasConnectedBefore = value;
                OnPropertyChanged("WasConnectedBefore");
            }
        }

        #endregion

        #region "Functions"
        
        public override string ToString()
        {
            // Name "A" with Address "B" gives "A (B)". A null part becomes empty, as in "A ()".
            return Name + " (" + Address + ")";
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName supplies the caller's name when no argument is given. The setters here
        /// pass the name explicitly.
        /// </summary>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion

        public Device()
        {
            // DeviceValues starts non-null. Replacing it later raises no notification.
            DeviceValues = new DeviceValues();
        }

        /// <summary>
        /// Name of the product as the device reports it when it is found; null when it reports
        /// none.
        /// </summary>
        public string ProductName { get; set; }

        /// <summary>
        /// Token for the online authentication of the device; null while the device has none.
        /// </summary>
        public string OnlineAuthToken { get; set; }

        /// <summary>
        /// The data items of the device's description, in groups. A device found through this
        /// interface carries no description, so there are none.
        /// </summary>
        public IEnumerable<DeviceDescriptionDataItemGroup> GetDeviceDescriptionDataItems()
        {
            return Array.Empty<DeviceDescriptionDataItemGroup>();
        }

        public Dictionary<string, string> DeviceInfo
        {
            get { return _deviceInfo; }
            set
            {
                // There is no equality check, so every assignment notifies, even with the same
                // dictionary. Changes made inside the dictionary raise nothing.
                _deviceInfo = value;
                OnPropertyChanged("DeviceInfo");
            }
        }

        public bool IsLowEnergy {
            get { return _isLowEnergy; }
            set
            {
                // Every assignment notifies here too, even when the value is unchanged.
                _isLowEnergy = value;
                OnPropertyChanged("IsLowEnergy");
            }
        }
    }
}
