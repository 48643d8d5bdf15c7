namespace Alrinia.Common.DeviceWebData.Provider.V1.Extensions
{
    using System.Linq;

    using Alrinia.Common.DeviceWebData.Provider.Models;

    using V1 = Alrinia.Common.DeviceWebData.Provider.V1.DataContracts.Schema;

    /// <summary>
    /// The position type extensions.
    /// </summary>
    public static class PositionTypeExtensions
    {
        /// <summary>
        /// The map.
        /// </summary>
        /// <param name="positionTypes">The position types.</param>
        /// <returns>Mapped position type array on the target type./></returns>
        public static DeviceWebDataPositionType[] Map(this V1.PositionType[] positionTypes)
        {
            // Every position must carry a non-null Documents array, because it is mapped without a
            // null check; one position without it makes the whole call throw. The positions array
            // itself must also be non-null.
            return positionTypes.Select(x => new DeviceWebDataPositionType(
                                                 x.No,
                                                 x.ArticleNo,
                                                 x.Description,
                                                 x.Quantity,
                                                 x.WeekOfDelivery,
                                                 x.SerialNumbers,
                                                 x.Documents.Map())).ToArray();
        }
    }
}
