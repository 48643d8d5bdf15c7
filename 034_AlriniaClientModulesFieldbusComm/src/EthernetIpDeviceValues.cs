using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.EthernetIp
{
    /// <summary>
    /// Device values of this bus, each registered with a name and a numeric key.
    /// </summary>
    public class EthernetIpDeviceValues : DeviceValues
    {
        /* P U B L I C   M E T H O D S */

        public DeviceValue IpAddress => Get(nameof(IpAddress));
        public DeviceValue SubnetMask => Get(nameof(SubnetMask));
        public DeviceValue DeviceName => Get(nameof(DeviceName));
        public DeviceValue HmsModuleVersion => Get(nameof(HmsModuleVersion));

        /* O V E R R I D E   M E T H O D S */

        public EthernetIpDeviceValues()
        {
            // The numbers passed to Add are kept as given by the registration.
            Add(nameof(DeviceName), 0);
            Add(nameof(IpAddress), 5176);
            Add(nameof(SubnetMask), 0);
            Add(nameof(HmsModuleVersion), 5219);
        }

        /* I N T E R N   M E T H O D S */

        /* P R I V A T E   M E T H O D S */
    }
}
