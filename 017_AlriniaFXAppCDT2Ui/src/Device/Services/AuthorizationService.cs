using System;
using System.Threading.Tasks;

namespace Alrinia.FX.App.CDT2.Ui.Device.Services
{
    /// <summary>
    /// Asks the authorization server for the shared password of a device.
    /// </summary>
    public static class AuthorizationService
    {
        /// <summary>
        /// The application has no client of the authorization server, so every request is
        /// refused: the returned task fails and no password is handed out.
        /// </summary>
        public static Task<string> GetSharedPasswordAsync(string serialNumber)
        {
            return Task.FromException<string>(new InvalidOperationException(
                $"No authorization server is available to give the shared password of device {serialNumber}."));
        }
    }
}
