/*
 * Adapter settings type with no members of its own beyond the AdapterSettings base.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Testbus
{
  public class TestAdapterSettings : AdapterSettings
  {
    public TestAdapterSettings()
    {
    }
  }
}
