/*
 * Checks the device file system by listing the PARWORK directory and looking for PRMDAT.BIN. Names
 * are upper-cased before the comparison, so the match ignores case. Every failure is recorded as
 * an FtpError on the protocol, logged once at the end, and returned in the response rather than
 * thrown. Failures include no connection, a listing error or warning, a missing file, or an
 * exception. ConnectDeviceAsync calls this and disconnects when the result carries an error.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Utils.Common.Logic.Directories;
using Alrinia.Common.Service.Renlanix.Protocol;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Services.Device;

namespace Alrinia.Common.Service.Renlanix.Services
{
    internal static partial class ConnectService
    {
        private static async Task<AppResponse> CheckDeviceFileSystem(RenlanixService service,
                         RenlanixProtocol protocol = null)
        {
            service.UpdateProtocol(ref protocol, out AppResponse response);

            if (service.Interface.IsConnected)
            {
                try
                {
                    AppResponseGetFolderListining cmdResponse = await FileService.ReadDirectoryInfoAsync(service,
                           ApplicationParameterDir);
                    response.UpdateFrom(cmdResponse);
                    // A warning from the listing is treated as a failure, the same as an error.
                    if (response.ServiceProtocol.HasErrorOrWarning)
                    {
                        // The ?? "" passes an empty message when the listing response carries no
                        // message id.
                        protocol.SetError(ServiceError.FtpError, response.ErrorMessageId ?? "");
                    }
                    else
                    {
                        // Because of ?., a null DirectoryObjects list yields a null file, which is
                        // reported as corruption just like an absent file.
                        DirectoryObjectInfo file = cmdResponse.DirectoryInfo.DirectoryObjects?
                            .FirstOrDefault(p => p.Name.ToUpper().Equals(ApplicationParameterFile));
                        if (file == null)
                        {
                            protocol.SetError(ServiceError.FtpError, "File system in Device corrupt (" + ApplicationParameterFile + " not found)");
                        }

                        // This logs "false" after the error above is set, so the missing-file case
                        // produces both an info line and the error log below.
                        service.LogInfo($"File System ok = {file != null}", nameof(CheckDeviceFileSystem));
                    }
                }
                catch (Exception e)
                {
                    protocol.SetError(ServiceError.FtpError, e.Message);
                }
            }
            else
            {
                protocol.SetError(ServiceError.FtpError, "Not connected");
            }

            response.UpdateProtocol();

            // This reads protocol, which holds the error from whichever branch ran, so one error
            // log covers all failure paths.
            if (protocol.HasErrorOrWarning)
            {
                service.LogError("Error while checking device file system: " + protocol.ErrorMessage, nameof(CheckDeviceFileSystem));
            }

            return response;
        }
    }
}
