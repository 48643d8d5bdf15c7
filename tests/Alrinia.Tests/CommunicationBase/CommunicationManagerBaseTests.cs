using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base;
using Xunit;

namespace Alrinia.Tests.CommunicationBase
{
    public class CommunicationManagerBaseTests
    {
        private sealed class Message : ICommunicationRequest
        {
            public ManualResetEventSlim CompletedEvent { get; } = new ManualResetEventSlim();
        }

        /// <summary>A line with nothing on it: reads find no frames, nothing is sent.</summary>
        private sealed class IdleManager : CommunicationManagerBase<Message, object, object>
        {
            public bool FailToRead;
            public IdleManager() : base(isSequential: false, running: false) { }
            public override Task<object> SendAsync(Message request, CancellationToken ct = default) => Task.FromResult<object>(null);
            public override object ReadFrames() { if (FailToRead) throw new System.IO.IOException(); Thread.Sleep(1); return null; }
            protected override void SendFrame(Message message) { }
            protected override void ProcessResponse(object response) { }
        }

        [Fact]
        public async Task PauseAndDisposeOfAnIdleManagerReportNoError()
        {
            var manager = new IdleManager();
            var errors = new ConcurrentQueue<CommunicationErrorEventArgs>();
            using var subscription = manager.CommunicationErrorObs.Subscribe(errors.Enqueue);

            for (int i = 0; i < 100; i++)
            {
                await manager.ResumeAsync();
                await Task.Delay(5);
                await manager.PauseAsync();
            }
            await manager.ResumeAsync();
            await Task.Delay(5);
            manager.Dispose();

            Assert.Empty(errors);
        }

        [Fact]
        public async Task DisposeRightAfterResumeReportsNoError()
        {
            var errors = new ConcurrentQueue<CommunicationErrorEventArgs>();

            for (int i = 0; i < 500; i++)
            {
                var manager = new IdleManager();
                using var subscription = manager.CommunicationErrorObs.Subscribe(errors.Enqueue);
                await manager.ResumeAsync();
                manager.Dispose();
            }

            Assert.Empty(errors);
        }

        [Fact]
        public async Task PauseEndsWhenTheFirstReadFailed()
        {
            var manager = new IdleManager { FailToRead = true };

            for (int i = 0; i < 20; i++)
            {
                await manager.ResumeAsync();
                var pause = manager.PauseAsync();
                Assert.Same(pause, await Task.WhenAny(pause, Task.Delay(2000)));
            }
            manager.Dispose();
        }
    }
}
