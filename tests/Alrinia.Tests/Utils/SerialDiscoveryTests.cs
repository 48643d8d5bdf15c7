using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Discovery;
using Alrinia.Client.Modules.DeviceConnection.FX.Logic.Serial.Discovery;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class SerialDiscoveryTests
    {
        [Fact]
        public async Task SearchFillsCacheOncePerPortAndResetEmptiesIt()
        {
            var ports = new[] { "COM3", "COM1", "COM3" };
            using var manager = new DiscoveryManager<DeviceSerialPort>(new DiscoveryAgentSerialPort(() => ports));
            var states = new List<bool>();
            using var sub = manager.IsDiscovering.Subscribe(states.Add);

            manager.StartDiscovery();
            manager.StartDiscovery();

            Assert.Equal(new[] { "COM1", "COM3" }, manager.ItemsCache.Keys.OrderBy(x => x));
            Assert.Equal(new[] { false, true, false, true, false }, states);

            await manager.ResetCacheAsync(CancellationToken.None);
            Assert.Equal(0, manager.ItemsCache.Count);
        }
    }
}
