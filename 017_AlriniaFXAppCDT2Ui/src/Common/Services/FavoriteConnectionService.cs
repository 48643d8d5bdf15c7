namespace Alrinia.FX.App.CDT2.Ui.Common.Services
{
    #region Using Directives

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;

    using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;

    #endregion

    /// <summary>
    /// a service to manage favorite and preferred connections
    /// </summary>
    public class FavoriteConnectionService
    {
        #region Fields

        /// <summary>
        /// the instance of the <see cref="FavoriteConnectionService" />
        /// </summary>
        private static FavoriteConnectionService _instance;

        /// <summary>
        /// a local instance of the <see cref="CDT2Settings" />
        /// </summary>
        private readonly CDT2Settings _cdt2Settings;

        /// <summary>
        /// the static lock object to ensure only one instance exists
        /// </summary>
        private static readonly object LockObject = new object();

        #endregion

        #region Properties

        /// <summary>
        /// get the <see cref="FavoriteConnectionService" />
        /// </summary>
        public static FavoriteConnectionService Instance
        {
            get
            {
                if (_instance == null)
                {
                    lock (LockObject)
                    {
                        if (_instance == null)
                        {
                            _instance = new FavoriteConnectionService();
                        }
                    }
                }

                return _instance;
            }
        }

        /// <summary>
        /// a list with all <see cref="FavoriteConnection" />s
        /// </summary>
        public List<FavoriteConnection> FavoriteConnections { get; }

        #endregion

        #region Events

        /// <summary>
        /// raised when the <see cref="FavoriteConnections" /> were updated
        /// </summary>
        public event EventHandler FavoriteConnectionsChanged;

        #endregion

        #region ** ctors **

        /// <summary>
        /// prevents a default instance of the <see cref="FavoriteConnectionService" /> class from being created
        /// </summary>
        private FavoriteConnectionService()
        {
            this.FavoriteConnections = new List<FavoriteConnection>();
            this._cdt2Settings = ViewModelLocator.Instance.Settings;

            this.Init();
        }

        #endregion

        #region ** methods **

        /// <summary>
        /// initializes the <see cref="FavoriteConnectionService" />
        /// </summary>
        private void Init()
        {
            var settingsChanged = false;

            // First preferred, then favorites, then recents
            foreach (var fav in this._cdt2Settings.UserSettings.FavoriteConnections
                                     .OrderByDescending(x => x.IsPreferred)
                                     .ThenByDescending(x => x.IsFavorite)
                                     .ThenByDescending(x => x.LastConnected.FirstOrDefault()))
            {
                if (fav.ConnectionType == ConnectionType.BluetoothClassic)
                {
                    // normalize the bluetooth address to lower case
                    var trimmedAddress = fav.Address.ToLowerInvariant() ;
                    if (fav.Address != trimmedAddress)
                    {
                        fav.Address = trimmedAddress;
                        settingsChanged = true;
                    }
                }

                if (this.FavoriteConnections.Any(x => this.DeviceSelector(x, fav)) == false)
                {
                    this.FavoriteConnections.Add(fav);
                }

                // a connection that is neither favorite nor recent is shown as favorite
                if (!fav.IsFavorite && !fav.IsRecent)
                {
                    fav.IsFavorite = true;
                    settingsChanged = true;
                }
            }
        }


        /// <summary>
        /// Method that decides if a connection matches
        /// </summary>
        /// <param name="fromList">The connection from list</param>
        /// <param name="toFind">The connection to find in list</param>
        /// <returns>True if the connection are the same</returns>
        private bool DeviceSelector(FavoriteConnection fromList, FavoriteConnection toFind)
        {
            // For bluetooth compare the Address only. It may happen that the Windows Adaptername changes.
            if (this.IsBluetoothConnection(toFind))
            {
                return this.IsBluetoothConnection(fromList) &&
                       fromList.Address == toFind.Address &&
                       fromList.IsLowEnergy == toFind.IsLowEnergy;
            }

            // for serial USB connections ignore the COM port and look only for the same usb cable
            if (toFind.ConnectionType == ConnectionType.Serial)
            {
                return fromList.ConnectionType == ConnectionType.Serial && fromList.Adapter == toFind.Adapter;
            }

            return fromList.ConnectionType == toFind.ConnectionType &&
                   fromList.Address == toFind.Address &&
                   fromList.Adapter == toFind.Adapter &&
                   fromList.IsLowEnergy == toFind.IsLowEnergy;
        }

        /// <summary>
        /// Check if a connection is over bluetooth
        /// </summary>
        /// <param name="connection">The connection to check</param>
        /// <returns>True if bluetooth, false otherwise</returns>
        private bool IsBluetoothConnection(FavoriteConnection connection)
        {
            return connection.ConnectionType == ConnectionType.BluetoothClassic ||
                   connection.ConnectionType == ConnectionType.BluetoothLE;
        }

        /// <summary>
        /// save the <see cref="FavoriteConnections" />
        /// </summary>
        private void Save()
        {
            this._cdt2Settings.Reload();

            var favoriteConnections = this.FavoriteConnections.ToList();
            var joinConnections = favoriteConnections.Where(c => c.IsPreferred).ToList();
            joinConnections.AddRange(favoriteConnections.Where(x => x.IsFavorite));
            joinConnections.AddRange(
                favoriteConnections.Where(x => x.IsRecent)
                                   .OrderByDescending(x => x.LastConnected.FirstOrDefault())
                                   .Take(5));

            this._cdt2Settings.UserSettings.FavoriteConnections = joinConnections;
            this._cdt2Settings.Save();
        }

        /// <summary>
        /// remove all entries from the favorite connection list
        /// </summary>
        public void Reset()
        {
            this.FavoriteConnections.Clear();
            this.Save();
            this.InvokeFavoriteConnectionsChanged();
        }

        /// <summary>
        /// removes the favorite connection from the list
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="adapterName">adapter name</param>
        /// <param name="connectionType">connection type</param>
        /// <param name="isLowEnergy">is it a bluetooth low energy device</param>
        public void RemoveFromFavoriteConnections(
            string address,
            string adapterName,
            ConnectionType connectionType,
            bool isLowEnergy)
        {
            var searchedConnectionType = new FavoriteConnection
            {
                Adapter = adapterName, IsLowEnergy = isLowEnergy, ConnectionType = connectionType, Address = address
            };
            var favoriteConnection = this.FavoriteConnections.SingleOrDefault(x => this.DeviceSelector(x, searchedConnectionType));

            if (favoriteConnection != null)
            {
                this.FavoriteConnections.Remove(favoriteConnection);
                this.Save();
                this.InvokeFavoriteConnectionsChanged();
            }
        }

        /// <summary>
        /// Update a connection. Add it if it does not exist.
        /// This is used to update the connection name.
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="adapterName">adapter name</param>
        /// <param name="connectionType">connection type</param>
        /// <param name="name">connection name</param>
        /// <param name="isLowEnergy">true if bluetooth low energy</param>
        /// <param name="lastConnected">date time of last connection</param>
        public void UpdateFavoriteConnection(
            string address, string adapterName, ConnectionType connectionType, string name, bool isLowEnergy, DateTime? lastConnected = null)
        {
            if (connectionType == ConnectionType.Serial)
            {
                name = adapterName;
            }

            var searchedConnectionType = new FavoriteConnection
            {
                Adapter = adapterName, IsLowEnergy = isLowEnergy, ConnectionType = connectionType, Address = address
            };

            var favoriteConnection = this.FavoriteConnections.SingleOrDefault(x => this.DeviceSelector(x, searchedConnectionType));
            if (favoriteConnection != null)
            {
                if (!string.IsNullOrEmpty(name) && favoriteConnection.Name != name)
                {
                    favoriteConnection.Name = name;
                }

                if (lastConnected.HasValue)
                {
                    UpdateLastConnected(favoriteConnection, lastConnected.Value);
                }
            }
            else
            {
                this.AddToFavoriteConnections(address, adapterName, connectionType, name, isLowEnergy, true, lastConnected);
            }

            this.Save();
            this.InvokeFavoriteConnectionsChanged();
        }

        private static void UpdateLastConnected(FavoriteConnection favoriteConnection, DateTime lastConnected)
        {
            if (favoriteConnection.LastConnected == null)
            {
                favoriteConnection.LastConnected = new List<DateTime>();
            }

            favoriteConnection.LastConnected.Add(lastConnected);
            favoriteConnection.LastConnected = favoriteConnection.LastConnected.OrderByDescending(x => x).Take(5).ToList();
        }

        /// <summary>
        /// adds a device to the favorite connection list
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="adapterName">adapter name</param>
        /// <param name="connectionType">connection type</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="isLowEnergy">true if bluetooth low energy</param>
        /// <param name="isRecent">true, if should be stored to recent</param>
        /// <param name="lastConnected">Last connection timestamp</param>
        public void AddToFavoriteConnections(
            string address,
            string adapterName,
            ConnectionType connectionType,
            string deviceName,
            bool isLowEnergy,
            bool isRecent = false,
            DateTime? lastConnected = null)
        {
            if (connectionType == ConnectionType.Serial)
            {
                deviceName = adapterName;
            }

            deviceName = deviceName == null ? null : Regex.Replace(deviceName, @"\p{C}+", string.Empty);

            var updatedConnection = new FavoriteConnection
            {
                Adapter = adapterName,
                IsLowEnergy = isLowEnergy,
                ConnectionType = connectionType,
                Address = address,
                Name = deviceName,
                LastConnected = new List<DateTime>()
            };

            if (isRecent)
            {
                updatedConnection.IsRecent = true;
            }
            else
            {
                updatedConnection.IsFavorite = true;
            }

            var foundConnection = FavoriteConnections.SingleOrDefault(x => DeviceSelector(x, updatedConnection));
            if (foundConnection != null)
            {
                updatedConnection.LastConnected = foundConnection.LastConnected;
                FavoriteConnections.Remove(foundConnection);
            }

            if (lastConnected.HasValue)
            {
                UpdateLastConnected(updatedConnection, lastConnected.Value);
            }

            // Add at start and we will retrieve then in the order we add them (Current first on UI, and then the others)
            this.FavoriteConnections.Insert(0, updatedConnection);
            this.Save();
            this.InvokeFavoriteConnectionsChanged();
        }

        /// <summary>
        /// set a device as preferred favorite connection
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="adapterName">adapter name</param>
        /// <param name="connectionType">connection type</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="isLowEnergy">true if bluetooth low energy</param>
        public void SetAsPreferredFavoriteConnection(
            string address,
            string adapterName,
            ConnectionType connectionType,
            string deviceName,
            bool isLowEnergy)
        {
            foreach (var favoriteConnection in FavoriteConnections.Where(x => x.ConnectionType == connectionType))
            {
                favoriteConnection.IsPreferred = false;
            }

            if (connectionType == ConnectionType.Serial)
            {
                deviceName = adapterName;
            }

            deviceName = deviceName == null ? null : Regex.Replace(deviceName, @"\p{C}+", string.Empty);

            var searchedConnectionType = new FavoriteConnection
            {
                Adapter = adapterName,
                IsLowEnergy = isLowEnergy,
                ConnectionType = connectionType,
                Address = address,
                IsPreferred = true,
                IsFavorite = true,
                Name = deviceName
            };

            var connection = this.FavoriteConnections.SingleOrDefault(x => this.DeviceSelector(x, searchedConnectionType));
            if (connection != null)
            {
                connection.IsFavorite = true;
                connection.IsPreferred = true;
            }
            else
            {
                this.FavoriteConnections.Add(searchedConnectionType);
            }

            this.Save();
            this.InvokeFavoriteConnectionsChanged();
        }

        /// <summary>
        /// invokes the <see cref="FavoriteConnectionsChanged" /> event
        /// </summary>
        protected virtual void InvokeFavoriteConnectionsChanged()
        {
            this.FavoriteConnectionsChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Get a connection by its attributes
        /// </summary>
        /// <param name="address">device address</param>
        /// <param name="adapterName">adapter name</param>
        /// <param name="connectionType">connection type</param>
        /// <param name="deviceName">name of device</param>
        /// <param name="isLowEnergy">true if bluetooth low energy</param>
        /// <returns>The searched connection or null</returns>
        public FavoriteConnection GetFavoriteConnection(
            string address,
            string adapterName,
            ConnectionType connectionType,
            string deviceName,
            bool isLowEnergy)
        {
            var connectionToFind = new FavoriteConnection
            {
                Adapter = adapterName, IsLowEnergy = isLowEnergy, ConnectionType = connectionType, Address = address
            };

            return FavoriteConnections.SingleOrDefault(x => this.DeviceSelector(x, connectionToFind));
        }

        #endregion
    }
}
