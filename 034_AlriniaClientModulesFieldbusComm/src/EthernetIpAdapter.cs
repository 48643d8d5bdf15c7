using System.Net;
using System.Collections.Generic;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Base;
using Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp.API;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    /// <summary>
    /// One network interface of the host, with its addressing data copied from the api adapter at
    /// discovery time.
    /// </summary>
    public class EthernetIpAdapter : AdapterBase
    {
        /* P U B L I C   M E T H O D S */

        public IAdapterApi NetworkAdapter { get; set; }

        public IPAddress IpAddress    { get; internal set; }
        public IPAddress SubnetMask   { get; internal set; }
        public bool      IsDhcpActive { get; internal set; }

        /* O V E R R I D E   M E T H O D S */

        public EthernetIpAdapter(IFieldbus parent)
            : base(parent)
        {
            Settings = new EthernetIpAdapterSettings();
            // Each device discovery pass waits up to this many milliseconds for answers.
            DiscoveryTimeout = 3000;

            // Both cycle times start at 300; the cyclic loop of a device waits InputCycleTime
            // between exchanges.
            Settings.InputCycleTime.Init(300);
            Settings.OutputCycleTime.Init(300);
        }

        /* I N T E R N   M E T H O D S */

        public override void Dispose()
        {
            base.Dispose();
        }

        /// <summary>
        /// Lazy sequence: each pass yields one new device object per discovered api device; with
        /// freeRun it repeats until discovery is canceled and yields null after every pass to mark
        /// its end.
        /// </summary>
        protected override IEnumerable<IDevice> InternDiscoverDevices(bool freeRun = false)
        {
            while (DiscoveryIsCanceled == false)
            {
                // after return from InternDiscoverDevices() the parts are disposed
                // we have to reinit all devices to avoid the problem
                NetworkAdapter.DiscoverNetworkDevicesAsync(DiscoveryTimeout).GetAwaiter().GetResult();
                foreach (IDeviceApi networkDevice in NetworkAdapter.NetworkDevices)
                {
                    EthernetIpDevice device = new EthernetIpDevice(this, true)
                    {
                        ApiDevice = networkDevice
                    };
                    // Links the api device back to this object so state change events can be
                    // mapped to it.
                    networkDevice.DeviceObject = device;
                    device.UpdateDeviceValues(networkDevice);

                    yield return device;
                }

                // Without freeRun only a single pass runs and no null marker is yielded.
                if (freeRun == false)
                    break;

                yield return null;
            }
        }
    }
}
