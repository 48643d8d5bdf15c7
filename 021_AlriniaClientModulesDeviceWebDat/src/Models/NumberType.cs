namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// Kind of number the user entered. Device/Order and SerialNumber/OrderNumber name the same
    /// kinds; Invalid and Undefined both mean the number is neither.
    /// </summary>
    public enum NumberType
    {
        Undefined = 0,
        Invalid = Undefined,
        SerialNumber = 1,
        Device = SerialNumber,
        OrderNumber = 2,
        Order = OrderNumber
    }
}
