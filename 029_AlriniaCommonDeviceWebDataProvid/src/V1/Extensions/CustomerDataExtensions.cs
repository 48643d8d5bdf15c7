/*
 * Converts the schema customer-data object into the client model, mapping the nested customer and
 * delivery address and copying the remaining fields unchanged.
 */
using Schema = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;


namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Client = Alrinia.Common.DeviceWebData.Provider.Models;
    public static class CustomerDataExtensions
    {
        /// <summary>
        /// Null in gives null out; the nested objects are mapped only when present, so a missing
        /// one stays null instead of throwing.
        /// </summary>
        public static Client.DeviceWebDateCustomerDataType Map(this Schema.CustomerDataType customerDataType)
        {
            if (customerDataType == null)
            {
                return null;
            }

            return new Client.DeviceWebDateCustomerDataType(
                customerDataType.Customer?.Map(), 
                customerDataType.DeliveryAddress?.Map(), 
                customerDataType.OrderDate, 
                customerDataType.RefNo, 
                customerDataType.Contact, 
                customerDataType.Operator
            );
        }
    }
}
