using Alrinia.Common.DeviceWebData.Provider.Models;

namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    public class DeviceWebDataResultOrder : DeviceWebDataResult
    {
        public DeviceWebDataResultOrder(DeviceWebDataResultType readResultType, DeviceWebDataOrder deviceWebDataOrder = null)
            : base(readResultType)
        {
            DeviceWebDataOrder = deviceWebDataOrder;
        }

        public DeviceWebDataOrder DeviceWebDataOrder { get; }
    }
}
