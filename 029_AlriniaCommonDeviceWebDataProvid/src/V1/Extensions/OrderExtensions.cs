namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using Alrinia.Common.DeviceWebData.Provider.Models;

    using V1 = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;

    /// <summary>
    /// The order extensions.
    /// </summary>
    public static class OrderExtensions
    {
        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="order">
        /// The order.
        /// </param>
        /// <returns>
        /// Mapped order on the target type./>
        /// </returns>
        public static DeviceWebDataOrder Map(this V1.Order order)
        {
            // Company is always mapped. Positions, Documents and CustomerData go through
            // null-conditional calls, so a missing section stays null in the model instead of
            // throwing. The order itself must not be null.
            return new DeviceWebDataOrder(
                order.No,
                order.Company.Map(),
                order.Positions?.Map(),
                order.Documents?.Map(),
                order.CustomerData?.Map(), 
                order.isBSA, 
                order.BSAText);
        }
    }
}
