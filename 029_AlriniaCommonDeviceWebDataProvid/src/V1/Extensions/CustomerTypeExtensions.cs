/*
 * Copies the six schema customer fields, in order, into a new client customer object.
 */
using Schema = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;

namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Client = Alrinia.Common.DeviceWebData.Provider.Models;
    public static class CustomerTypeExtensions
    {
        /// <summary>
        /// Has no null check: called on null it throws NullReferenceException at the first property
        /// read, so callers guard with ?. .
        /// </summary>
        public static Client.DeviceWebDataCustomerType Map(this Schema.CustomerType customerType)
        {
            return new Client.DeviceWebDataCustomerType(
                customerType.No,
                customerType.Name,
                customerType.Street,
                customerType.Zip,
                customerType.City,
                customerType.Country
                );
        }
    }
}
