using System.Collections.Generic;
using Alrinia.Common.Service.Renlanix.Protocol.Commands;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.Context;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.CmdChain;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Handler;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.FtpLayer.Responses;
using Alrinia.Common.Service.Renlanix.Protocol.Messages;
using Alrinia.Common.Service.Renlanix.Protocol.ServiceModel;
using Alrinia.Common.Service.Renlanix.Protocol.States;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    public class CommandFailedResponseHandlerTests
    {
        private sealed class Context : IProtocolContext<ProtocolMessage, ProtocolMessage>
        {
            public readonly List<ProtocolMessage> Up = new List<ProtocolMessage>();
            public readonly List<ProtocolMessage> Down = new List<ProtocolMessage>();
            public void PutUp(ProtocolMessage message) => Up.Add(message);
            public void PutDown(ProtocolMessage message) => Down.Add(message);
            public ProtocolMessage PeekReaderQueue() => null;
            public ProtocolMessage ReadReaderQueue() => null;
            public ProtocolMessage PeekWriterQueue() => null;
            public ProtocolMessage ReadWriterQueue() => null;
            public bool IsWriterQueueEmpty => true;
            public bool IsReaderQueueEmpty => true;
            public void StartTimer(int msec) { }
            public void StopTimer() { }
            public void ChangeState(IProtocolLayerState<ProtocolMessage, ProtocolMessage> state) { }
            public void ClearQueues() { }
            public void ClearReaderQueue() { }
            public void ClearWriterQueue() { }
            public object SharedObject { get; set; }
        }

        private sealed class Chain : FtpCommandChain
        {
            public FtpProtocolMessage Previous = new FtpProtocolMessage(new ProtocolMessage()) { Status = FtpCommandStatus.InProgress };
            public FtpProtocolMessage Next;
            public override FtpProtocolMessage GetNext() => Next;
            public override FtpProtocolMessage GetPrevious() => Previous;
            public override void Init() { }
        }

        [Fact]
        public void FailedReply_LastCommandReportsErrorUp_OtherwiseNextCommandGoesDown()
        {
            var context = new Context();
            var chain = new Chain();
            var command = new ProtocolMessage { Tag = new AppCommandDeleteFile("/a/b.bin") };
            var handler = ResponseHandlerFactory.GetResponseHandler(ObxResponseCode.NotFound, context, chain, null);

            Assert.Equal(FtpCommandStatus.Nok, handler.Handle(null, command));
            Assert.Equal(FtpCommandStatus.Nok, chain.Previous.Status);
            var response = Assert.IsType<AppResponseDeleteFile>(Assert.Single(context.Up).Tag);
            Assert.True(response.Error);
            Assert.Equal("/a/b.bin", response.Path);

            chain.Next = new FtpProtocolMessage(new ProtocolMessage { MessageId = 7 });
            Assert.Equal(FtpCommandStatus.InProgress, handler.Handle(null, command));
            Assert.Same(chain.Next.ProtocolMessage, Assert.Single(context.Down));
            Assert.Single(context.Up);
        }
    }
}
