/*
 * Internal service type with no state and only an empty constructor.
 */
namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    internal class DeviceService
    {
        public DeviceService()
        {
        }
    }
}
