namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    public class DeviceWebDataResultSerialinfo : DeviceWebDataResult
    {
        public DeviceWebDataResultSerialinfo(DeviceWebDataResultType readResultType)
            : base(readResultType)
        {
        }

        public DeviceWebDataResultSerialinfo(DeviceWebDataResultType readResultType, string serialNo, string orderNo,
            string pos, string product, string description)
            : base(readResultType)
        {
            SerialNo = serialNo;
            OrderNo = orderNo;
            Pos = pos;
            Product = product;
            Description = description;
        }

        public string SerialNo { get; }
        public string OrderNo { get; }
        public string Pos { get; }
        public string Product { get; }
        public string Description { get; }
    }
}
