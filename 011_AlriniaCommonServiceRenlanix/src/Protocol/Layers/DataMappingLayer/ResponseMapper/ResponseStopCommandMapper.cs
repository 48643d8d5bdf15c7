/*
 * Maps a stop reply. Byte 0 is the status and byte 1 the return code; any code other than 0xAA
 * sets Error and puts the code, as a decimal string, in ErrorMessage.
 */
#region

using System;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
    internal class ResponseStopCommandMapper : TelegrammMapper
    {
        private const int Accepted = 0xAA;

        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            var appResponse = new AppResponseStopCommand { ResponseId = message.CommandId, Error = message.IsError };

            // An error-flagged message returns before Data is indexed, so its payload is never
            // read.
            if (appResponse.Error)
                return appResponse;

            appResponse.Status = message.Data[0];
            var returnCode = message.Data[1];
            if (returnCode != Accepted)
            {
                appResponse.Error = true;
                appResponse.ErrorMessage = returnCode.ToString();
            }

            return appResponse;
        }
    }
}
