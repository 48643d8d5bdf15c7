namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// An order as the application sees it, mapped from either service version.
    /// </summary>
    public class DeviceWebDataOrder
    {
        public DeviceWebDataOrder(string no, DeviceWebDataCompanyEnum? company, DeviceWebDataPositionType[] positions,
            DeviceWebDataDocumentType[] documents, DeviceWebDateCustomerDataType customerData, bool isBSA, string bsaText)
        {
            No = no;
            Company = company;
            Positions = positions;
            Documents = documents;
            CustomerData = customerData;
            IsBSA = isBSA;
            BSAText = bsaText;
        }

        public string No { get; }
        public DeviceWebDataCompanyEnum? Company { get; }
        public DeviceWebDataPositionType[] Positions { get; }
        public DeviceWebDataDocumentType[] Documents { get; }
        public DeviceWebDateCustomerDataType CustomerData { get; }
        public bool IsBSA { get; }
        public string BSAText { get; }
    }
}
