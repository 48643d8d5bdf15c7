/*
 * Describes one network interface as seen by the driver: its addressing, DHCP flag, the devices
 * found on it and its error state. The shown adapter awaits device discovery before reading
 * NetworkDevices.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API
{
    public interface IAdapterApi
    {
        string Name { get; }
        string Description { get; }
        IPAddress IpAddress { get; }
        IPAddress SubnetMask { get; }

        bool IsDhcpActive { get; }

        List<IDeviceApi> NetworkDevices { get; }
        bool HasError { get; }
        Error Error { get; set; }

        void ClearError();
        void ClearDevices();
        Task DiscoverNetworkDevicesAsync(int timeout = 3000);
    }
}
