/*
 * Wraps a write-file result in an FTP data ProtocolMessage whose Tag holds an AppResponseWriteFile
 * carrying the request path, the error flag and the command id as its response id.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	class WriteFileResponseBuilder : ResponseBuilder
		{
		public override ProtocolMessage Create(ResponseBuilderContext context)
			{
			var message =new ProtocolMessage()
				{
				MessageType = ProtocolMessageType.Data
				,MessageSubType = ProtocolMessageSubType.Ftp,
				IsError = context.IsError
				};
			var response =new AppResponseWriteFile()
				{
				Error = context.IsError,
				Path = context.Path,
				ResponseId = context.CommandId
				};
			message.Tag =response;
			return message;
			}
		}
	}
