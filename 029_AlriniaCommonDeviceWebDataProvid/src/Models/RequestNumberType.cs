namespace Alrinia.Common.DeviceWebData.Provider.Models
{
    /// <summary>
    /// Whether a number sent to the service is an order number or a device serial number.
    /// </summary>
    public enum RequestNumberType
    {
        OrderNumber,
        SerialNumber
    }
}
