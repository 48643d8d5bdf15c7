using System;
using System.Diagnostics.CodeAnalysis;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer
{
    /// <summary>
    /// Bytes from the asynchronous reader and connection changes of the interface both arrive as
    /// messages on the reader queue, so the states handle them in one order.
    /// </summary>
    public class RenlanixDataLinkProtocolLayer : DataLinkProtocolLayer<ProtocolMessage, ProtocolMessage>
    {
        private static readonly ILogger Logger = LoggerManager.GetLogger(nameof(RenlanixDataLinkProtocolLayer));
        private readonly AsynchronousReader _asynReader;

        public RenlanixDataLinkProtocolLayer(ICommProtocolInterface commInterface,
            IDlStateInitilizer<ProtocolMessage, ProtocolMessage> dlStateInitilizer, IDeviceTimer deviceTimer, ExceptionContext exceptionContext, IRunnableFactory runnableFactory)
            : base(commInterface, dlStateInitilizer, deviceTimer, exceptionContext, runnableFactory)
        {
            // The handler is attached before Start so the first completed read is not lost.
            _asynReader = new AsynchronousReader(commInterface, runnableFactory);
            _asynReader.ReadCompleted += AsynReaderOnReadCompleted;
            _asynReader.Start();
        }

        private void AsynReaderOnReadCompleted(object sender, RawDataEventArgs evtArgs)
        {
            var rawData = evtArgs.RawData;
            // Every completed read becomes a Data message, and the flag from IsError on the
            // received bytes lets the states tell a failed read from real data.
            AddToReaderQueue(new ProtocolMessage
            {
                Data = rawData.Data,
                MessageType = ProtocolMessageType.Data,
                IsError = IsError(rawData.Data)
            });
        }

        protected override void CommunicationInterfaceOnDisconnecting(object sender, EventArgs eventArgs)
        {
            Logger.Log("CommunicationInterfaceOnDisconnecting", LogLevel.Debug);
            // Connection changes are queued rather than handled here, which keeps them in order
            // with data already queued.
            AddToReaderQueue(new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Disconnecting
            });
        }

        protected override void CommunicationInterfaceOnConnecting(object sender, EventArgs eventArgs)
        {
            Logger.Log("CommunicationInterfaceOnConnecting", LogLevel.Debug);
            AddToReaderQueue(new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Connecting
            });
        }

        protected override void CommunicationInterfaceOnDisconnected(object sender, DeviceEventArgs deviceEventArgs)
        {
            Logger.Log("CommunicationInterfaceOnDisconnected", LogLevel.Debug);
            // Connected and Disconnected carry the device event args in Tag and their error flag
            // in IsError.
            AddToReaderQueue(new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Disconnected,
                IsError = deviceEventArgs.Error,
                Tag = deviceEventArgs
            });
        }

        protected override void CommunicationInterfaceOnConnected(object sender, DeviceEventArgs deviceEventArgs)
        {
            Logger.Log("CommunicationInterfaceOnConnected", LogLevel.Debug);
            AddToReaderQueue(new ProtocolMessage
            {
                MessageType = ProtocolMessageType.Connected,
                IsError = deviceEventArgs.Error,
                Tag = deviceEventArgs
            });
        }

        /// <summary>
        ///     The method writes the given byte array to the communication interface without waiting for an answer.
        ///     After writing the data into the communication interface, the reader queue is filled with the bytes
        ///     which have to be written to the interface.
        /// </summary>
        /// <param name="bytes">the given bytes</param>
        public override void WriteBytes(byte[] bytes)
        {
            var data = new RawData
            {
                Data = bytes,
                Offset = 0,
                Size = bytes.Length
            };            
            // Every write posts a CommandResult that echoes the sent bytes. An exception thrown by
            // the WriteAsync call is swallowed and shows up only as IsError on that message.
            try
            {
                CommunicationInterface.WriteAsync(data);
                AddToReaderQueue(new ProtocolMessage
                {
                    MessageType = ProtocolMessageType.CommandResult,
                    Data = data.Data
                });
            }
            catch (Exception)
            {
                AddToReaderQueue(new ProtocolMessage
                {
                    MessageType = ProtocolMessageType.CommandResult,
                    Data = data.Data,
                    IsError = true
                });
            }

        }

        /// <summary>
        ///     This method writes a single byte of data to the communication interface without waiting for an answer.
        /// </summary>
        /// <param name="data">the given byte</param>
        public override void WriteByte(byte data)
        {
            // Unlike WriteBytes, this posts no CommandResult, and exceptions reach the caller.
            var rd = new RawData
            {
                Data = new[] {data},
                Offset = 0,
                Size = 1
            };
            CommunicationInterface.WriteAsync(rd);
        }

        /// <summary>
        ///     The method checks the length of the received data and tries to read these bytes from the interface.
        ///     After reading the data, the data is added to the reader queue of the DataLinkProtocolLayer.
        /// </summary>
        public override void ReadBytes(int size, int timeout)
        {
            // No read is started while the interface is disconnecting and nothing is queued, so
            // only a running state timer moves the state machine on.
            if (CommunicationInterface.IsDisconnecting)
            {
                return;
            }
            _asynReader.ReadAsync(size);
        }

        /// <summary>
        ///     The method reads a single byte from the communication interface and adds the result to the reader queue.
        /// </summary>
        public override void ReadByte()
        {
            if (CommunicationInterface.IsDisconnecting)
            {
                return;
            }
            _asynReader.ReadAsync(1);
        }

        public override void ReadByte([SuppressMessage("ReSharper", "UnusedParameter.Global")] int timeout)
        {
            if (CommunicationInterface.IsDisconnecting)
            {
                return;
            }
            _asynReader.ReadAsync(1);
        }

        public override bool CancelRead()
        {
            // Clears the queued messages first, then the reader's pending input; the result is
            // whatever ClearReaderInput reports.
            ClearReaderQueue();
            return _asynReader.ClearReaderInput();
        }

        public override void Stop()
        {
            Logger.Log("StopAsync RenlanixDataLinkLayer....", LogLevel.Debug);
            // Handlers are detached first so no connection message is queued while the base layer
            // stops; the reader is stopped last.
            CommunicationInterface.Connected -= CommunicationInterfaceOnConnected;
            CommunicationInterface.Disconnected -= CommunicationInterfaceOnDisconnected;
            CommunicationInterface.Connecting -= CommunicationInterfaceOnConnecting;
            CommunicationInterface.Disconnecting -= CommunicationInterfaceOnDisconnecting;
            base.Stop();
            Logger.Log("StopAsync AsyncReader....", LogLevel.Debug);
            _asynReader.Stop();
        }
    }
}
