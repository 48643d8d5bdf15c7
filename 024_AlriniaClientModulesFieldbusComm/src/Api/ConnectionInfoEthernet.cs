using System.Net.NetworkInformation;

namespace Alrinia.Client.Modules.Fieldbus.FX.Logic.Profinet.Api
{
    public class ConnectionInfoEthernet
    {
        public PhysicalAddress Source { get; }
        public PhysicalAddress Destination { get; }

        public ConnectionInfoEthernet(PhysicalAddress source, PhysicalAddress destination)
        {
            Source = source;
            Destination = destination;
        }
    }
}
