/*
 * Closes a device connection. It acts only while the interface reports a connection. It cancels
 * the service's pending work, and on serial links it first asks the device to disable all
 * monitoring before disconnecting the interface. Any exception is stored on the protocol instead
 * of being thrown, and the response is returned whether or not a connection existed.
 */
using System;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Services
{
    internal static partial class ConnectService
    {
        /////////////////////////////////////////////////////////
        /// <summary>
        ///     Close Connection to Device.
        /// </summary>
        internal static async Task<AppResponseDisconnected> DisconnectDeviceAsync(RenlanixService service,
                          RenlanixProtocol protocol = null)
        {
            // protocol is passed by ref, so whatever protocol this call leaves in the variable is
            // the one the catch block below writes its error to.
            service.UpdateProtocol(ref protocol, out AppResponseDisconnected response);

            if (service.Interface.IsConnected)
            {
                try
                {
                    service.LogInfo("=> DisconnectDeviceAsync -> Interface.DisconnectAsync", nameof(DisconnectDeviceAsync));
                    // Cancel is called before the monitoring write and the disconnect, so it runs
                    // ahead of any further device traffic in this method.
                    service.Cancel();

                    if (service.ConnectionType == ConnectionType.Serial)
                    {
                        // Monitor-Automatik entfernen
                        await DataObjectService.WriteMonitoringToDisableAllAsync(service, service.CreateProtocol(new AppResponse()));
                    }

                    await service.Interface.DisconnectAsync();
                }
                catch (Exception e)
                {
                    // A failure in the monitoring write skips DisconnectAsync, because both share
                    // this try block.
                    protocol.Error = ServiceError.UnknownError;
                    protocol.ErrorMessage = e.Message;
                }
            }

            response.UpdateProtocol();
            return response;
        }
    }
}
