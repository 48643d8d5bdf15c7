using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.ResponseCheckLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.UserLevelLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ModbusLayers.DataLinkLayer;
using Alrinia.Common.Service.Renlanix.Protocol.States;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    public class ProtocolLayerStateTests
    {
        /// <summary>A layer's context as its worker loop sees it: queues, the state and what went up.</summary>
        private sealed class Context : IDlProtocolContext<ProtocolMessage, ProtocolMessage>
        {
            public readonly Queue<ProtocolMessage> Reader = new Queue<ProtocolMessage>();
            public readonly Queue<ProtocolMessage> Writer = new Queue<ProtocolMessage>();
            public readonly List<ProtocolMessage> Up = new List<ProtocolMessage>();
            public IProtocolLayerState<ProtocolMessage, ProtocolMessage> State;
            public void PutUp(ProtocolMessage message) => Up.Add(message);
            public void PutDown(ProtocolMessage message) { }
            public ProtocolMessage PeekReaderQueue() => Reader.Peek();
            public ProtocolMessage ReadReaderQueue() => Reader.Dequeue();
            public ProtocolMessage PeekWriterQueue() => Writer.Count > 0 ? Writer.Peek() : null;
            public ProtocolMessage ReadWriterQueue() => Writer.Count > 0 ? Writer.Dequeue() : null;
            public bool IsWriterQueueEmpty => Writer.Count == 0;
            public bool IsReaderQueueEmpty => Reader.Count == 0;
            public void StartTimer(int msec) { }
            public void StopTimer() { }
            public void ChangeState(IProtocolLayerState<ProtocolMessage, ProtocolMessage> state) => State = state;
            public void ClearQueues() => Reader.Clear();
            public void ClearReaderQueue() => Reader.Clear();
            public void ClearWriterQueue() { }
            public object SharedObject { get; set; }
            public void WriteBytes(byte[] data) { }
            public void WriteByte(byte data) { }
            public void ReadBytes(int size, int timeout) { }
            public void ReadByte() { }
            public void ReadByte(int timeout) { }
            public bool CancelRead() => false;
            public bool IsDisconnecting => false;
        }

        [Fact]
        public void ResponseCheckShutdown_TakesAnArrivingMessageOffTheQueue()
        {
            var context = new Context();
            context.Reader.Enqueue(new ProtocolMessage { MessageType = ProtocolMessageType.Disconnected });
            var state = new ResponseLayerStateDlShutdown(context);

            state.OnReaderQueue(context.PeekReaderQueue());

            Assert.True(context.IsReaderQueueEmpty);
            Assert.Empty(context.Up);

            // A command sent after the shutdown is dropped too, so it does not block the writer queue.
            context.Writer.Enqueue(new ProtocolMessage { MessageType = ProtocolMessageType.Data, Data = new byte[] { 1 } });
            state.OnWriterQueue(context.PeekWriterQueue());
            Assert.True(context.IsWriterQueueEmpty);
        }

        [Fact]
        public void FailedLevelRestoreAfterFtp_ReturnsToChanged_SoWritesFlowAgain()
        {
            var context = new Context();
            // CmdPw reply with result code 0 instead of 0xAA.
            context.Reader.Enqueue(new ProtocolMessage { MessageType = ProtocolMessageType.Data, Data = new byte[] { 0x22, 0x05, 0, 3, 0 } });

            new UserLevelLayerResetLevelAfterCompleted(context) { CurrentUserLevel = RenlanixUserLevel.Service }.OnReaderQueue(context.PeekReaderQueue());

            Assert.True(context.IsReaderQueueEmpty);
            Assert.Equal(RenlanixUserLevel.Service, Assert.IsType<UserLevelLayerChanged>(context.State).CurrentUserLevel);
        }

        [Fact]
        public void FailedWriteConfirmation_GoesUpAsFailedData_AndTheLinkWaitsForTheNextTelegram()
        {
            var profibus = new Context();
            var modbus = new Context();
            foreach (var context in new[] { profibus, modbus })
            {
                context.Reader.Enqueue(new ProtocolMessage { MessageType = ProtocolMessageType.CommandResult, Data = new byte[] { 1, 2 }, IsError = true });
            }

            new ProfibusDataLinkStateCommandResult(profibus).OnReaderQueue(profibus.PeekReaderQueue());
            new ModbusDataLinkStateCommandResult(modbus).OnReaderQueue(modbus.PeekReaderQueue());

            Assert.IsType<ProfibusDataLinkStateWriteData>(profibus.State);
            Assert.IsType<ModbusDataLinkStateWriteData>(modbus.State);
            foreach (var context in new[] { profibus, modbus })
            {
                Assert.True(context.IsReaderQueueEmpty);
                var up = Assert.Single(context.Up);
                Assert.True(up.IsError);
                Assert.Equal(ProtocolMessageType.Data, up.MessageType);
            }
        }
    }
}
