/*
 * Wraps a change-directory result in an FTP data ProtocolMessage whose Tag holds an
 * AppResponseChangeDirectory carrying the request path, the error flag and the command id as its
 * response id.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	class ChangeDirectoryRespoonseBuilder : ResponseBuilder
		{
		public override ProtocolMessage Create(ResponseBuilderContext context)
			{
			var message =new ProtocolMessage()
				{
				MessageType = ProtocolMessageType.Data
				,MessageSubType = ProtocolMessageSubType.Ftp,
				IsError = context.IsError
				};
			var response =new AppResponseChangeDirectory()
				{
				Path = context.Path,
				Error = context.IsError,
				ResponseId = context.CommandId
				};
			message.Tag =response;
			return message;
			}
		}
	}
