/*
 * Converts the service's customer data reply into the model type. The nested customer and delivery
 * address go through CustomerTypeExtensions.Map, and the other fields pass through unchanged.
 */
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;

namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    public static class CustomerDataExtensions
    {
        public static DeviceWebDateCustomerDataType Map(this CustomerDataType customerDataType)
        {
            // A null reply maps to null, and a null customer or address stays null through ?., so
            // a partial reply maps with nulls in those places.
            if (customerDataType == null)
            {
                return null;
            }

            return new DeviceWebDateCustomerDataType(customerDataType.Customer?.Map(), customerDataType.DeliveryAddress?.Map(), customerDataType.OrderDate, customerDataType.RefNo,
                customerDataType.Contact, customerDataType.Operator);
        }
    }
}
