/*
 * Maps a read-data-object reply into an AppResponseReadDataObjectRawValue marked Acyclic. It
 * strips the data type, the id and the result code from the front of Data, in that order.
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
    internal class ResponseReadDataObjectRawValueMapper : TelegrammMapper
    {
        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            var appResponse = new AppResponseReadDataObjectRawValue { ResponseId = message.CommandId, Error = message.IsError };

            if (appResponse.Error)
                return appResponse;

            // Order matters: each Remove call shortens the array, so the id read and the code read
            // both use offset 0 of whatever the previous step left.
            message.Data = MapperHelper.RemoveDataTypeBytes(message.Data);
            appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data, 0);
            message.Data = MapperHelper.RemoveDataObjectId(message.Data);
            var ecode = message.Data[0];
            message.Data = MapperHelper.RemoveResult(message.Data);

            // Zero means success, and the rest of Data becomes the raw value. Any other code
            // becomes ErrorDetails through the TextId attribute on the matching
            // ReadDataObjectErrorCode member.
            if (ecode != 0)
            {
                appResponse.Error = true;
                appResponse.ErrorDetails = TextIdAttributeHelper.GetTextId((ReadDataObjectErrorCode)ecode);
            }
            else
            {
                appResponse.RawValue = message.Data;
            }

            appResponse.DataObjectType = DataObjectType.Acyclic;
            return appResponse;
        }
    }
}
