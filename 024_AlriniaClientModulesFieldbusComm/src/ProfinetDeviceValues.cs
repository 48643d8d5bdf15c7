/*
 * Registers three named Profinet device values in the constructor and exposes each through a
 * property that looks it up by name.
 */
using Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Profinet
{
    public class ProfinetDeviceValues : DeviceValues
    {
        /// <summary>
        /// Each property's key string must match a name passed to Add below.
        /// </summary>
        public DeviceValue IpAddress => Get("IpAddress");

        public DeviceValue SubnetMask => Get("SubnetMask");

        public DeviceValue DeviceName => Get("DeviceName");
        public ProfinetDeviceValues()
        {
            Add("DeviceName", 0, false);
            Add("IpAddress", 5176, false);
            Add("SubnetMask", 0, false);
        }
    }
}
