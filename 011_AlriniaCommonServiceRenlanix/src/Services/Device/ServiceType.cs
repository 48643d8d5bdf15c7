namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Kind of I/O service the service factory builds for a connection.
    /// </summary>
    public enum ServiceType
    {
        Renlanix,
        Bluetooth,
        Physical
    }
}
