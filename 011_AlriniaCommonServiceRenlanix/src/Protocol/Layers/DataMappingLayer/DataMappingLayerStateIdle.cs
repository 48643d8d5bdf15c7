/*
 * Waits for a connection. Each incoming message is read from the reader queue. A Connected message
 * switches the layer to the connected state and announces readiness with connection info built
 * from the first two payload bytes. Disconnects and communication-error events only report the
 * device as not responding, and any other message has no effect.
 */
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataMappingLayer {
  internal class DataMappingLayerStateIdle : DataMappingLayerStateBase {
    private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(DataMappingLayerStateIdle));

	  public DataMappingLayerStateIdle(ITopProtocolContext<ProtocolMessage, ProtocolMessage> protocolContext) :
      base(protocolContext) { }

    public override void OnReaderQueue(ProtocolMessage message) {
      ProtocolContext.ReadReaderQueue();
		if (message.MessageType == ProtocolMessageType.Disconnected)
		{
			Logger.Log(Name + ": ON DISCONNECTED", LogLevel.Debug);
			ProtocolContext.InvokeDeviceNotResponding();
			return;
		}
		if (message.MessageType == ProtocolMessageType.Connected)
		{
			Logger.Log(Name + ": ON CONNECTED", LogLevel.Debug);
			// The state is switched before the readiness notice, so the layer is already connected
			// when listeners are told.
			ChangeState(new DataMappingLayerStateConnected(ProtocolContext));
			ConnectionEventArgs connectionInfo = CreateConnectionInfo(message.Data);
			ProtocolContext.InvokeCommunicationReady(connectionInfo);
			return;
		}

		if (message.MessageType == ProtocolMessageType.Event && message.MessageSubType == ProtocolMessageSubType.CommunicationError)
		{
			ProtocolContext.InvokeDeviceNotResponding();
		}
    }

    /// <summary>
    /// Formats the first two bytes as two-digit decimals joined by a dot, e.g. bytes 3 and 12 give
    /// "03.12". A null payload or one with fewer than two bytes yields a default
    /// ConnectionEventArgs.
    /// </summary>
    private ConnectionEventArgs CreateConnectionInfo(byte[] data) {
      if (data == null || data.Length < 2) return new ConnectionEventArgs();
      return new ConnectionEventArgs($"{data[0]:00}.{data[1]:00}");
    }
  }
}
