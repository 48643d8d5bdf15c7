/*
 * Handles traffic while the link is up. Each incoming message is taken from the reader queue and
 * routed by type and subtype: it may end the session, report a dead device, go to a Modbus or FTP
 * handler, or be mapped to an application response and raised as an event. Outgoing messages are
 * taken from the writer queue and passed down. A disconnect puts the layer back into the idle
 * state.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Attributes;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.FtpMessageHandler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer.ResponseMapper;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer
{
	internal class DataMappingLayerStateConnected : DataMappingLayerStateBase
	{
		
		private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DataMappingLayerStateConnected));
		public DataMappingLayerStateConnected(ITopProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :  base(protocolContext)
		{
			
		}

		public override void OnReaderQueue([NotNull] ProtocolMessage message)
		{ 
			if (message == null) throw new ArgumentNullException(nameof(message));
			// Called before any check, so it runs for every branch below, including the early
			// returns.
			ProtocolContext.ReadReaderQueue();
			// Both Disconnected and Disconnecting end the session here, while the idle state
			// reacts only to Disconnected.
			if (message.MessageType == ProtocolMessageType.Disconnected ||
			    message.MessageType == ProtocolMessageType.Disconnecting)
			{
				Logger.Log(Name + ": ON DISCONNECTED", LogLevel.Debug);
				ProtocolContext.InvokeDeviceNotResponding();
				ChangeState(new DataMappingLayerStateIdle(ProtocolContext) );
				return;
			}

			// A communication-error event reports the device as not responding but, unlike a
			// disconnect, keeps this state.
			if (IsCommunicationBroken(message))
			{
				ProtocolContext.InvokeDeviceNotResponding();
				return;
			}

			// Modbus messages are dispatched before the Data type check, so they reach their
			// handler whatever their MessageType is.
			if (message.MessageSubType == ProtocolMessageSubType.Modbus)
			{
				IMessageHandler handler = ModbusMessageHandlerFactory.GetHandler(message.Tag, ProtocolContext);
				var tagStations = message.Tag;
				handler.Handle(tagStations);
				return;
			}
		    // Any other non-data message is logged and dropped.
		    if (message.MessageType != ProtocolMessageType.Data)
		    {
			    Logger.Log($"{Name} : unexpected data type at this position {message.MessageType}", LogLevel.Debug);
			    return;
		    }
			Logger.Log(Name + ": OnData...", LogLevel.Debug);
			
		    if (message.MessageSubType == ProtocolMessageSubType.Ftp)
		    {
			  IMessageHandler handler = FtpMessageHandlerFactory.GetHandler(message.Tag, ProtocolContext);
			    var tag = message.Tag;
			    handler.Handle(tag);
			    return;
		    }

		    // Remaining data goes through the command mapper. Raw-value updates are raised as
		    // data-object events and every other response as an operation result.
		    AppResponse responseMessage = ProtocolContext.CommandMapper.MapMessageToCommandResponse(message);
			if (responseMessage is AppResponseUpdateDataObjectRawValue)
			{
				ProtocolContext.InvokeDataObjectReceived(responseMessage);
			}
			else
			{
				ProtocolContext.InvokeExecuteOperationReceived(responseMessage);
			}
		}

		private static bool IsCommunicationBroken(ProtocolMessage message)
		{
			return message.MessageType == ProtocolMessageType.Event && message.MessageSubType == ProtocolMessageSubType.CommunicationError;
		}

		/// <summary>
		/// Outgoing messages are read from the writer queue and handed to PutDown unchanged.
		/// </summary>
		public override void OnWriterQueue(ProtocolMessage message)
		{
			Logger.Log(Name + ": OnData...", LogLevel.Debug);
			ProtocolContext.ReadWriterQueue();
			PutDown(message);
		}
	}
}
