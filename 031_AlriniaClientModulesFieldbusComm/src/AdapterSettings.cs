/*
 * Defines the adapter-level settings under the fixed prefix: a connection group holding input and
 * output cycle times and a keep-alive switch, all created through the SettingsBase helpers. Each
 * setting is also registered in ReservedNames under its bare name and given German and English
 * display texts keyed by its TextId.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus
{
    public class AdapterSettings : SettingsBase
    {
        public const string Prefix = "T_FBusAdapter_";
        public SettingGroup ConnectionGroup { get; private set; }
        public Setting<int> InputCycleTime { get; private set; }
        public Setting<int> OutputCycleTime { get; private set; }
        public Setting<bool> EnableCyclicKeepAlive { get; private set; }

        public AdapterSettings() : base(Prefix)
        {
            Init();
        }

        private void Init()
        {
            // ADAPTER
            ConnectionGroup = AddSettingGroup("ConnectionGroup");
            // Both cycle times default to 100 with unit ms; the keep-alive switch defaults to
            // true.
            InputCycleTime = this.AddUserValue<int>("InputCycleTime", ConnectionGroup, 100, "ms");
            OutputCycleTime = this.AddUserValue<int>("OutputCycleTime", ConnectionGroup, 100, "ms");
            EnableCyclicKeepAlive = this.AddUserValue<bool>("EnableCyclicKeepAlive", ConnectionGroup, true);

            // For sync. with device Settings
            ReservedNames.Add("InputCycleTime", InputCycleTime);
            ReservedNames.Add("OutputCycleTime", OutputCycleTime);
            ReservedNames.Add("EnableCyclicKeepAlive", EnableCyclicKeepAlive);
            // German text comes first and English second, both keyed by the TextId that the Add
            // calls above produced.
            Localization.Add(ConnectionGroup.TextId, "Verbindung", "Connection");
            Localization.Add(InputCycleTime.TextId, "Zykluszeit des Eingangsprozessabbildes", "Input Cycle Time");
            Localization.Add(OutputCycleTime.TextId, "Zykluszeit des Ausgangsprozessabbildes", "Output Cycle Time");
            Localization.Add(EnableCyclicKeepAlive.TextId, "Zyklisches 'Keep-Alive' aktivieren", "Activate Cyclic 'Keep Alive'");
        }
    }
}
