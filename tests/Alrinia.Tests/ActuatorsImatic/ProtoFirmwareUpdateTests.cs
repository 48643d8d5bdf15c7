using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Proto;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Xunit;
using ProtoTarget = Alrinia.Client.Modules.Communication.Imatic.Protocol.Target;

namespace Alrinia.Tests.ActuatorsImatic
{
    public class ProtoFirmwareUpdateTests
    {
        private static string WriteBinFile(int length)
        {
            var path = Path.Combine(Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N") + ".bin");
            File.WriteAllBytes(path, Enumerable.Range(0, length).Select(i => (byte)(i * 7)).ToArray());
            return path;
        }

        private static ProtoFirmwareUpdateManager UpdateManager(ProtobufStandInDevice device, out ImaticProtobufCommunicationManager app)
        {
            app = ImaticProtobufCommunicationManager.Create(device.HostIn, device.HostOut, true, true, "T");
            // As in the program, the application manager is running when an update starts; its IsRunning
            // is set by a pool task once its threads have started, and a pause before that stops nothing.
            app.IsRunningObs.Where(x => x).FirstAsync().Wait();
            return new ProtoFirmwareUpdateManager(null, app, new Connection(device));
        }

        [Fact]
        public async Task Update_SendsTheFileInBatches_ThenRequestsTheUpdate()
        {
            var device = new ProtobufStandInDevice();
            var file = WriteBinFile(1301);
            using var updater = UpdateManager(device, out var app);
            using var _ = app;

            var progress = await updater.Update(file, ImaticDeviceType.Master, FirmwareType.Application).ToList();

            Assert.Equal(Path.GetFileName(file), device.FileName);
            Assert.Equal(File.ReadAllBytes(file), device.StoredFile);
            Assert.Equal(new[] { 512, 512, 277 }, device.ChunkSizes);
            Assert.Equal(ProtoTarget.Bim201Master, device.UpdateRequest.Target);
            Assert.Equal(0.5, progress.Select(p => p.Progress).First(p => p >= 0.5));
            Assert.True(app.IsRunning);
        }

        [Fact]
        public async Task Update_ChunkRefused_FailsWithoutUpdateRequest()
        {
            var device = new ProtobufStandInDevice { RefuseChunk = 1 };
            var file = WriteBinFile(1301);
            using var updater = UpdateManager(device, out var app);
            using var _ = app;

            var error = await Assert.ThrowsAsync<InvalidOperationException>(async () =>
                await updater.Update(file, ImaticDeviceType.Master, FirmwareType.Application).ToList());

            Assert.Contains("Error", error.Message);
            Assert.Equal(new[] { 512 }, device.ChunkSizes);
            Assert.Null(device.StoredFile);
            Assert.Null(device.UpdateRequest);
            // The transfer error reaches the observer before the connection is handed back.
            await app.IsRunningObs.Where(r => r).FirstAsync().Timeout(TimeSpan.FromSeconds(5));
        }

        [Fact]
        public async Task Update_MalformedHexFile_FailsAndHandsTheConnectionBack()
        {
            var device = new ProtobufStandInDevice();
            var file = Path.Combine(Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N") + ".hex");
            File.WriteAllLines(file, new[] { ":10000000ZZ" });
            using var updater = UpdateManager(device, out var app);
            using var _ = app;

            await Assert.ThrowsAsync<FormatException>(async () =>
                await updater.Update(file, ImaticDeviceType.Master, FirmwareType.Application).ToList());

            Assert.Null(device.FileName);
            Assert.True(app.IsRunning);
        }

        private sealed class Connection : IDeviceConnection
        {
            public Connection(ProtobufStandInDevice device) { InputStream = device.HostIn; OutputStream = device.HostOut; }
            public Stream InputStream { get; }
            public Stream OutputStream { get; }
            public DeviceConnectionInfo DeviceConnectionInfo => null;
            public IObservable<bool> IsConnectedStream => Observable.Return(true);
            public bool IsConnected => true;
            public void Close() { }
            public void Dispose() { }
        }
    }
}
