/*
 * Copies a service customer record into the model type, passing number, name, street, zip, city
 * and country by position.
 */
using Alrinia.Common.DeviceWebData.Provider.Models;
using Alrinia.Common.DeviceWebData.Provider.V2.Client;

namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    public static class CustomerTypeExtensions
    {
        /// <summary>
        /// Has no null check: calling it on null throws NullReferenceException, so callers guard it
        /// with ?. as CustomerDataExtensions does.
        /// </summary>
        public static DeviceWebDataCustomerType Map(this CustomerType customerType)
        {
            return new DeviceWebDataCustomerType(customerType.No, customerType.Name, customerType.Street, customerType.Zip, customerType.City, customerType.Country);
        }
    }
}
