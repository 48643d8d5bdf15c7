/*
 * Maps a set-user-level reply. Byte 0 is the user level, and the next byte must be 0xAA, otherwise
 * Error is set with no detail text.
 */
#region

using System;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
    internal class ResponseSetUserLevelMapper : TelegrammMapper
    {
        private const int Accepted = 0xAA;

        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            var appResponse = new AppResponseUserLevel { ResponseId = message.CommandId };
            // The user level is read and stripped before the error flag is checked. Even an
            // error-flagged reply therefore needs a non-empty Data and still reports its level.
            var userLevel = message.Data[0];
            message.Data = ByteOperations.RemoveFirstByte(message.Data);
            appResponse.UserLevel = userLevel;
            appResponse.Error = message.IsError;

            if (appResponse.Error)
                return appResponse;

            if (message.Data[0] != Accepted)
            {
                appResponse.Error = true;
            }

            return appResponse;
        }
    }
}
