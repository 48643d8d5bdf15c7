using System;

namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    public static class RequestNumberTypeExtensions
    {
        /// <summary>
        /// The value of the service's "type" query parameter for a number type.
        /// </summary>
        public static string GetTypeString(this RequestNumberType type)
        {
            switch (type)
            {
                case RequestNumberType.OrderNumber:
                    return "order";
                case RequestNumberType.SerialNumber:
                    return "serial";
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
