namespace Alrinia.Common.Service.Renlanix.Services.Device
{
    /// <summary>
    /// State of the request for a device's shared password at the authorization server.
    /// </summary>
    public enum StateAuthServer
    {
        RequestPasswordFailed = 1
    }
}
