using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate;
using Alrinia.Client.Modules.Actuators.Common.Logic.Imatic.FirmwareUpdate.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy;
using Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models;
using Xunit;

namespace Alrinia.Tests.ActuatorsImatic
{
    public class ImaticFirmwareUpdateTests
    {
        private static readonly string[] HexLines =
        {
            ":020000040800F2",
            ":10000000FA00000102030405060708090A0B0C0DA5",
            ":00000001FF"
        };

        private static string WriteHexFile(string directory = null)
        {
            var path = Path.Combine(directory ?? Path.GetTempPath(), "046_" + Guid.NewGuid().ToString("N") + ".hex");
            File.WriteAllLines(path, HexLines);
            return path;
        }

        private static ImaticLegacyCommunicationManager Manager(BootloaderStandInDevice device)
            => ImaticLegacyCommunicationManager.Create(device.HostIn, device.HostOut, true, true, "T");

        [Fact]
        public async Task DisplayPlateBootloaderUpdate_SendsEveryLine_BurnsAndRestartsTheApplication()
        {
            var device = new BootloaderStandInDevice();
            var file = WriteHexFile();
            using var manager = Manager(device);
            await manager.SendPingAsync(500);

            var progress = await new DisplayPlateBootloaderUpdater(manager).Update(file).ToList();

            Assert.Equal(HexLines.Length, device.Flash.Count);
            Assert.Equal(HexLines[1].Length / 2 + 1, device.Flash[1].Length);
            Assert.True(device.Burned);
            Assert.True(device.ApplicationStarted);
            Assert.Equal(0.0, progress.First().Progress);
            Assert.Equal(1.0, progress.Last().Progress);
        }

        [Fact]
        public async Task DisplayPlateBootloaderUpdate_RefusedLine_FailsAfterRestartingTheApplication()
        {
            var device = new BootloaderStandInDevice { RefuseLine = 1 };
            var file = WriteHexFile();
            using var manager = Manager(device);
            await manager.SendPingAsync(500);

            var error = await Assert.ThrowsAsync<InvalidOperationException>(async () => await new DisplayPlateBootloaderUpdater(manager).Update(file).ToList());

            Assert.Contains("ErrorCrc", error.Message);
            Assert.False(device.Burned);
            Assert.True(device.ApplicationStarted);
        }

        [Theory]
        [InlineData(typeof(BasePlateApplicationUpdater))]
        [InlineData(typeof(BasePlateBootloaderUpdater))]
        [InlineData(typeof(InterfaceApplicationUpdater))]
        public async Task UpdateThroughDisplayPlate_BasePlateDoesNotAnswer_FailsWithTheDisplayPlateBackInBinaryMode(Type updaterType)
        {
            // The display plate dials through to no base plate; the interface updater also needs
            // the one .air file beside the firmware file.
            var device = new BootloaderStandInDevice();
            var directory = Directory.CreateTempSubdirectory("046_").FullName;
            File.WriteAllLines(Path.Combine(directory, "ram.air"), HexLines);
            var file = WriteHexFile(directory);
            using var manager = Manager(device);
            var updater = (TargetUpdaterBase)Activator.CreateInstance(updaterType, manager);

            await Assert.ThrowsAsync<InvalidOperationException>(async () => await updater.Update(file).ToList());

            Assert.Empty(device.Flash);
            Assert.Equal(2, device.Mode);
        }

        [Fact]
        public async Task DisplayPlateApplicationUpdate_Cancelled_RestartsTheApplication()
        {
            var device = new BootloaderStandInDevice();
            var file = WriteHexFile();
            using var manager = Manager(device);
            using var cts = new CancellationTokenSource();
            cts.Cancel();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(async () => await new DisplayPlateApplicationUpdater(manager).Update(file, cts.Token, true).ToList());

            Assert.True(device.ApplicationStarted);
            Assert.Equal(2, device.Mode);
        }

        [Fact]
        public void LegacyManager_UpdateOfUnservedBoard_IsRefusedAtTheCall()
        {
            var device = new BootloaderStandInDevice();
            using var manager = Manager(device);
            using var updateManager = new LegacyFirmwareUpdateManager(null, manager, new Connection(device));

            Assert.Throws<NotSupportedException>(() => updateManager.Update("x.hex",
                Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models.ImaticDeviceType.Undefined,
                Alrinia.Client.Modules.Communication.Common.Logic.Imatic.Legacy.Models.FirmwareType.Application));
        }

        [Fact]
        public void LegacyManager_EveryBoardAndKindTheWindowsSend_ReachesAnUpdater()
        {
            var device = new BootloaderStandInDevice();
            using var manager = Manager(device);
            using var updateManager = new LegacyFirmwareUpdateManager(null, manager, new Connection(device));
            var baseAndDisplayPlates = new[] { ImaticDeviceType.DIM01, ImaticDeviceType.IMC01, ImaticDeviceType.IMC11, ImaticDeviceType.IMC21, ImaticDeviceType.DIM02, ImaticDeviceType.IMC02 };
            var interfaceAndEncoderPlates = new[] { ImaticDeviceType.IMC04, ImaticDeviceType.IMC14, ImaticDeviceType.IMC17, ImaticDeviceType.IMC06, ImaticDeviceType.MWG_SD, ImaticDeviceType.MWG_ST };
            var pairs = baseAndDisplayPlates.SelectMany(board => new[] { (board, FirmwareType.Bootloader), (board, FirmwareType.Application) })
                .Concat(interfaceAndEncoderPlates.Select(board => (board, FirmwareType.Application)));

            Assert.All(pairs, pair => updateManager.Update("x.hex", pair.Item1, pair.Item2));
        }

        [Fact]
        public async Task LegacyManager_UpdateCancelledAtStart_HandsTheConnectionBack()
        {
            var device = new BootloaderStandInDevice();
            using var manager = Manager(device);
            await manager.IsRunningObs.Where(x => x).FirstAsync();
            using var updateManager = new LegacyFirmwareUpdateManager(null, manager, new Connection(device));
            using var cts = new CancellationTokenSource();
            cts.Cancel();

            await Assert.ThrowsAnyAsync<OperationCanceledException>(async () =>
                await updateManager.Update(WriteHexFile(), ImaticDeviceType.IMC02, FirmwareType.Application, cts.Token).ToList());

            Assert.True(manager.IsRunning);
        }

        [Theory]
        [InlineData("V2.15.37", "V2.15.37", true)]
        [InlineData("V2.15.37b", "V2.15.37a", true)]
        [InlineData("V2.15.37", "V2.15.37a", false)]
        [InlineData("V2.14.99", "V2.15.0", false)]
        public void MinVersionFullfilled_ComparesNumbersThenBuildLetter(string version, string min, bool expected)
        {
            Assert.Equal(expected, FirmwareUpdateRequisites.MinVersionFullfilled(version, min));
        }

        private sealed class Connection : Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.IDeviceConnection
        {
            public Connection(BootloaderStandInDevice device) { InputStream = device.HostIn; OutputStream = device.HostOut; }
            public Stream InputStream { get; }
            public Stream OutputStream { get; }
            public Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection.DeviceConnectionInfo DeviceConnectionInfo => null;
            public IObservable<bool> IsConnectedStream => Observable.Return(true);
            public bool IsConnected => true;
            public void Close() { }
            public void Dispose() { }
        }
    }
}
