namespace Alrinia.Client.Modules.DeviceWebData.Common.Logic.Service.Models
{
    /// <summary>
    /// Result of checking a serial number; Undefined until a check has judged the number.
    /// </summary>
    public enum SerialNumberStates
    {
        Undefined,
        Empty,
        Valid,
        Invalid,
        NotFound,
        Unauthorized,
        NoLogIn,
        ServerError,
        Error
    }
}
