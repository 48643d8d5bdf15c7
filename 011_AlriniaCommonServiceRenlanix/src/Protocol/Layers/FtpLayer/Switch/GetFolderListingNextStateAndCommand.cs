/*
 * Builds the next state for a get-folder-listing command: a new FtpLayerGetFolderListing state,
 * paired with a deferred action. When invoked, that action builds the get-folder-listing telegram
 * and pushes it down through the protocol context. Nothing is sent until the caller runs the
 * action.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
	{
	public class GetFolderListingNextStateAndCommand : NextStateAndCommandBuilder
		{
		public override NextStateAndCommand Create
			(IAppFtpCommand commando
			,IProtocolContext<ProtocolMessage,ProtocolMessage> protocolContext
			,FtpLayerContext context)
			{
			NextStateAndCommand result =new NextStateAndCommand
				{
				State = new FtpLayerGetFolderListing(protocolContext ,context)
				,FtpCommand = () =>
					{
					// The lambda reads context.ConnectionId when it runs, not when Create is
					// called.
					ProtocolMessage ftpConnectMessage =ObexFtpTelegramBuilder.CreateGetFolderListingCommando(context.ConnectionId);
					protocolContext.PutDown(ftpConnectMessage);
					}
				};
			return result;
			}

		private static readonly ILogger Logger =LoggerManager.GetLogger("GetFolderListingNextStateAndCommand");
		}
	}
