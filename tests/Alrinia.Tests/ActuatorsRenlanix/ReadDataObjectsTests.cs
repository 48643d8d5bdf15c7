using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Communication.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Xunit;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    public class ReadDataObjectsTests
    {
        private static (RenlanixStandInDevice, RenlanixCommunicationManagerV2) Connect()
        {
            var device = new RenlanixStandInDevice();
            for (uint id = 1; id <= 5; id++) device.Parameters[id] = new[] { (byte)(id * 10) };
            device.Start();
            var manager = new RenlanixCommunicationManagerV2(device.ToHost, device.ToDevice);
            return (device, manager);
        }

        [Fact]
        public async Task BlockRead_CollectsAllPackets_AndReportsProgressToTheEnd()
        {
            var (device, manager) = Connect();
            var progress = new List<double>();

            var read = manager.ReadDataObjects("PRM", CancellationToken.None);
            read.Progress.Subscribe(progress.Add);
            await read.Completed.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.False(read.HasError);
            Assert.Equal(new[] { "PRM_1", "PRM_2", "PRM_3", "PRM_4", "PRM_5" }, read.DataObjects.Select(x => x.Identifier));
            Assert.Equal(new byte[] { 30 }, read.DataObjects[2].Value);
            Assert.Equal(1, device.BlockRequests);
            Assert.Equal(1.0, progress.Last());
        }

        [Fact]
        public async Task OptimizedRead_OfChosenIds_SendsOneBlockRequestForThem()
        {
            var (device, manager) = Connect();

            var read = manager.ReadDataObjects(new List<string> { "PRM_2", "PRM_4", "PRM_5" }, true, CancellationToken.None);
            await read.Completed.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.False(read.HasError);
            Assert.Equal(new[] { "PRM_2", "PRM_4", "PRM_5" }, read.DataObjects.Select(x => x.Identifier));
            Assert.Equal(1, device.BlockRequests);
        }

        [Fact]
        public async Task SilentDevice_EndsWithTimeout()
        {
            var (device, manager) = Connect();
            device.Mute = true;
            manager.ResponseTimeout = 1;

            var read = manager.ReadDataObjects("PRM", CancellationToken.None);
            await read.Completed.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(CommunicationError.Timeout, read.ErrorId);
            Assert.Empty(read.DataObjects);
        }
    }
}
