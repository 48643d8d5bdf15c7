namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Link state of a service (taken from its interface).
    /// </summary>
    public enum ServiceState
    {
        Unknown = 0,
        Disconnected,
        Connecting,
        Connected,
        Disconnecting,
    }
}
