namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// Customer data of an order: customer, delivery address and the order's reference fields.
    /// </summary>
    public class DeviceWebDateCustomerDataType
    {
        public DeviceWebDateCustomerDataType(DeviceWebDataCustomerType customer, DeviceWebDataCustomerType deliveryAddress,
            string orderDate, string refNo, string contact, string @operator)
        {
            Customer = customer;
            DeliveryAddress = deliveryAddress;
            OrderDate = orderDate;
            RefNo = refNo;
            Contact = contact;
            Operator = @operator;
        }

        public DeviceWebDataCustomerType Customer { get; }
        public DeviceWebDataCustomerType DeliveryAddress { get; }
        public string OrderDate { get; }
        public string RefNo { get; }
        public string Contact { get; }
        public string Operator { get; }
    }
}
