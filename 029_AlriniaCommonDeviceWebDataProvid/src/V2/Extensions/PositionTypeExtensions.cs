/*
 * Maps client order positions into an array of provider-model positions, one per input in the same
 * order. The serial numbers are copied into an array and the documents are mapped.
 */
namespace Alrinia.Common.DeviceWebData.Provider.V2.Extensions
{
    using System.Collections.Generic;
    using System.Linq;

    using Alrinia.Common.DeviceWebData.Provider.Models;
    using Alrinia.Common.DeviceWebData.Provider.V2.Client;

    public static class PositionTypeExtensions
    {
        public static DeviceWebDataPositionType[] Map(this IEnumerable<PositionType> positionTypes)
        {
            // SerialNumbers and Documents are used without a null check, so both must be non-null
            // on every position. A null one would make ToArray or Map throw.
            return positionTypes
                .Select(x => new DeviceWebDataPositionType(x.No, x.ArticleNo, x.Description, x.Quantity, x.WeekOfDelivery, x.SerialNumbers.ToArray(), x.Documents.Map()))
                .ToArray();
        }
    }
}
