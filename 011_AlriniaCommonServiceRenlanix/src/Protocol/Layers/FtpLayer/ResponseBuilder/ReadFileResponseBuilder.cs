/*
 * Wraps a read-file result in an FTP data ProtocolMessage whose Tag holds an AppResponseReadFile
 * carrying the path, the error flag, the response id, the cancel flag and the received bytes.
 */
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.ResponseBuilder
	{
	class ReadFileResponseBuilder : ResponseBuilder
		{
		public override ProtocolMessage Create(ResponseBuilderContext context)
			{
			var message =new ProtocolMessage()
				{
			    MessageType = ProtocolMessageType.Data,
			    MessageSubType = ProtocolMessageSubType.Ftp,
			    IsError = context.IsError
				};
			var response =new AppResponseReadFile()
				{
				Path = context.Path
				};
			// If no buffer was supplied, Data keeps its default value. Otherwise it receives an
			// array copy of the buffer.
			if (context.InputBuffer != null)
				{
				response.Data = context.InputBuffer.ToArray();
				}
			response.ResponseId = context.CommandId;
			response.Error = context.IsError;
			// Among the builders shown, only this one forwards the cancel flag.
			response.IsCancelled = context.IsCancelled;
			message.Tag =response;
			return message;
			}
		}
	}
