/*
 * Abstract base for a data-link layer that sits on a communication interface and also acts as the
 * context its states work against. The constructor binds the interface's four connection events to
 * abstract handlers and asks the state initializer for the first state, passing the layer itself.
 * Stop undoes that event binding. Subclasses supply the byte-level write, read and cancel
 * operations that the context interface exposes.
 */
using System;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.States;
using ICommProtocolInterface = Alrinia.Common.Service.Renlanix.IO.ICommProtocolInterface;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public abstract class DataLinkProtocolLayer<TRequestMessage, TResponseMessage> : ProtocolLayer<TRequestMessage, TResponseMessage>,
                                                                                     IDlProtocolContext<TRequestMessage, TResponseMessage>
    {
        protected abstract void CommunicationInterfaceOnDisconnecting(object sender, EventArgs eventArgs);
        protected abstract void CommunicationInterfaceOnConnecting(object sender, EventArgs eventArgs);
        protected abstract void CommunicationInterfaceOnDisconnected(object sender, DeviceEventArgs deviceEventArgs);
        protected abstract void CommunicationInterfaceOnConnected(object sender, DeviceEventArgs deviceEventArgs);
        public abstract void WriteBytes(byte[] bytes);
        public abstract void WriteByte(byte data);
        public abstract void ReadBytes(int size, int timeout);
        public abstract void ReadByte();
        public abstract void ReadByte(int timeout);
        public abstract bool CancelRead();

        public ICommProtocolInterface CommunicationInterface { get; }

        /// <summary>
        /// commInterface must not be null and is checked before anything is subscribed. The fixed
        /// names "dlReader" and "dlWriter" passed to the base presumably label this layer's two
        /// queues.
        /// </summary>
        protected DataLinkProtocolLayer(ICommProtocolInterface commInterface, IDlStateInitilizer<TRequestMessage, TResponseMessage> dlStateInitilizer,
                                        Client.Modules.Utils.Common.Logic.Timer.IDeviceTimer deviceTimer, ExceptionContext exceptionContext = null, IRunnableFactory runnableFactory = null)
            : base("dlReader", "dlWriter", deviceTimer, exceptionContext, runnableFactory)
        {
            if (commInterface == null)
            {
                throw new ArgumentNullException("commInterface");
            }

            CommunicationInterface = commInterface;

            // The handlers are subscribed here and removed again in Stop, so every handler added
            // in this constructor has a matching removal.
            CommunicationInterface.Connected += CommunicationInterfaceOnConnected;
            CommunicationInterface.Disconnected += CommunicationInterfaceOnDisconnected;
            CommunicationInterface.Connecting += CommunicationInterfaceOnConnecting;
            CommunicationInterface.Disconnecting += CommunicationInterfaceOnDisconnecting;

            // The initial state is created last, after the interface is stored and wired, because
            // the initializer receives this half-built layer as its context.
            CurrenState = dlStateInitilizer.CreateInitState(this);
        }

        /// <summary>
        /// Treats both a null array and an empty array as a failed read or write.
        /// </summary>
        protected static bool IsError(byte[] data)
        {
            return data == null || data.Length == 0;
        }

        public bool IsDisconnecting
        {
            get { return CommunicationInterface.IsDisconnecting; }
        }

        public override void Stop()
        {
            base.Stop();

            // The events are unsubscribed after base.Stop so the handlers stay attached while the
            // base shuts down.
            CommunicationInterface.Connected -= CommunicationInterfaceOnConnected;
            CommunicationInterface.Disconnected -= CommunicationInterfaceOnDisconnected;
            CommunicationInterface.Connecting -= CommunicationInterfaceOnConnecting;
            CommunicationInterface.Disconnecting -= CommunicationInterfaceOnDisconnecting;
        }
    }
}
