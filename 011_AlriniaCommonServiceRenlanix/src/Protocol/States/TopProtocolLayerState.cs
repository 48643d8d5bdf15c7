/*
 * Base state for the top protocol layer, bound to a top layer context. Its helpers forward to the
 * context for queue access, passing messages up or down, clearing queues and switching state. The
 * lifecycle hooks only log, and the name comes from ToString.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{
   
    
    public abstract class TopProtocolLayerState<TRequestMessage, TResponseMessage> : ProtocolLayerState<ITopProtocolContext<TRequestMessage, TResponseMessage>, TRequestMessage, TResponseMessage>
    {
        private readonly ILogger _logger = LoggerManager.GetLogger("TopProtocolLayerState");

        protected TopProtocolLayerState(ITopProtocolContext<TRequestMessage, TResponseMessage> protocolContext)
        {
            if (protocolContext == null)
                throw new ArgumentNullException("protocolContext");
            this.ProtocolContext = protocolContext;
        }

        public override string Name { get {
               return ToString();
            } }

        public override void OnTimer()
        {
            this._logger.LogDebug(this.Name + ": OnTimer");
        }

        /// <summary>
        /// This hook only logs. Unlike MlDefaultState, it does not call StopTimer, and this class
        /// has no timer helpers at all.
        /// </summary>
        public override void OnStop()
        {
            this._logger.LogDebug(this.Name + ": OnStop");
        }

        public override void OnStart()
        {
            this._logger.LogDebug(this.Name + ": OnStart");
        }

        /// <summary>
        /// Takes the next request off the writer queue and passes it down in one step. It is meant
        /// for when the writer queue holds a message; what happens on an empty queue depends on the
        /// context's ReadWriterQueue, so check IsWriterQueueEmpty first if unsure.
        /// </summary>
        protected void ForwardDown()
        {
            var message = ProtocolContext.ReadWriterQueue();
            ProtocolContext.PutDown(message);
        }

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

        protected void ChangeState(IProtocolLayerState<TRequestMessage, TResponseMessage> newState)
        {
            // Null is rejected before the context switches to the new state.
            if (newState == null)
                throw new ArgumentNullException("newState");
            this.ProtocolContext.ChangeState(newState);
        }

        
    }
}
