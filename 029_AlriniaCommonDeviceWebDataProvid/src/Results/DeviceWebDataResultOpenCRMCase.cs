namespace Alrinia.Common.DeviceWebData.Provider.Results
{
    public class DeviceWebDataResultOpenCRMCase : DeviceWebDataResult
    {
        public DeviceWebDataResultOpenCRMCase(DeviceWebDataResultType readResultType, string caseId = null)
            : base(readResultType)
        {
            CaseId = caseId;
        }

        /// <summary>
        /// The service's answer for the opened case.
        /// </summary>
        public string CaseId { get; }
    }
}
