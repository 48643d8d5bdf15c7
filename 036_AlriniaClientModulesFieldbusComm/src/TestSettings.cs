/*
 * Settings type for the test fieldbus that passes the key prefix "T_Testbus_" to FieldbusSettings.
 * Its properties are get-only and are not set in this constructor; TestDevice reads ParameterData
 * when flashing LEDs.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus
{
  public class TestSettings : FieldbusSettings
  {
    public TestSettings() : base("T_Testbus_")
    {
    }

    public SettingGroup TestGroup { get; }
    public Setting<int> BlaBla { get; }
    public Setting<int> BlaBla2 { get; }
    public Setting<int> CycleCountMax { get; }
    public Setting<int> CycleStartValue { get; }
    public Setting<byte[]> ParameterData { get; }

    public Setting<int> MaxInputLen { get; }

    // Test settings
    public Setting<int> BaudRate { get;}
    public Setting<int> BaudRate2 { get; }
  }
}
