namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    public class DeviceWebDataResultOrderNumber : DeviceWebDataResult
    {
        public DeviceWebDataResultOrderNumber(DeviceWebDataResultType readResultType, string orderNumber = null)
            : base(readResultType)
        {
            OrderNumber = orderNumber;
        }

        public string OrderNumber { get; }
    }
}
