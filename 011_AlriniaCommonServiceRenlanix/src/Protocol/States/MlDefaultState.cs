/*
 * Abstract base for protocol layer states that work on a context carrying request and response
 * messages. It takes the context in its constructor and passes every queue, forwarding,
 * state-change and timer helper straight to it, so subclasses hold no queues or timers of their
 * own. The default lifecycle handlers only log, except OnStop, which also stops the context's
 * timer.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
 
    public abstract class MlDefaultState<TRequestMessage, TResponseMessage> : ProtocolLayerState<IProtocolContext<TRequestMessage, TResponseMessage>, TRequestMessage, TResponseMessage>
    {
        
        /// <summary>
        /// The logger name is fixed, so every subclass logs under the same name, and entries are
        /// told apart by the Name prefix.
        /// </summary>
        private readonly ILogger _logger = LoggerManager.GetLogger("MlDefaultState");

        protected MlDefaultState(IProtocolContext<TRequestMessage, TResponseMessage> protocolContext)
        {
            if (protocolContext == null)
                throw new ArgumentNullException("protocolContext");
            this.ProtocolContext = protocolContext;
        }

        /// <summary>
        /// Name comes from ToString, which gives the runtime type name unless a subclass overrides
        /// it.
        /// </summary>
        public override string Name { get {
                return ToString();
            } }

        /// <summary>
        /// Only logs; a subclass that needs a timeout action overrides it.
        /// </summary>
        public override void OnTimer()
        {
            this._logger.LogDebug(string.Format("{0} : OnTimer at {1}", this.Name, DateTime.Now));
        }

        public override void OnStop()
        {
            this._logger.LogDebug(this.Name + ": OnStop");
            this.StopTimer();
        }

        public override void OnStart()
        {
            this._logger.LogDebug(this.Name + ": OnStart");
        }

        /// <summary>
        /// ForwardDown and PutDown, like ForwardUp and PutUp, make the same context call.
        /// </summary>
        protected void ForwardDown(TRequestMessage message)
        {
            ProtocolContext.PutDown(message);
        }

        protected void ForwardUp(TResponseMessage message)
        {
            ProtocolContext.PutUp(message);
        }

        /// <summary>
        /// Read removes the head message from a queue while Peek leaves it in place; what either
        /// returns on an empty queue depends on the context.
        /// </summary>
        protected TResponseMessage ReadReaderQueue()
        {
            return ProtocolContext.ReadReaderQueue();
        }

        protected TRequestMessage ReadWriterQueue()
        {
            return ProtocolContext.ReadWriterQueue();
        }

        protected TResponseMessage PeekReaderQueue()
        {
            return ProtocolContext.PeekReaderQueue();
        }

        protected TRequestMessage PeekWriterQueue()
        {
            return ProtocolContext.PeekWriterQueue();
        }

        public bool IsWriterQueueEmpty
        {
            get
            {
                return this.ProtocolContext.IsWriterQueueEmpty;
            }
        }

        protected void PutUp(TResponseMessage message)
        {
            this.ProtocolContext.PutUp(message);
        }

        protected void PutDown(TRequestMessage message)
        {
            this.ProtocolContext.PutDown(message);
        }

        protected void ClearQueues()
        {
            this.ProtocolContext.ClearQueues();
        }

        /// <summary>
        /// Null is rejected here before the context is asked to switch states.
        /// </summary>
        protected void ChangeState(IProtocolLayerState<TRequestMessage, TResponseMessage> newState)
        {
            if (newState == null)
                throw new ArgumentNullException("newState");
            this.ProtocolContext.ChangeState(newState);
        }

        protected void StartTimer(int msec)
        {
            this._logger.LogDebug(string.Format("{0} StartAsync Timer at {1} => {2} msec", this.Name, DateTime.Now, msec));
            this.ProtocolContext.StartTimer(msec);
        }

        protected void StopTimer()
        {
            
            this.ProtocolContext.StopTimer();
        }
    }
    
}
