/*
 * Base state for the top data-mapping layer. Both queue callbacks only write a debug line with the
 * state name and leave the message alone, so a subclass that does not override one of them neither
 * reads that queue nor forwards anything.
 */
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class DataMappingLayerStateBase : TopProtocolLayerState<ProtocolMessage, ProtocolMessage>
	{
		private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DataMappingLayerStateBase));

		/// <summary>
		/// Protected, so only subclass states are created from it.
		/// </summary>
		protected DataMappingLayerStateBase(ITopProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) : base(
			protocolContext)
		{
		}

		public override void OnReaderQueue(ProtocolMessage message)
		{
			Logger.Log(Name + ": OnReaderQueue", LogLevel.Debug);
			
		}
		public override void OnWriterQueue(ProtocolMessage message)
		{
			Logger.Log(Name + ": OnWriterQueue", LogLevel.Debug);
		}

	}
}
