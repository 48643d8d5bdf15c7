/*
 * Pairs the protocol layer state to switch to with the action that sends the telegram starting it.
 * Each NextStateAndCommandBuilder subclass produces one such pair from a command, the protocol
 * context and the FTP layer context.
 */
using System;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Switch
	{
	public class NextStateAndCommand
		{
		public IProtocolLayerState<ProtocolMessage, ProtocolMessage> State { get; set; }
		public Action FtpCommand { get; set; }
		}

	public abstract class NextStateAndCommandBuilder
		{
		public abstract NextStateAndCommand Create
			(IAppFtpCommand commando
			,IProtocolContext<ProtocolMessage,ProtocolMessage> protocolContext
			,FtpLayerContext context);
		}
	}
