using System;
using System.Threading.Tasks;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Services
{
    internal static class BaseService
    {
        /// <summary>
        /// Sends a write command. This method expects at the beginning of the applData array the service IDs as fixed
        /// lengths bytes. The service ID determines which class ist created (AppResponse...), so that the application can
        /// initiate the Read or WriteAsync from there.
        /// </summary>
        internal static async Task<AppResponse> WriteAsync(RenlanixService service, byte[] header, byte[] applData, RenlanixProtocol protocol = null)
        {
            RenlanixProtocol.ServiceIdent serviceId = RenlanixProtocol.ServiceIdent.None;
            var scopedApplData = applData;
            if (applData != null && applData.Length >= 2)
            {
                // The first two bytes form the service id, high byte first; for example 0x01, 0x02
                // give 0x0102. With fewer than two bytes the id stays None and the data is passed
                // unchanged.
                serviceId = (RenlanixProtocol.ServiceIdent) ((applData[0] << 8) + applData[1]);
                // With exactly two bytes no payload is sent; longer arrays send everything after
                // the id.
                scopedApplData = null;
                if (applData.Length > 2)
                {
                    scopedApplData = new byte[applData.Length - 2];
                    Array.Copy(applData, 2, scopedApplData, 0, scopedApplData.Length);
                }
            }

            service.UpdateProtocol(ref protocol, out AppResponse response);
            await service.ServiceExecute(protocol, serviceId, header, scopedApplData);
            // Runs only after ServiceExecute has been awaited.
            response.UpdateProtocol();
            return response;
        }

        /// <summary>
        /// Use if the response does not require the applData field.
        /// </summary>
        internal static async Task<AppResponse> WriteNothingAsync(RenlanixService service, RenlanixProtocol protocol = null)
        {
            // Always creates an AppResponseMoveCommand and sends no service id, header or data.
            service.UpdateProtocol(ref protocol, out AppResponseMoveCommand response);
            await service.ServiceExecute(protocol, RenlanixProtocol.ServiceIdent.None, null, null);
            response.UpdateProtocol();
            return response;
        }
    }
}
