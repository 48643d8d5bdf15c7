namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    public class DeviceWebDataResultDocument : DeviceWebDataResult
    {
        public DeviceWebDataResultDocument(DeviceWebDataResultType readResultType, byte[] documentAsByteArray = null)
            : base(readResultType)
        {
            DocumentAsByteArray = documentAsByteArray;
        }

        public byte[] DocumentAsByteArray { get; }
    }
}
