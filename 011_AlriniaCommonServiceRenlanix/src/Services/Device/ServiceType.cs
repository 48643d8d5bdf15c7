namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Kind of I/O service the service factory builds for a connection. The factory builds only the
    /// Renlanix service: Bluetooth and Physical, the names the device and snapshot screens ask for,
    /// stand for it.
    /// </summary>
    public enum ServiceType
    {
        Renlanix,
        Bluetooth = Renlanix,
        Physical = Renlanix
    }
}
