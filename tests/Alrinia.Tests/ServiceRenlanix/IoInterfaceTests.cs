using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Enums;
using Alrinia.Common.Service.Renlanix.IO;
using Xunit;

namespace Alrinia.Tests.ServiceRenlanix
{
    public class IoInterfaceTests
    {
        /// <summary>A port whose close takes a moment, as a real one does.</summary>
        private sealed class SlowClosingPort : IoInterface
        {
            public bool ClosedBeforeDispose;
            private bool _closed;

            protected override ICollection<Adapter> NativeFindAdapters() => new List<Adapter> { new Adapter("port") };

            protected override Task<bool> NativeConnectAsync(Device device, CancellationToken cancellationToken) => Task.FromResult(true);

            protected override async Task<bool> NativeDisconnectAsync()
            {
                await Task.Delay(100);
                _closed = true;
                return true;
            }

            protected override void NativeDispose() => ClosedBeforeDispose = _closed;
        }

        [Fact]
        public async Task DisposingAConnectedInterface_DisconnectsBeforeTheNativeDispose()
        {
            var port = new SlowClosingPort();
            port.CurrentAdapter = port.FindAdapters().First();
            port.CurrentDevice = new Device { Address = "1" };
            await port.ConnectAsync();
            Assert.True(port.IsConnected);

            port.Dispose();

            Assert.False(port.IsConnected);
            Assert.True(port.ClosedBeforeDispose);
            Assert.True(port.IsDisposed);
        }

        [Fact]
        public void SignedSixteenBitValue_IsShownWithItsSign()
        {
            Assert.Equal("-2", IoInterface.GetStringFromByteArray(DataTypeRenlanix.I16, new byte[] { 0xFF, 0xFE }));
            Assert.Equal("65534", IoInterface.GetStringFromByteArray(DataTypeRenlanix.U16, new byte[] { 0xFF, 0xFE }));
        }
    }
}
