namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// Service function passed to IoService.StartService; no code names a value yet.
    /// </summary>
    public enum ServiceFunction
    {
    }
}
