/*
 * Fieldbus settings built with the base argument T_FBus_. They add a user boolean AM0To100 in the
 * device group, default false, and register its display text.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.ModbusRtu
{
    public class ModbusRtuSettings : FieldbusSettings
    {
        public Setting<bool> AM0To100 { get; }
        public ModbusRtuSettings() : base("T_FBus_")
        {
            AM0To100 = AddUserValue("AM0To100", DeviceGroup, false, "");
            Localization.Add(AM0To100.TextId, "AM/VM=0..100%", "AM/VM=0..100%");
        }
    }
}
