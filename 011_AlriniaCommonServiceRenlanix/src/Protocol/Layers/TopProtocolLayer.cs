/*
 * Forms the top of the layer stack. Application commands enter through ExecuteOperation, are
 * mapped to request messages and placed on this layer's own writer queue. States created by the
 * initializer receive this object as their context, so they can raise the public events that
 * report responses, device events, an unresponsive device and a ready connection. No runnable
 * factory is passed, so the loop always runs on a task.
 */
using System;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;

namespace Alrinia.Common.Service.Renlanix.Protocol.Layers
{
    public class TopProtocolLayer<TRequestMessage, TResponseMessage> : ProtocolLayer<TRequestMessage, TResponseMessage>, IDeviceProtocol,  ITopProtocolContext<TRequestMessage, TResponseMessage>
    {
        public event EventHandler<ResponseEventArgs> DataObjectReceived;
        public event EventHandler DeviceNotResponding;
        public event EventHandler<ConnectionEventArgs> CommunicationReady;
        public event EventHandler<ResponseEventArgs> ExecuteOperationResponseReceived;
        public event EventHandler<EventReceivedEventArgs> EventReceived;

        /// <summary>
        /// CommandMapper must be set before the first call. The mapped message then follows the
        /// normal writer path: a null result throws in AddToWriterQueue, and a stopped layer drops
        /// it.
        /// </summary>
        public void ExecuteOperation(IAppCommand deviceCommand)
        {
            if (CommandMapper == null)
            {
                throw new InvalidOperationException("CommandMapper cannot be null and must be set before calling the ExecuteOperation-Method");
            }

            var message = CommandMapper.MapCommandToMessage(deviceCommand);

	        AddToWriterQueue(message);
        }

        public TopProtocolLayer(ITopStateInitilizer<TRequestMessage, TResponseMessage> topStateInitilizer, IDeviceTimer deviceTimer, ExceptionContext exceptionContext = null) : base("topReader", "topWriter", deviceTimer, exceptionContext, null)
        {
            CurrenState = topStateInitilizer.CreateInitState(this);
        }

        public IDeviceCommandMapper<TRequestMessage, TResponseMessage> CommandMapper { get; set; }

        /// <summary>
        /// The Invoke methods raise their events synchronously on the calling thread. When a state
        /// calls them, that is the protocol worker, so slow handlers hold up the loop.
        /// </summary>
        public void InvokeDataObjectReceived(AppResponse message)
        {
            DataObjectReceived?.Invoke(this, new ResponseEventArgs { Result = message});
        }

        public void InvokeExecuteOperationReceived(AppResponse message)
        {
            ExecuteOperationResponseReceived?.Invoke(this, new ResponseEventArgs { Result = message });
        }

        public virtual void InvokeDeviceNotResponding()
        {
            DeviceNotResponding?.Invoke(this, EventArgs.Empty);
        }

        public virtual void InvokeCommunicationReady(ConnectionEventArgs connectionEventArgs)
        {
            CommunicationReady?.Invoke(this, connectionEventArgs);
        }

        public virtual void InvokeEventReceived(object message)
        {
            EventReceived?.Invoke(this, new EventReceivedEventArgs(message));
        }
        
    }

    /// <summary>
    /// The Invoke methods in this file fill only Result and leave Error null.
    /// </summary>
    public class ResponseEventArgs : EventArgs
    {           
        public System.Collections.Generic.IEnumerable<Exception> Error { get; set; }
        public AppResponse Result { get; set; }
    }
}
