/*
 * Maps a process-data update into an AppResponseUpdateDataObjectRawValue marked Cyclic. After the
 * leading id, every byte but the last is the raw value, and the last byte is the status.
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
    internal class ResponseProcDataUpdateMapper : TelegrammMapper
    {
        public override AppResponse ToAppResponse(ProtocolMessage message)
        {
            if (message == null)
                throw new ArgumentNullException(nameof(message));

            // An error-flagged message returns early with only ResponseId and Error set.
            var appResponse = new AppResponseUpdateDataObjectRawValue { ResponseId = message.CommandId, Error = message.IsError };

            if (appResponse.Error)
                return appResponse;

            appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data, 0);
            message.Data = MapperHelper.RemoveDataObjectId(message.Data);
            appResponse.DataObjectType = DataObjectType.Cyclic;

            var rawValue = GetValue(message.Data);
            appResponse.RawValue = rawValue;

            // Example: after the id, Data [A B C S] gives RawValue [A B C]. Removing Length-1
            // bytes leaves [S], so Status is S. At least one byte must follow the id, or
            // GetValue's array length goes negative and throws.
            message.Data = ByteOperations.RemoveBytes(message.Data, message.Data.Length - 1);

            appResponse.Status = message.Data[0];
            appResponse.DataObjectType = DataObjectType.Cyclic;

            return appResponse;
        }

        private byte[] GetValue(byte[] data)
        {
            var rawValue = new byte[data.Length - 1];
            Array.Copy(data, 0, rawValue, 0, rawValue.Length);
            return rawValue;
        }
    }
}
