/*
 * Maps a parameter write reply. The payload is read as data-type bytes, then a data object id,
 * then a one-byte result, and each is stripped from message.Data in turn, so the message keeps
 * only what follows the result. The reply class depends on the message subtype.
 */
using System;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class ResponseWriteDataObjectRawValueMapper : TelegrammMapper
	{
		public override AppResponse ToAppResponse(ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
			var appResponse = CreateResponseTelegramm(message.MessageSubType);
			appResponse.ResponseId = message.CommandId;
			appResponse.Error = message.IsError;
			if (appResponse.Error) return appResponse;
      message.Data = MapperHelper.RemoveDataTypeBytes(message.Data);
			appResponse.DataObjectId = MapperHelper.GetDataObjectId(message.Data);
      message.Data = MapperHelper.RemoveDataObjectId(message.Data);
      byte result = message.Data[0];
      message.Data = MapperHelper.RemoveResult(message.Data);
			// Here 0 means success, unlike the 0xAA accepted code of the command mappers. A
			// nonzero result puts its decimal text in ErrorDetails and the resolver's text id in
			// ErrorMessage: result 1 gives the no-permission id, and e.g. 3 gives an empty string.
			if (result != 0)
			{
				appResponse.Error = true;
				string resultAsString = result.ToString();
				appResponse.ErrorDetails = resultAsString;
				appResponse.ErrorMessage = DeviceErrorResolver.GetMessageId(resultAsString);
			}
			appResponse.DataObjectType = DataObjectType.Parameter;
			return appResponse;
		}

		/// <summary>
		/// CommandoParameterResponse gets its own response class; every other subtype falls back to
		/// the plain write-data-object response.
		/// </summary>
		private static AppDataObjectResponse CreateResponseTelegramm(ProtocolMessageSubType messageSubType)
		{
			switch (messageSubType)
			{
				case ProtocolMessageSubType.CommandoParameterResponse: return new AppResponseCommandoParameter();
			}
			return new AppResponseWriteDataObject();
		}
	}
}
