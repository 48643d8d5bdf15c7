/*
 * Maps a stop-monitoring reply into an AppResponseStopMonitoring that is always marked Cyclic.
 */
#region

using System;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
    internal class ResponseProcDataStopMonitoringMapper : TelegrammMapper
    {
        private const int Accepted = 0xAA;

        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // An error-flagged message returns with only ResponseId and Error set, before Data is
            // read.
            var appResponse = new AppResponseStopMonitoring { ResponseId = message.CommandId, Error = message.IsError };

            if (appResponse.Error)
                return appResponse;

            appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data, 0);
            // The passed message's Data is replaced with the shortened array, so index 0 below is
            // the first byte after the id.
            message.Data = MapperHelper.RemoveDataObjectId(message.Data);

            var returnCode = message.Data[0];
            // Any code other than 0xAA marks an error, with the code as a decimal string; for
            // example, 0x55 becomes "85".
            if (returnCode != Accepted)
            {
                appResponse.Error = true;
                appResponse.ErrorDetails = returnCode.ToString();
            }

            appResponse.DataObjectType = DataObjectType.Cyclic;

            return appResponse;
        }
    }
}
