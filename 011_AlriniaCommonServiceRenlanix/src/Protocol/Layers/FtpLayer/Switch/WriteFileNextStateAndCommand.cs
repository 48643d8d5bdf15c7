/*
 * Builds the next state for a write-file command. A write-file command chain is created up front
 * from the connection id, the command and the maximum packet length. That one chain is handed both
 * to the new FtpLayerWriteFile state and to the deferred action, which initializes the chain and
 * pushes its first telegram down through the protocol context.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
	{
	public class WriteFileNextStateAndCommand : NextStateAndCommandBuilder
		{
		public override NextStateAndCommand Create
			(IAppFtpCommand commando
			,IProtocolContext<ProtocolMessage,ProtocolMessage> protocolContext
			,FtpLayerContext context)
			{
			AppCommandWriteFile command =commando as AppCommandWriteFile;

			// The as-cast turns both a null command and a wrong command type into
			// ArgumentException.
			if (command == null)
				{
				throw new ArgumentException("invlaid type of commando parameter");
				}

			string fileName =FtpLayerBase.GetFileName(command.Path);
			Logger.LogDebug("file name " +fileName);
			// Unlike the deferred read and listing telegrams, the chain captures the connection id
			// and the packet length now, at Create time.
			CmdChain.FtpCommandChain ftpCommandChain =
				FtpLayerBase.CreateWriteFileCommando(context.ConnectionId ,command ,context.MaxPacketLength);

			NextStateAndCommand result =new NextStateAndCommand
				{
				State = new FtpLayerWriteFile(protocolContext ,context)
					{
					FtpCommandChain = ftpCommandChain
					}
				,FtpCommand = () =>
					{
					// Running the action again re-initializes the same chain object that the state
					// also holds.
					ftpCommandChain.Init();
					FtpProtocolMessage message =ftpCommandChain.GetNext();
					protocolContext.PutDown(message.ProtocolMessage);
					}
				};
			return result;
			}

		private static readonly ILogger Logger =LoggerManager.GetLogger("WriteFileNextStateAndCommand");
		}
	}
