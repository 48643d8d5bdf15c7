/*
 * Maps a cyclic raw-value read reply into the same AppResponseReadDataObjectRawValue type as the
 * acyclic mapper. Here the response is marked Cyclic, and the success code is 0xAA rather than 0.
 */
#region

using System;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

#endregion

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
    internal class ResponseReadProcRawValueMapper : TelegrammMapper
    {
        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            var appResponse = new AppResponseReadDataObjectRawValue { ResponseId = message.CommandId, Error = message.IsError };

            if (appResponse.Error)
                return appResponse;

            message.Data = MapperHelper.RemoveDataTypeBytes(message.Data);
            appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data, 0);
            message.Data = MapperHelper.RemoveDataObjectId(message.Data);
            var ecode = message.Data[0];
            // Two bytes are dropped here, the result code and the byte after it, so the raw value
            // starts at the second byte after the code.
            message.Data = ByteOperations.RemoveBytes(message.Data, 2);

            // A failing code is reported as its decimal string, not through the TextId lookup the
            // acyclic mapper uses.
            if (ecode != 0xAA)
            {
                appResponse.Error = true;
                appResponse.ErrorDetails = ecode.ToString();
            }
            else
            {
                appResponse.RawValue = message.Data;
            }

            appResponse.DataObjectType = DataObjectType.Cyclic;

            return appResponse;
        }
    }
}
