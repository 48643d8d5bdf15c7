using System.Collections.Generic;
using System.Linq;
using Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings.Base;

namespace Alrinia.Client.Modules.ViewTemplates.Common.Logic.Settings
{
    /// <summary>
    /// The user's stored setting values (each as text under its SettingType name); kept by the
    /// application's settings store, serialized as XML.
    /// </summary>
    public class UserSettings
    {
        public List<UserSettingValue> Values { get; set; } = new List<UserSettingValue>();

        /// <summary>The stored text of that setting, or null when none was stored.</summary>
        public string GetValue(SettingType settingType)
        {
            var key = settingType.ToString();
            return Values.FirstOrDefault(x => x.Key == key)?.Value;
        }

        public void SetValue(SettingType settingType, string value)
        {
            var key = settingType.ToString();
            var entry = Values.FirstOrDefault(x => x.Key == key);
            if (entry == null)
            {
                Values.Add(new UserSettingValue { Key = key, Value = value });
            }
            else
            {
                entry.Value = value;
            }
        }
    }

    public class UserSettingValue
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }
}
