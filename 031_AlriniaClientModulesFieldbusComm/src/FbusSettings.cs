using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    /// <summary>
    ///  Complete fieldbus settings instance that acts as a collection of all local settings that
    /// is suitable e.g. as your interface to your own settings screen.
    /// 
    /// Could be directly used by applications as the settings backend, because it includes
    /// settings up to the adapter level including storage for your application.
    /// </summary>
    public class FbusSettings
    {
        /// <summary>
        /// Holds the complete settings set: fieldbus, adapter and optional application settings, in
        /// that order.
        /// </summary>
        private IAdapter _selectedAdapter;
        /// <summary>
        /// True only when this object created the fieldbus itself. Only then does Dispose also
        /// dispose the fieldbus.
        /// </summary>
        private bool _IsFieldbusInternalCreated = false;

        public List<SavedSettings> SavedSettingsList { get; } = new List<SavedSettings>();
        public SavedSettings AdapterSavedSettings { get; private set; }
        public SavedSettings FieldbusSavedSettings { get; private set; }
        public string BaseName { get; set; }
        /// <summary>
        /// The adapter name read here is the one SetAdapter writes to the fieldbus settings.
        /// </summary>
        public string LastAdapterName => FieldbusSavedSettings?.LastSelection;
        public IAdapter SelectedAdapter
        {
            get => _selectedAdapter;
            set => SetAdapter(value);
        }
        public Collection<Setting> AllSettings { get; } = new Collection<Setting>();
        public Collection<SettingGroup> AllGroups { get; } = new Collection<SettingGroup>();
        public string ErrorMessage { get; private set; }
        public bool HasError => !string.IsNullOrEmpty(ErrorMessage);
        public bool AreValid => Validate();
        public bool EnableAutoLoad { get; set; } = false;
        public IFieldbus Fieldbus { get; private set; }

        /// <summary>
        /// Any failure while creating the fieldbus or setting up is caught and only recorded in
        /// ErrorMessage, so callers must check HasError after construction.
        /// </summary>
        public FbusSettings(
            FieldbusType fieldbusType,
            string language = "de",
            SavedSettings optionalSavedSettings = null,
            Collection<Setting> allValues = null,
            string settingsFolder = null,
            bool enableAutoLoad = false,
            string basename = null)
        {
            try
            {
                // Create a fieldbus internally based on parameter ...
                var fieldbus = global::Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.Create(fieldbusType);

                // ...must be retrieve
                fieldbus.UpdateAdapters();

                // ... and must be deleted in Dispose
                _IsFieldbusInternalCreated = true;

                // Setup default language
                global::Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Fieldbus.SetupLanguage(string.IsNullOrEmpty(language) ? "de" : language);

                // Now we have all objects that we may need.
                Init(fieldbus, null, optionalSavedSettings, allValues, settingsFolder, enableAutoLoad, basename);
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }
        }
        
        public FbusSettings(
            IFieldbus fieldbus,
            SavedSettings optionalSavedSettings,
            Collection<Setting> allValues,
            string settingsFolder = null,
            bool enableAutoLoad = false,
            string baseName = null)
        {
            Init(fieldbus, null, optionalSavedSettings, allValues, settingsFolder, enableAutoLoad, baseName);
        }

        public FbusSettings(
            IAdapter adapter,
            SavedSettings optionalSavedSettings,
            Collection<Setting> allValues,
            string settingsFolder = null,
            bool enableAutoLoad = false,
            string baseName = null)
        {
            // Now we have all objects that we may need.
            Init(null, adapter, optionalSavedSettings, allValues, settingsFolder, enableAutoLoad, baseName);
        }
        /// <summary>
        /// Either fieldbus or adapter is expected. When an adapter is given, its fieldbus replaces
        /// the fieldbus argument.
        /// </summary>
        private void Init(IFieldbus fieldbus, 
            IAdapter adapter, 
            SavedSettings optionalSavedSettings, 
            Collection<Setting> allValues,
            string settingsFolder = null,
            bool enableAutoLoad = false,
            string baseName = null)
        {
            // Clear all pending settings
            Dispose();

            // Are we created by the fieldbus or by an adapter
            var adapterGiven = adapter != null;
            if (adapterGiven)
            {
                // We have all information to create our settings
                fieldbus = adapter.Fieldbus;
            }

            // Without a fieldbus the object stays empty: the list holds no saved settings and
            // AreValid is false.
            if (fieldbus == null)
            {
                return;
            }

            // We store the fieldbus to access it independent from the adapter ...
            Fieldbus = fieldbus;

            // We take it over from application as we only have one transition place in the application.
            EnableAutoLoad = enableAutoLoad;

            // We store the base name 
            BaseName = baseName;
            // If no base name is given, the fieldbus type name is used. The adapter file then
            // takes that name plus "Adapter", such as "ProfinetAdapter".
            if (string.IsNullOrEmpty(BaseName))
            {
                BaseName = fieldbus.FieldbusType.ToString();
            }

            // Create saved settings with the fieldbus settings
            FieldbusSavedSettings = new SavedSettings(BaseName, fieldbus.Settings, settingsFolder);
            if (enableAutoLoad)
            {
                // Do load
                FieldbusSavedSettings.Load(false);
            }
            SavedSettingsList.Add(FieldbusSavedSettings);

            // Create saved settings for the adapter
            AdapterSavedSettings = new SavedSettings(BaseName + "Adapter", adapter?.Settings, settingsFolder);
            if (enableAutoLoad)
            {
                // Do load
                AdapterSavedSettings.Load(false);
            }

            // We get the adapter from fieldbus if the fieldbus was the base of this class
            if (!adapterGiven)
            {
                // The adapter is looked up by the name saved in the adapter settings, and the name
                // must match exactly, case included. If nothing matches, adapter stays null.
                if (!string.IsNullOrEmpty(AdapterSavedSettings.LastSelection))
                {
                    // We have stored an adapter name that we try to match with the available adapters
                    adapter = fieldbus.Adapters.FirstOrDefault(x => x.Name.Equals(AdapterSavedSettings.LastSelection));
                }
            }

            _selectedAdapter = adapter;

            // Adapter may be still empty ...
            if (AdapterSavedSettings.Settings == null)
            {
                if (adapter?.Settings != null)
                {
                    // ... but we have a valid one...
                    AdapterSavedSettings.Settings = adapter.Settings;
                }
            }
            // The adapter settings are added after the fieldbus settings, and optional settings
            // come last. AllGroups and AllSettings keep this same order.
            SavedSettingsList.Add(AdapterSavedSettings);

            // Add optional settings but store them at the end of all saved settings
            if (optionalSavedSettings != null)
            {
                SavedSettingsList.Add(optionalSavedSettings);
            }

            // If we have to operate on an adapter to match names and we have a valid last adapter ...
            GetAllFlatLists(allValues);

            // Different errors may have happen
            CheckErrors();

        }

        public void Dispose()
        {
            foreach (var savedSetting in SavedSettingsList)
            {
                savedSetting.Dispose();
            }
            SavedSettingsList.Clear();
            AllSettings.Clear();
            AllGroups.Clear();
            AdapterSavedSettings = null;
            FieldbusSavedSettings = null;

            // A fieldbus passed in by the caller stays owned by the caller and is not disposed
            // here.
            if (_IsFieldbusInternalCreated)
            {
                // We must delete fieldbus
                Fieldbus?.Dispose();
            }
            Fieldbus = null;

            CheckErrors();
        }

        public bool Load(bool doUpdate = false)
        {
            foreach (var savedSettings in SavedSettingsList)
            {
                savedSettings.Load(doUpdate);
            }
            // Returns true only when no saved settings report an error after all of them have been
            // loaded.
            return !CheckErrors();
        }

        public bool Save()
        {
            foreach (var savedSettings in SavedSettingsList)
            {
                savedSettings.Save();
            }
            return !CheckErrors();
        }

        public void Reset()
        {
            foreach (var savedSettings in SavedSettingsList)
            {
                savedSettings.Reset();
            }
        }

        public void Default()
        {
            foreach (var savedSettings in SavedSettingsList)
            {
                savedSettings.Default();
            }
        }

        public void Update()
        {
            foreach (var savedSettings in SavedSettingsList)
            {
                savedSettings.Update();
            }
        }

        /// <summary>
        /// A null adapter is ignored. Init must have run before this, because both saved settings
        /// objects are used without a null check.
        /// </summary>
        private void SetAdapter(IAdapter adapter)
        {
            if (adapter == null)
            {
                return;
            }
            _selectedAdapter = adapter;

            // Store its name for later loading this saved settings storage.
            FieldbusSavedSettings.LastSelection = adapter.Name;

            // Point to the new settings in the adapter
            AdapterSavedSettings.Settings = adapter.Settings;

            // Do load
            if (EnableAutoLoad)
            {
                AdapterSavedSettings.Load(false);
            }

            // Store 
            AdapterSavedSettings.LastSelection = adapter.Name;

            // The flat lists are rebuilt so that they show the settings of the new adapter.
            GetAllFlatLists();
        }

        private void GetAllFlatLists(Collection<Setting> allValues = null)
        {
            // Overall list of settings and groups
            GetAllGroups();
            GetAllSettings();
        }

        private void GetAllGroups()
        {
            // First group collection
            AllGroups.Clear();
            foreach (var savedSettings in SavedSettingsList)
            {
                if (savedSettings.Settings != null)
                {
                    foreach (var group in savedSettings.Settings.Groups)
                    {
                        AllGroups.Add(group);
                    }
                }
            }
        }

        private void GetAllSettings()
        {
            // Then setting collections ...
            AllSettings.Clear();
            foreach (var savedSettings in SavedSettingsList)
            {
                // This loop assumes UserSettings is never null, while Settings is checked for null
                // in the loop before it.
                foreach (var setting in savedSettings.UserSettings)
                {
                    AllSettings.Add(setting);
                }
            }
        }

        /// <summary>
        /// An empty list counts as invalid. Otherwise every saved settings object must be valid.
        /// </summary>
        private bool Validate()
        {
            // No settings or no SavedSettings object
            if (SavedSettingsList.Count == 0)
            {
                return false;
            }

            // Check for validity in saved settings
            var valid = true;
            foreach (var savedSettings in SavedSettingsList)
            {
                valid = valid && savedSettings.IsValid;
            }

            return valid;
        }

        /// <summary>
        /// Joins all errors into one message, for example "(A): X --&gt; (B): Y". With no errors
        /// the message is empty and the method returns false.
        /// </summary>
        private bool CheckErrors()
        {
            var sb = new StringBuilder();
            var added = false;
            foreach (var savedSettings in SavedSettingsList)
            {
                if (savedSettings.Error == SavedSettingError.NoError)
                {
                    continue;
                }
                
                if (added)
                {
                    sb.Append(" --> ");
                }
                added = true;
                sb.Append($"({savedSettings.Name}): {savedSettings.Error}");
            }

            ErrorMessage = sb.ToString();
            return HasError;
        }
    }
}
