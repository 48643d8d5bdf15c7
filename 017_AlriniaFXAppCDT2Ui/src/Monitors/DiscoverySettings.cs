/*
 * Extends the Modbus TCP adapter settings with a discovery group of four string user values: mode,
 * mask, start address and end address. Each defaults to an empty string. The constructor then
 * registers German and English display texts for the group and for each setting.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp;

namespace Alrinia.FX.App.CDT2.Ui.Monitors
{
    public class DiscoverySettings : ModbusTcpAdapterSettings
    {
        public SettingGroup DiscoveryGroup { get; }

        public Setting<string> DiscoveryMode { get; }
        public Setting<string> DiscoveryMask { get; }
        public Setting<string> DiscoveryStartAddress { get; }
        public Setting<string> DiscoveryEndAddress { get; }

        public DiscoverySettings()
        {
            // The group has to exist before the four AddUserValue calls below, because each of
            // them takes it as its group argument.
            DiscoveryGroup = AddSettingGroup(nameof(DiscoveryGroup));

            DiscoveryMode = AddUserValue<string>("DiscoveryMode", DiscoveryGroup, "");
            DiscoveryMask = AddUserValue<string>("DiscoveryMask", DiscoveryGroup, "");
            DiscoveryStartAddress = AddUserValue<string>("DiscoveryStartAddress", DiscoveryGroup, "");
            DiscoveryEndAddress = AddUserValue<string>("DiscoveryEndAddress", DiscoveryGroup, "");

            // Texts are added after the settings are created because each entry is keyed by a
            // setting's TextId.
            Localization.Add(DiscoveryGroup.TextId, "Gerätesuche", "Device Discovery");
            Localization.Add(DiscoveryMode.TextId, "Suchmodus", "Discovery Mode");
            Localization.Add(DiscoveryMask.TextId, "Suchmaske", "Discovery Mask");
            Localization.Add(DiscoveryStartAddress.TextId, "Startadresse", "Start Address");
            Localization.Add(DiscoveryEndAddress.TextId, "Endadresse", "End Address");
        }
    }
}
