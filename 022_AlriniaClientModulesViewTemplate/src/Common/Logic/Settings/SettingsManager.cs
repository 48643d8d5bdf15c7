using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Reactive;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;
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
        /// Emits after the settings were saved; starts with a value so late subscribers combine at once.
        /// </summary>
        public BehaviorSubjectEx<Unit> SettingsChangedSubject { get; } = new BehaviorSubjectEx<Unit>(Unit.Default);

        /// <summary>The setting of that type, or null when the application defines none.</summary>
        public IApplicationSetting GetSetting(SettingType settingType)
        {
            return Settings.FirstOrDefault(x => x.SettingType == settingType);
        }

        public void Save()
        {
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

                Store.Save();
            }

            foreach (var setting in Settings)
            {
                setting.AcceptValue();
            }

            SettingsChangedSubject.GetSubject().OnNext(Unit.Default);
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
