using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusTcp
{
    /// <summary>
    /// Text IDs of these settings start with "T_ModbusTcp_".
    /// </summary>
    public class ModbusTcpSettings : FieldbusSettings
    {
        /// <summary>
        /// Umrechnung von AM/VM-0..163.84% in die gelesene AM/VM-0..100% und umgekehrt.
        /// </summary>
        public Setting<bool> AM0To100 { get; }

        public ModbusTcpSettings() : base("T_ModbusTcp_")
        {
            // Off by default, so values are passed on unscaled unless the user enables it.
            AM0To100 = AddUserValue("AM0To100", DeviceGroup, false);
            Localization.Add(AM0To100.TextId, "AM/VM=0..100%", "AM/VM=0..100%");
        }
    }
}
