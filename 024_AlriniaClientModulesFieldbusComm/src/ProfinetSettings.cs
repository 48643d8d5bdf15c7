/*
 * Profinet fieldbus settings that register four ushort settings with default values through the
 * base class.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.DeviceDescription;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    public class ProfinetSettings : FieldbusSettings
	{
        public Setting<ushort> MaxInputLength { get; }
        public Setting<ushort> MaxOutputLength { get; }
        public Setting<ushort> NumberOfSubslots { get; }
        public Setting<ushort> IocrDataLength { get; }

        /// <summary>
        /// The base class receives the "T_Profinet_" prefix.
        /// </summary>
        public ProfinetSettings() : base("T_Profinet_")
        {
            // The casts make each default a ushort so it matches the Setting<ushort> properties.
            MaxInputLength = AddSetting("MaxInputLength", (ushort)40, "");
            MaxOutputLength = AddSetting("MaxOutputLength", (ushort)22, "");
            NumberOfSubslots = AddSetting("NumberOfSubslots", (ushort)5, "");
            IocrDataLength = AddSetting("IocrDataLength", (ushort)40, "");
        }
    }
}
