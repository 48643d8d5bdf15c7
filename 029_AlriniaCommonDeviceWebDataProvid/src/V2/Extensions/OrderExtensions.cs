/*
 * Builds a provider-model order from a client order by copying scalar fields and mapping each
 * optional nested part through its own Map extension.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    using Alrinia.Common.DeviceWebData.Provider.Models;
    using Alrinia.Common.DeviceWebData.Provider.V2.Client;

    public static class OrderExtensions
    {
        public static DeviceWebDataOrder Map(this Order order)
        {
            // A null company, position list, document list or customer data stays null. When IsBSA
            // has no value, the type's default is used instead.
            return new DeviceWebDataOrder(
                order.No,
                order.Company?.Map(),
                order.Positions?.Map(),
                order.Documents?.Map(),
                order.CustomerData?.Map(),
                order.IsBSA.GetValueOrDefault(),
                order.BSAText);
        }
    }
}
