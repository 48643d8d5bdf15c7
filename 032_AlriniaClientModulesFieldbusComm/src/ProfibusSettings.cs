/*
 * Builds the per-device Profibus settings on top of FieldbusSettings, passing "T_Profibus_" to the
 * base constructor. Six values are registered in DeviceGroup with AddUserValue and get German and
 * English texts. Four more are added with AddSetting, which takes no group, and get no text.
 */
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profibus
{
    /// <summary>
    /// Fieldbus settings to be stored in device.
    /// </summary>
    public class ProfibusSettings : FieldbusSettings
    {
        public Setting<bool> WatchdogOn { get; }
        public Setting<byte> WatchdogFactor1 { get; }
        public Setting<byte> WatchdogFactor2 { get; }
        public Setting<byte> MinTsdr { get; }
        public Setting<string> UserParameterList { get; }
        public Setting<bool> AM0To100 { get; }
        
        public Setting<byte> GroupIdent { get; }
        /// <summary>
        /// Both byte-array settings start as empty arrays rather than null.
        /// </summary>
        public Setting<byte[]> UserParameterData { get; }
        public Setting<byte[]> UserParameterDataDPV2 { get; }
        public Setting<byte> SlotOffsetDPV1Data { get; }

        public ProfibusSettings()
            : base("T_Profibus_")
        {           
            WatchdogOn = AddUserValue("WatchdogOn", DeviceGroup, true);
            WatchdogFactor1 = AddUserValue("WatchdogFactor1", DeviceGroup, (byte)30);
            WatchdogFactor2 = AddUserValue("WatchdogFactor2", DeviceGroup, (byte)10);
            MinTsdr = AddUserValue("MinTsdr", DeviceGroup, (byte)11);
            // UserParameterList is a string setting that defaults to the empty string, while the
            // raw parameter bytes are held separately in UserParameterData and
            // UserParameterDataDPV2.
            UserParameterList = AddUserValue("UserParameterList", DeviceGroup, "");
            AM0To100 = AddUserValue("AM0To100", DeviceGroup, false);
            
            GroupIdent = AddSetting("GroupIdent", (byte)0);
            UserParameterData = AddSetting("UserParameterData", new byte[0]);
            UserParameterDataDPV2 = AddSetting("UserParameterDataDPV2", new byte[0]);
            SlotOffsetDPV1Data = AddSetting("SlotOffsetDPV1Data", (byte)0);


            // These calls come after all properties are set because each one reads a Setting's
            // TextId; the first text is German, the second English.
            Localization.Add(WatchdogOn.TextId, "Watchdog An", "Watchdog On");
            Localization.Add(WatchdogFactor1.TextId, "Watchdog Faktor 1", "Watchdog Factor 1");
            Localization.Add(WatchdogFactor2.TextId, "Watchdog Faktor 2", "Watchdog Factor 2");
            Localization.Add(MinTsdr.TextId, "Min. Tsdr", "Min. Tsdr");
            Localization.Add(UserParameterList.TextId, "User Parameter Liste", "User Parameter List");
            Localization.Add(AM0To100.TextId, "AM/VM=0..100%", "AM/VM=0..100%");

        }

    }
}
