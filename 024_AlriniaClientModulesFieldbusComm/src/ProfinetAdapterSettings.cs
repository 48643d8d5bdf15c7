/*
 * Profinet adapter settings: an empty subclass that inherits everything from AdapterSettings.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    public class ProfinetAdapterSettings : AdapterSettings
    {

    }
}
