namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Result byte of a device reply (the same codes as the protocol's request results). Only
    /// Accepted (0xAA) means the request was carried out.
    /// </summary>
    public enum ServiceResult
    {
        Ok = 0,
        ErrorRights = 1,
        ErrorRange = 2,
        ErrorUndefined = 3,
        Accepted = 170,
        Timeout = 187,
        Declined = 221,
        Invalid = 250,
        Locked = 251,
        SelectorSwitchRemote = 252,
        WrongLevel = 253,
        NotSupported = 254,
        WrongSize = 255
    }
}
