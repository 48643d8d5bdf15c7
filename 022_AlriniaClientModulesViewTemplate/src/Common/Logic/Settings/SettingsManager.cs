using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Definitions;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.ViewModels;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings
{
    /// <summary>
    /// The application's settings, shared by all windows. Values are edited live on these objects;
    /// Save writes them to the store (each under its SettingType name) and makes them the initial
    /// values, ResetToInitialValues undoes unsaved edits.
    /// </summary>
    public class SettingsManager
    {
        private static SettingsManager _instance;

        public static SettingsManager Instance => _instance ??= new SettingsManager();

        public List<IApplicationSetting> Settings { get; } = new List<IApplicationSetting>();

        /// <summary>
        /// Store the settings are saved to; without one, Save only accepts the values.
        /// </summary>
        public ApplicationSettingsBase Store { get; set; }

        /// <summary>
        /// The user's stored values; written to the store under the name "UserSettings" when the
        /// store has such a property.
        /// </summary>
        public UserSettings UserSettings { get; private set; }

        /// <summary>
        /// Emits the batch of settings that changed: all settings after Init, the changed ones after a
        /// save. Starts with an empty batch so late subscribers combine at once.
        /// </summary>
        public BehaviorSubjectEx<IList<IApplicationSetting>> SettingsChangedSubject { get; } =
            new BehaviorSubjectEx<IList<IApplicationSetting>>(new List<IApplicationSetting>());

        /// <summary>Raised by Init once the settings are made and loaded.</summary>
        public event EventHandler SettingsInitialized;

        /// <summary>
        /// Makes the settings from the definitions, loads the values stored in userSettings (a stored
        /// text that is no valid value leaves the default) and announces all settings as changed.
        /// </summary>
        public void Init(List<IApplicationSettingDefinition> definitions, UiSettingsFactory factory,
            ApplicationSettingsBase store, UserSettings userSettings)
        {
            Store = store;
            UserSettings = userSettings ?? new UserSettings();
            Settings.Clear();

            foreach (var definition in definitions)
            {
                var setting = factory.Create(definition);
                var stored = UserSettings.GetValue(definition.SettingType);
                if (stored != null && setting.SetValueFromString(stored))
                {
                    setting.AcceptValue();
                }

                Settings.Add(setting);
            }

            SettingsInitialized?.Invoke(this, EventArgs.Empty);
            SettingsChangedSubject.GetSubject().OnNext(Settings.ToList());
        }

        /// <summary>
        /// Sets that setting from its stored text and saves. False when there is no such setting or
        /// the text is no valid value.
        /// </summary>
        public bool UpdateAndSaveSetting(SettingType settingType, string value)
        {
            var setting = GetSetting(settingType);
            if (setting == null || !setting.SetValueFromString(value)) return false;
            Save();
            return true;
        }

        public bool GetBoolOrDefault(SettingType settingType, bool defaultValue)
        {
            return GetSetting(settingType) is BooleanUiSetting setting ? setting.Value : defaultValue;
        }

        /// <summary>The current value as stored text, or null when the application defines no such setting.</summary>
        public string GetCurrentValue(SettingType settingType)
        {
            return GetSetting(settingType)?.GetValueAsString();
        }

        /// <summary>The setting of that type, or null when the application defines none.</summary>
        public IApplicationSetting GetSetting(SettingType settingType)
        {
            return Settings.FirstOrDefault(x => x.SettingType == settingType);
        }

        public void Save()
        {
            var changed = Settings.Where(x => x.IsChanged).ToList();

            if (UserSettings != null)
            {
                foreach (var setting in Settings)
                {
                    UserSettings.SetValue(setting.SettingType, setting.GetValueAsString());
                }
            }

            if (Store != null)
            {
                foreach (var setting in Settings)
                {
                    var key = setting.SettingType.ToString();
                    if (Store.Properties.Cast<SettingsProperty>().Any(p => p.Name == key))
                    {
                        Store[key] = setting.GetValueAsString();
                    }
                }

                if (UserSettings != null && Store.Properties.Cast<SettingsProperty>().Any(p => p.Name == nameof(UserSettings)))
                {
                    Store[nameof(UserSettings)] = UserSettings;
                }

                Store.Save();
            }

            foreach (var setting in Settings)
            {
                setting.AcceptValue();
            }

            SettingsChangedSubject.GetSubject().OnNext(changed);
        }

        public void ResetToDefault()
        {
            foreach (var setting in Settings)
            {
                setting.ResetToDefault();
            }
        }

        public void ResetToInitialValues()
        {
            foreach (var setting in Settings)
            {
                setting.ResetToInitialValue();
            }
        }
    }
}
