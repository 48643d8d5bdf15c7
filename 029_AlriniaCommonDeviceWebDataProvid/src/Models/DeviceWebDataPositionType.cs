namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// One line item of an order with its serial numbers and documents.
    /// </summary>
    public class DeviceWebDataPositionType
    {
        public DeviceWebDataPositionType(string no, string articleNo, string description, string quantity,
            string weekOfDelivery, string[] serialNumbers, DeviceWebDataDocumentType[] documents)
        {
            No = no;
            ArticleNo = articleNo;
            Description = description;
            Quantity = quantity;
            WeekOfDelivery = weekOfDelivery;
            SerialNumbers = serialNumbers;
            Documents = documents;
        }

        public string No { get; }
        public string ArticleNo { get; }
        public string Description { get; }
        public string Quantity { get; }
        public string WeekOfDelivery { get; }
        public string[] SerialNumbers { get; }
        public DeviceWebDataDocumentType[] Documents { get; }
    }
}
