using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    /// <summary>
    /// Bus settings whose stored names start with the "T_EthernetIp_" prefix.
    /// </summary>
    public class EthernetIpSettings : FieldbusSettings
    {
        /* P U B L I C   M E T H O D S */

        public Setting<ushort> MaxInputLength { get; }

        /* O V E R R I D E   M E T H O D S */

        public EthernetIpSettings() : base("T_EthernetIp_")
        {
            // Maximum input length setting, default 40.
            MaxInputLength = AddSetting<ushort>(nameof(MaxInputLength), 40);
        }

        /* P R I V A T E   M E T H O D S */
    }
}
