/*
 * Adds nothing to AdapterSettings; EthernetIpAdapter creates it and initialises its input and
 * output cycle times.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    public class EthernetIpAdapterSettings : AdapterSettings
    {
    }
}
