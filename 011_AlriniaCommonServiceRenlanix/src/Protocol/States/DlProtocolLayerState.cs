/*
 * Base state for the lowest protocol layer's state machine, bound to a context that also reads and
 * writes bytes. Each helper forwards directly to the context for state changes, the timer, byte
 * reads and writes, queue reads and peeks, passing messages up or down, and clearing the queues.
 * The lifecycle hooks only write a debug log line, so a subclass must add any work itself.
 */
using System;
using Alrinia.Common.Service.Renlanix.Logging;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;

namespace Alrinia.Common.Service.Renlanix.Protocol.States
{

    public abstract class DlProtocolLayerState<TRequestMessage, TResponseMessage> : ProtocolLayerState<IDlProtocolContext<TRequestMessage, TResponseMessage>, TRequestMessage, TResponseMessage>
    {
       
        private readonly ILogger _logger = LoggerManager.GetLogger("DLProtocolLayerState");


        protected DlProtocolLayerState(IDlProtocolContext<TRequestMessage, TResponseMessage> protocolContext)
        {
            // A state cannot exist without a context, because every helper dereferences it.
            if (protocolContext == null)
                throw new ArgumentNullException("protocolContext");
            this.ProtocolContext = protocolContext;
        }

        public override void OnTimer()
        {
            // Name is not overridden in this class, so it is whatever a subclass or caller set. A
            // null name logs just ": OnTimer".
            this._logger.LogDebug(this.Name + ": OnTimer");
        }

        /// <summary>
        /// This hook only logs. Unlike MlDefaultState.OnStop, it does not call StopTimer.
        /// </summary>
        public override void OnStop()
        {
            this._logger.LogDebug(this.Name + ": OnStop");
        }

        public override void OnStart()
        {
            this._logger.LogDebug(this.Name + ": OnStart");
        }

        protected void ChangeState(IProtocolLayerState<TRequestMessage, TResponseMessage> newState)
        {
            // Rejects null before handing the new state to the context, which performs the switch.
            if (newState == null)
                throw new ArgumentNullException("newState");
            this.ProtocolContext.ChangeState(newState);
        }

        protected void StartTimer(int msec)
        {
            this.ProtocolContext.StartTimer(msec);
        }

        protected void StopTimer()
        {
            this.ProtocolContext.StopTimer();
        }

        protected void WriteBytes(byte[] data)
        {
            this.ProtocolContext.WriteBytes(data);
        }

        protected void ReadBytes(int length, int timeout = 0)
        {
            this.ProtocolContext.ReadBytes(length, int.MaxValue);
        }

        protected void ReadByte()
        {
            this.ProtocolContext.ReadByte(int.MaxValue);
        }

        protected TResponseMessage ReadReaderQueue()
        {
            return this.ProtocolContext.ReadReaderQueue();
        }

        protected TRequestMessage ReadWriterQueue()
        {
            return this.ProtocolContext.ReadWriterQueue();
        }

        protected TResponseMessage PeekReaderQueue()
        {
            return this.ProtocolContext.PeekReaderQueue();
        }

        protected TRequestMessage PeekWriterQueue()
        {
            return this.ProtocolContext.PeekWriterQueue();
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
    }
}
