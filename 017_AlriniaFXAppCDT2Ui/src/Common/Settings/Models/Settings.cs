/*
 * Defines bindable setting models and the application's persisted settings. Setting keeps its
 * value, range and tag as objects, and Setting<T,V> exposes them as typed values. CDT2Settings
 * wraps an ICDT2SettingsBase store: its constructor replaces any null sections with new instances
 * and then runs the user-settings upgrade. Save writes the store and then raises SettingsChanged,
 * and user settings can also be read by property name through reflection. UserSettings holds the
 * per-user values; its directory properties fall back to a default folder when the stored folder
 * does not exist.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Reflection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.General.Actuator;
using Alrinia.FX.App.CDT2.Ui.Common.Services;
using Alrinia.FX.App.Common.Ui.Window.Layout;
using GalaSoft.MvvmLight;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;

namespace Alrinia.FX.App.CDT2.Ui.Common.Settings.Models
{
    /// <summary>
    /// Value, MinValue, MaxValue and Tag have protected setters, so only derived classes can change
    /// them. Every setter goes through MvvmLight's Set with the property name, which raises
    /// PropertyChanged when the value differs.
    /// </summary>
    public class Setting : ViewModelBase
    {
        private string _id;
        private object _value;
        private object _minValue;
        private object _maxValue;
        private string _name;
        private string _unit;

        private object _tag;

        public string ID
        {
            get { return _id; }
            set { Set(nameof(ID), ref _id, value); }
        }

        public object Value
        {
            get { return _value; }
            protected set { Set(nameof(Value), ref _value, value); }
        }

        public object MinValue
        {
            get { return _minValue; }
            protected set { Set(nameof(MinValue), ref _minValue, value); }
        }

        public object MaxValue
        {
            get { return _maxValue; }
            protected set { Set(nameof(MaxValue), ref _maxValue, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(nameof(Name), ref _name, value); }
        }

        public string Unit
        {
            get { return _unit; }
            set { Set(nameof(Unit), ref _unit, value); }
        }

        public object Tag
        {
            get { return _tag; }
            protected set { Set(nameof(Tag), ref _tag, value); }
        }
    }

    /// <summary>
    /// Hides the object-typed base properties behind typed ones that cast on read. Code holding a
    /// plain Setting reference still sees the object-typed versions. Example: new
    /// Setting&lt;int,string&gt;("Speed", value: 5, maxValue: 10) stores boxed 5, a MinValue of
    /// boxed 0 and a MaxValue of boxed 10.
    /// </summary>
    public class Setting<T, V> : Setting
    {
        public Setting(string name,
                       string id = null,
                       V tag = default(V),
                       string unit = null,
                       T value = default(T),
                       T minValue = default(T),
                       T maxValue = default(T))
        {
            // Inside this class the names resolve to the typed properties declared below, so each
            // value is stored boxed and non-null even when the default(T) value type is left.
            Tag = tag;
            ID = id;
            Name = name;
            Value = value;
            MinValue = minValue;
            MaxValue = maxValue;
            Unit = unit;
        }

        public new T Value
        {
            // Unboxes the stored object, so the stored value's runtime type must match T.
            get { return (T)base.Value; }
            set { base.Value = value; }
        }

        public new T MinValue
        {
            get { return (T)base.MinValue; }
            set { base.MinValue = value; }
        }

        public new T MaxValue
        {
            get { return (T)base.MaxValue; }
            set { base.MaxValue = value; }
        }

        public new V Tag
        {
            get { return (V)base.Tag; }
            set { base.Tag = value; }
        }
    }

    /// <summary>
    /// Has no members; the constructor of CDT2Settings creates an empty instance when the store
    /// holds none.
    /// </summary>
    [System.Serializable]
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public class ApplicationSettings
    {
    }

    public class CDT2Settings
    {
        /// <summary>
        /// All four section properties forward straight to this store, so assignments land there at
        /// once and are written out only by Save.
        /// </summary>
        private readonly ICDT2SettingsBase _settings;

        /// <summary>
        /// Occures when one or more of the <see cref="CDT2Settings"/> has/have changed by the user.
        /// </summary>
        public event EventHandler SettingsChanged;

        public UserSettings UserSettings
        {
            get { return _settings.UserSettings; }
            set { _settings.UserSettings = value; }
        }

        public ApplicationSettings ApplicationSettings
        {
            get { return _settings.ApplicationSettings; }
            set { _settings.ApplicationSettings = value; }
        }

        public WindowLayouts WindowLayouts
        {
            get { return _settings.WindowLayouts; }
            set { _settings.WindowLayouts = value; }
        }

        public System.Collections.Specialized.StringCollection RecentFiles
        {
            get { return _settings.RecentFiles; }
            set { _settings.RecentFiles = value; }
        }

        /// <summary>
        /// After these checks all four sections are non-null, which the getters and CheckUpgrades
        /// depend on. The upgrade check must come after UserSettings is guaranteed, or a store
        /// without user settings would throw here.
        /// </summary>
        public CDT2Settings(ICDT2SettingsBase settings)
        {
            _settings = settings;

            if (settings.UserSettings == null)
            {
                settings.UserSettings = new UserSettings();
            }

            if (settings.ApplicationSettings == null)
            {
                settings.ApplicationSettings = new ApplicationSettings();
            }

            if (settings.WindowLayouts == null)
            {
                settings.WindowLayouts = new WindowLayouts();
            }

            if (settings.RecentFiles == null)
            {
                settings.RecentFiles = new StringCollection();
            }

            settings.UserSettings.CheckUpgrades();
        }

        public void Reload()
        {
        }

        /// <summary>
        /// SettingsChanged is raised only when the store saves without throwing. Any exception is
        /// swallowed, so a failed save neither reaches the caller nor fires the event.
        /// </summary>
        public void Save()
        {
            try
            {
                _settings.Save();
                InvokeSettingsChanged();
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Looks up a public instance property by exact name on the runtime type of UserSettings
        /// and returns its boxed value, or null for an unknown name. The type argument plays no
        /// part in the lookup.
        /// </summary>
        public object GetSetting(string name, System.Type t)
        {
            return this.UserSettings.GetType().GetProperty(name)?.GetValue(this.UserSettings);
        }

        /// <summary>
        /// Returns false with default(T) only when no property has that name. A type mismatch
        /// throws instead: TryGetSetting&lt;int&gt;("FontScale", out v) fails unboxing a double,
        /// while TryGetSetting&lt;double&gt; on a fresh instance yields 1.
        /// </summary>
        public bool TryGetSetting<T>(string name, out T value)
        {
            value = default(T);
            var propInfo = this.UserSettings.GetType().GetProperty(name);

            if (propInfo == null)
            {
                return false;
            }

            value = (T)propInfo.GetValue(this.UserSettings);
            return true;
        }

        protected virtual void InvokeSettingsChanged() => SettingsChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>
    /// Plain data for one saved device connection, kept in UserSettings.FavoriteConnections;
    /// LastConnected has no initializer and stays null until assigned.
    /// </summary>
    public class FavoriteConnection
    {
        public string Id { get; set; }
        public string Address { get; set; }
        public string Adapter { get; set; }
        public string Name { get; set; }
        public bool IsPreferred { get; set; }
        public bool IsFavorite { get; set; }
        public bool IsRecent { get; set; }
        public List<DateTime> LastConnected { get; set; }
        public ConnectionType ConnectionType { get; set; }
        public bool IsLowEnergy { get; set; }
    }

    /// <summary>
    /// The field and property initializers and the constructor supply the defaults for a newly
    /// created instance.
    /// </summary>
    [System.Serializable]
    [SettingsSerializeAs(SettingsSerializeAs.Xml)]
    public class UserSettings
    {
        /// <summary>
        /// These three fields start at the desktop folder. DefaultPath is static, so it is set
        /// before any instance field initializer runs, even though it is declared further down.
        /// </summary>
        private string _longTermRecordingDefaultDirectory = DefaultPath;

        private string _processDataMonitorDefaultDirectory = DefaultPath;
        private string _processDataMonitorLogFilesDirectory;

        private string _defaultWorkingPath = DefaultPath;

        private double _fontScale;
        private bool _showObjectIds;

        public double FontScale
        {
            get
            {
                return _fontScale;
            }
            set
            {
                _fontScale = value;
            }
        }

        public bool ShowObjectIds
        {
            get
            {
                return _showObjectIds;
            }
            set
            {
                _showObjectIds = value;
            }
        }
        public UserSettings()
        {
            FontScale = 1;
        }

        /// <summary>
        /// Defaults to the two-letter ISO code of the installed UI culture, for example "en".
        /// </summary>
        public string Language { get; set; } = System.Globalization.CultureInfo.InstalledUICulture.TwoLetterISOLanguageName;
        public ConnectionType PreferredConnectionType { get; set; } = ConnectionType.BluetoothLE;
        public bool AutoLogin { get; set; }
        public bool AutoReadConfiguration { get; set; }
        public ProductType PreferredProductType { get; set; }
        public string AcceptedVersionPrivacyPolicy { get; set; }
        public string AcceptedVersionTermsOfUse { get; set; }
        public string DeviceId { get; set; }

        /// <summary>
        /// The stored path is returned only if it is non-empty and the folder exists at read time;
        /// otherwise the desktop is returned. The value read back can therefore differ from what
        /// was set: setting a deleted folder reads back as the desktop.
        /// </summary>
        public string LongTermRecordingDefaultDirectory
        {
            get
            {
                if (!String.IsNullOrEmpty(_longTermRecordingDefaultDirectory) && Directory.Exists(_longTermRecordingDefaultDirectory))
                {
                    return _longTermRecordingDefaultDirectory;
                }
                else
                {
                    return DefaultPath;
                }
            }
            set
            {
                _longTermRecordingDefaultDirectory = value;
            }
        }

        public bool LongTermRecordingSaveRecentlySelectedDirectory { get; set; } = true;

        public string ProcessDataMonitorDefaultDirectory
        {
            get
            {
                if (!String.IsNullOrEmpty(_processDataMonitorDefaultDirectory) && Directory.Exists(_processDataMonitorDefaultDirectory))
                {
                    return _processDataMonitorDefaultDirectory;
                }
                else
                {
                    return DefaultPath;
                }
            }
            set
            {
                _processDataMonitorDefaultDirectory = value;
            }
        }

        public bool ProcessDataMonitorSaveRecentlySelectedDirectory { get; set; } = true;

        /// <summary>
        /// Unlike the other directory properties, the fallback is
        /// SpecialFolders.UserDocumentsPathPDMLog. Because the field has no initializer, a fresh
        /// instance returns that folder until a path that exists is set.
        /// </summary>
        public string ProcessDataMonitorLogFilesDirectory
        {
            get
            {
                if (!String.IsNullOrEmpty(_processDataMonitorLogFilesDirectory) && Directory.Exists(_processDataMonitorLogFilesDirectory))
                {
                    return _processDataMonitorLogFilesDirectory;
                }
                else
                {
                    return SpecialFolders.UserDocumentsPathPDMLog;
                }
            }
            set
            {
                _processDataMonitorLogFilesDirectory = value;
            }
        }

        public bool ProcessDataMonitorCreateAutoLogFile { get; set; } = true;
        public bool SaveCurrentSettingsAsDefault { get; set; }
        public bool ShowConsistencyCheckPopup { get; set; } = true;
        public bool ShowDeviceLoginPopup { get; set; } = true;

        public string DefaultWorkingPath
        {
            get
            {
                if (!String.IsNullOrEmpty(_defaultWorkingPath) && Directory.Exists(_defaultWorkingPath))
                {
                    return _defaultWorkingPath;
                }
                else
                {
                    return DefaultPath;
                }
            }
            set
            {
                _defaultWorkingPath = value;
            }
        }

        public bool AskForManualDataDefinitions { get; set; }
        public bool CheckForUpdates { get; set; } = true;

        public bool DeactivateKeepAlive { get; set; }

        public bool ShowDatadefSelectionAfterLoadingFromServer { get; set; }

        public bool LogCommunication { get; set; }
        public bool ShowCommunicationLog { get; set; }

        // Fieldbus settings
        public List<FavoriteConnection> FavoriteConnections { get; set; } = new List<FavoriteConnection>();
        public string SerialConnectionComPort { get; set; }
        public string ModbusDefaultSearchMask { get; set; }
        /// <summary>
        /// Start and end default to 1 and 247, the full range searched unless changed.
        /// </summary>
        public byte ModbusStartAddress { get; set; } = 1;
        public byte ModbusEndAddress { get; set; } = 247;

        public string HartMonitorComPort { get; set; }
        /// <summary>
        /// The HART monitor window geometry starts as NaN, whereas the communication log window
        /// values below start at 0.
        /// </summary>
        public double HartMonitorWinWidth { get; set; } = Double.NaN;
        public double HartMonitorWinHeight { get; set; } = Double.NaN;
        public double HartMonitorWinTop { get; set; } = Double.NaN;
        public double HartMonitorWinLeft { get; set; } = Double.NaN;
        public bool HartMonitorWinManualPosition { get; set; }

        public bool ShowFirstStepsWithAlriniaCdtOnStartup { get; set; } = true;

        public bool UpgradeRequiredAskForManualDataDefinitions { get; set; } = true;

        public bool IsUwpBluetoothActivated { get; set; }

        public bool LogCompleteCommunication { get; set; }
        public bool CommunicationLogWindowManualPosition { get; set; }
        public double CommunicationLogWindowWidth { get; set; }
        public double CommunicationLogWindowHeight { get; set; }
        public double CommunicationLogWindowTop { get; set; }
        public double CommunicationLogWindowLeft { get; set; }

        public bool ExpertMode { get; set; }

        public string FileExplorerLastSelectedLocalPath { get; set; }
        /// <summary>
        /// No initializer, so this stays null until assigned, unlike FavoriteConnections.
        /// </summary>
        public List<string> FileExplorerFavoritePaths { get; set; }

        public string UserGuid { get; set; }

        /// <summary>
        /// Resolved once, when the type is first used.
        /// </summary>
        private static readonly string DefaultPath = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);

        /// <summary>
        /// UpgradeRequiredAskForManualDataDefinitions defaults to true, so the upgrade runs on the
        /// first check. It clears the flag and then forces AskForManualDataDefinitions to false.
        /// Example: flag true and AskForManualDataDefinitions true become both false. The cleared
        /// flag is kept only in memory until the settings are saved.
        /// </summary>
        public void CheckUpgrades()
        {
            if (UpgradeRequiredAskForManualDataDefinitions)
            {
                UpgradeRequiredAskForManualDataDefinitions = false;
                UpgradeUpgradeRequiredAskForManualDataDefinitions();
            }
        }

        private void UpgradeUpgradeRequiredAskForManualDataDefinitions()
        {
            AskForManualDataDefinitions = false;
        }
    }
}
