/*
 * Maps a remote-control request reply. A message already flagged as an error returns with only the
 * id and the error flag set. Otherwise Data[0] is the status and Data[1] the result, and anything
 * but 0xAA sets Error with the byte's decimal text as ErrorMessage.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper
{
	internal class ResponseGetRemoteControlCommandMapper : TelegrammMapper
	{
    private const int Accepted = 0xAA;
		public override AppResponse ToAppResponse([NotNull]ProtocolMessage message)
		{
			if (message == null) throw new ArgumentNullException(nameof(message));
      var appResponse = new AppResponseGetRemoteControlCommand
			{
				ResponseId = message.CommandId,
				Error = message.IsError
			};
			if (appResponse.Error) return appResponse;
			// Needs at least two payload bytes; fewer throws IndexOutOfRangeException.
			appResponse.Status = message.Data[0];
			byte result = message.Data[1];
			if (result != Accepted)
			{
				appResponse.Error = true;
				appResponse.ErrorMessage = result.ToString();
			}
			return appResponse;
		}
	}
}
