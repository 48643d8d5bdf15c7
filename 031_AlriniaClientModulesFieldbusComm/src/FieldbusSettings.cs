/*
 * Defines device-level fieldbus settings: a response timeout defaulting to 1000 ms and a module
 * configuration defaulting to -1 with an empty option dictionary. Like AdapterSettings, they are
 * registered in ReservedNames and localized in German and English.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class FieldbusSettings : SettingsBase
    {
        #region Device


        public SettingGroup DeviceGroup { get; }
        public Setting<int> ResponseTimeout { get; }

        public Setting<int> ModuleConfiguration { get; }
        #endregion


        public FieldbusSettings(string prefix) : base(prefix)
        {
            // GeneralPrefix is switched to "T_FBus_" while the group and settings are created and
            // localized, then set back to the caller's prefix at the end of the constructor, so
            // later additions see the caller's prefix again.
            GeneralPrefix = "T_FBus_";

            // Device
            DeviceGroup = AddSettingGroup("DeviceGroup");
            ResponseTimeout = this.AddUserValue<int>("ResponseTimeout", DeviceGroup, 1000, "ms");
            ModuleConfiguration = this.AddUserValue<int>("ModuleConfiguration", DeviceGroup, 
                -1, "",
                new Dictionary<string, string>());

            // For sync. with Adapter Settings
            ReservedNames.Add("ResponseTimeout", ResponseTimeout);
            ReservedNames.Add("ModuleConfiguration", ModuleConfiguration);
            Localization.Add(DeviceGroup.TextId, "Steuerung", "Device");
            Localization.Add(ResponseTimeout.TextId, "Max. Anwortzeit", "Response Timeout");
            Localization.Add(ModuleConfiguration.TextId, "Modul-Konfiguration", "Module Configuration");
            Init();

            // Restore a still used prefix that must stay active except from init
            GeneralPrefix = prefix;
        }

        public void Init()
        {

        }
    }
}
