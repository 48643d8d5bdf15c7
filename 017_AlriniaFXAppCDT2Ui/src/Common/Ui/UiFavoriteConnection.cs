using System;
using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.Localization.Common.Logic.Service.SoftwareTexts;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.FX.App.CDT2.Ui.Common.Settings.Models;
using GalaSoft.MvvmLight;

namespace Alrinia.FX.App.CDT2.Ui.Common.Ui
{
    /// <summary>
    /// Used to manage favorite connections in DataGrid and so on.
    /// </summary>
    public class UiFavoriteConnection : ViewModelBase
    {
        #region Properties

        public string Address { get; set; }
        public string Adapter { get; set; }

        private string _name;

        /// <summary>
        /// Name of the favorite.
        /// </summary>
        public string Name
        {
            get
            {
                return _name;
            }

            set
            {
                if (value != _name)
                {
                    _name = value;
                    RaisePropertyChanged();
                }
            }
        }

        private bool _isPreferred;
        /// <summary>
        /// Indicates whether this favorite is the preferred favorite for the current instance
        /// </summary>
        public bool IsPreferred
        {
            get
            {
                return _isPreferred;
            }

            set
            {
                Set(ref _isPreferred, value);
            }
        }

        private bool _isFavorite;

        /// <summary>
        /// Indicates whether this is a favorite (true) or not (false)
        /// </summary>
        public bool IsFavorite
        {
            get
            {
                return _isFavorite;
            }

            set
            {
                Set(ref _isFavorite, value);
            }
        }

        private bool _isRecent;

        /// <summary>
        /// Indicates whether this favorite is the most recently used or not
        /// </summary>
        public bool IsRecent
        {
            get
            {
                return _isRecent;
            }

            set
            {
                Set(ref _isRecent, value);
            }
        }

        /// <summary>
        /// Defines the connection type of this favorite
        /// </summary>
        public ConnectionType ConnectionType { get; set; }

        public bool IsLowEnergy { get; set; }

        /// <summary>
        /// Defines the connection history of the favorite. (When it was last connected)
        /// </summary>
        public List<DateTime> LastConnected { get; set; }

        /// <summary>
        /// Shows only the first entry of LastConnected, so the list is expected to hold the newest
        /// time first; "not available" text is returned when the list is null or empty.
        /// </summary>
        public string LastConnectedString
        {
            get
            {
                if (LastConnected == null || LastConnected.Count == 0)
                {
                    return SoftwareTexts.NotAvailable;
                }

                return $"{SoftwareTexts.T_LastConnectedOn}: {LastConnected.First():yyyy-MM-dd HH:mm:ss}";
            }
        }

        #endregion Properties

        #region Methods

        /// <summary>
        /// Builds a UI wrapper by copying every public instance property of the model whose name
        /// also exists on this class; properties with no matching name are skipped silently.
        /// </summary>
        public static UiFavoriteConnection CreateInstanceCopyValues(FavoriteConnection favoriteConnection)
        {
            if (favoriteConnection == null)
            {
                throw new ArgumentNullException(nameof(favoriteConnection));
            }
            var props = favoriteConnection.GetType().GetProperties(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);

            UiFavoriteConnection favorite = new UiFavoriteConnection();
            foreach (var prop in props)
            {
                // Lookup is by name only, so a same-named property of a different type makes
                // SetValue throw, and a property without a setter here also fails.
                var property = favorite.GetType().GetProperty(prop.Name);
                if (property == null)
                {
                    continue;
                }
                var value = prop.GetValue(favoriteConnection);
                property.SetValue(favorite, value);
            }

            // Runs after the copy loop because Name and IsLowEnergy are only populated by it; a
            // model name "Valve 7" with IsLowEnergy true becomes "Valve 7 (LE)".
            if (favorite.IsLowEnergy)
            {
                favorite.Name = $"{favorite.Name} (LE)";
            }

            // The list reference is shared with the model rather than duplicated, so changes to
            // either list show up in both.
            favorite.LastConnected = favoriteConnection.LastConnected;

            return favorite;
        }

        #endregion Methods
    }
}
