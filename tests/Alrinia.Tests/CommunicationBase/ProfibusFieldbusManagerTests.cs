using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus;
using Alrinia.Client.Modules.Communication.Common.Logic.Base.Fieldbus.Profibus.Responses;
using Xunit;

namespace Alrinia.Tests.CommunicationBase
{
    public class ProfibusFieldbusManagerTests
    {
        /// <summary>A master driver whose initiate and abort always succeed; no replies come back.</summary>
        private sealed class Wrapper : IProfibusWrapper
        {
            public bool Initialize() => true;
            public Task<ushort[]> GetLiveListAsync() => Task.FromResult(new ushort[0]);
            public Task<byte> MSAC2Initiate(byte slaveId) => Task.FromResult((byte)0);
            public Task<byte> MSAC2Abort(byte slaveId) => Task.FromResult((byte)0);
            public void MSAC2ReadRequest(byte slaveId, byte slot, byte index, byte quantity) { }
            public void MSAC2WriteRequest(byte slaveId, byte slot, byte index, byte[] value) { }
            public Response GetConInd() { Thread.Sleep(1); return null; }
            public Task DisposeAsync() => Task.CompletedTask;
        }

        [Fact]
        public async Task Disconnect_RemovesTheConnection_SoTheNextConnectOpensANewOne()
        {
            var commManager = new ProfibusCommunicationManager(new Wrapper());
            var manager = new ProfibusFieldbusManager(commManager);
            var connection = await manager.ConnectAsync("5");

            Assert.Same(connection, await manager.DisconnectAsync("5"));
            Assert.NotSame(connection, await manager.ConnectAsync("5"));

            await manager.DisposeAsync();
            commManager.Dispose();
        }
    }
}
