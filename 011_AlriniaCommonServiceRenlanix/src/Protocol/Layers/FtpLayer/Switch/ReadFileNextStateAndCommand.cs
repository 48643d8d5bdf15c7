/*
 * Builds the next state for a read-file command: a new FtpLayerReadFile state and a deferred
 * action that sends a get-folder-listing telegram for the connection. This is the same telegram
 * that GetFolderListingNextStateAndCommand sends. The file name taken from the command path is
 * only logged here.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
	{
	public class ReadFileNextStateAndCommand :NextStateAndCommandBuilder
		{
		public override NextStateAndCommand Create
			(IAppFtpCommand commando
			,IProtocolContext<ProtocolMessage,ProtocolMessage> protocolContext
			,FtpLayerContext context)
			{
			AppCommandReadFile command =commando as AppCommandReadFile;

			// Any other command type, or null, throws ArgumentException. Passing this check
			// guarantees that the cast above produced a non-null command.
			if (!(commando is AppCommandReadFile))
				{
				throw new ArgumentException("invalid type of commando parameter");
				}

			string fileName =FtpLayerBase.GetFileName(command.Path);
			Logger.LogDebug("file name " +fileName);
			NextStateAndCommand result =new NextStateAndCommand
				{
				State = new FtpLayerReadFile(protocolContext ,context)
				,FtpCommand = () =>
					{
					// The connection id is read when the action runs, not when Create is called.
					ProtocolMessage ftpConnectMessage =ObexFtpTelegramBuilder.CreateGetFolderListingCommando(context.ConnectionId);
					protocolContext.PutDown(ftpConnectMessage);
					}
				};
			return result;
			}

		private static readonly ILogger Logger =LoggerManager.GetLogger("ReadFileNextStateAndCommand");
		}
	}
