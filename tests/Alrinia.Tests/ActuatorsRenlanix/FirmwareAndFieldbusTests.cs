using Alrinia.Client.Modules.Actuators.Common.Logic.Base.FieldBus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Fieldbus;
using Alrinia.Client.Modules.Actuators.Common.Logic.Renlanix.Firmware;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Results;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reactive.Linq;
using System.Threading;
using System.Threading.Tasks;
using Xunit;

namespace Alrinia.Tests.ActuatorsRenlanix
{
    public class FirmwareAndFieldbusTests
    {
        [Theory]
        [InlineData("05.09.02-00000", null, "5.9.2.0")]
        [InlineData("01-01.03.00-82300", 1, "1.3.0.82300")]
        [InlineData("no version", null, "0.0.0.0")]
        public void FirmwareVersion_ParsesVariantAndVersion(string text, int? variant, string version)
        {
            var firmware = new FirmwareVersion(text);

            Assert.Equal(variant, firmware.Variant);
            Assert.Equal(Version.Parse(version), firmware.Version);
            Assert.Equal(text, firmware.ToString());
        }

        [Fact]
        public void FirmwareVersion_ComparesByVersionOnly_NotByVariant()
        {
            var older = new FirmwareVersion("01-01.03.00-82300");
            var newer = new FirmwareVersion("02-01.10.00-00001");

            Assert.True(newer > older);
            Assert.True(newer.IsGreaterOrEqual(older));
            Assert.False(older >= newer);
            Assert.True(new FirmwareVersion("05-01.03.00-82300") == older);
            Assert.True(older > null);
        }

        /// <summary>A connected device that accepts folders but refuses every file write.</summary>
        private sealed class DeviceRefusingFiles : IFirmwareDeviceService
        {
            public readonly List<string> Calls = new List<string>();
            public string SerialNumber => "4711";
            public bool IsConnected => true;
            public DeviceIdentType DeviceIdentType => default;
            public string DataDefinitionVersion => "1.0";
            public Task<CommonResult> WriteCopyDownloadAsync() { Calls.Add("copy"); return Task.FromResult(new CommonResult(true)); }
            public Task<CommonResult> WriteResetAsync() { Calls.Add("reset"); return Task.FromResult(new CommonResult(true)); }
            public Task<CommonResult> DisconnectDeviceAsync() { Calls.Add("disconnect"); return Task.FromResult(new CommonResult(true)); }
            public Task<CommonResult> WriteCreateDirectoryAsync(string folder) => Task.FromResult(new CommonResult(true));
            public Task<CommonResult> WriteDeleteDirectoryAsync(string downloadFolderName) => Task.FromResult(new CommonResult(true));
            public Task<FirmwareDirectoryInfoResult> ReadDirectoryInfoAsync(string path) => throw new NotSupportedException();
            public Task<FirmwareReadIntResult> ReadIntDataObjectValueAsync(int id, DataObjectType parameter, int defaultValue) => throw new NotSupportedException();
            public Task<FirmwareReadStringResult> ReadStringDataObjectValueAsync(int id, DataObjectType parameter, string defaultValue) => throw new NotSupportedException();
            public bool DataObjectExists(string id) => true;
            public Task<CommonResult> WriteFileAsync(byte[] data, string deviceFilePath, FirmwareProgressHandler progressInPercent, CancellationToken cancelToken)
            {
                Calls.Add("write " + deviceFilePath);
                return Task.FromResult(new CommonResult(false, "no space left"));
            }
        }

        [Fact]
        public async Task FirmwareUpdate_IsNotStarted_WhenTheFileTransferFails()
        {
            var folder = Path.Combine(Path.GetTempPath(), "fw_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllLines(Path.Combine(folder, "VERSINFO.TXT"), new[] { "VI-01: Overall \"1-1.2.5-7", "FI-01.02 \"\\main.bin" });
            File.WriteAllBytes(Path.Combine(folder, "main.bin"), new byte[] { 1, 2, 3 });
            var device = new DeviceRefusingFiles();
            try
            {
                var started = await new RenlanixFirmwareUpdateService(device).TransferFirmwareFilesAndStartUpdateAsync(folder, false);

                Assert.False(started);
                Assert.Contains(device.Calls, x => x.StartsWith("write "));
                Assert.DoesNotContain("copy", device.Calls);
                Assert.DoesNotContain("disconnect", device.Calls);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        [Theory]
        [InlineData(RenlanixFieldbusType.Profinet, typeof(ProfinetFieldbus), FieldbusType.PROFINET, true)]
        [InlineData(RenlanixFieldbusType.EtherNetIp, typeof(EthernetIpFieldbus), FieldbusType.ETHERNET_IP, false)]
        [InlineData(RenlanixFieldbusType.Modbus, typeof(ModbusTcpIpFieldbus), FieldbusType.MODBUS_TCP, false)]
        public void FieldbusFactory_BuildsTheBusOfTheReportedType(RenlanixFieldbusType reported, Type busClass, FieldbusType type, bool redundant)
        {
            var bus = (AlriniaActuatorFieldbusBase)FieldbusFactory.Create(reported, null);

            Assert.IsType(busClass, bus);
            Assert.Equal(type, bus.FieldbusType);
            Assert.Equal(redundant, bus.IsRedundant.Wait());
        }

        [Theory]
        [InlineData(RenlanixFieldbusType.None)]
        [InlineData(RenlanixFieldbusType.Profibus)]
        [InlineData(RenlanixFieldbusType.Hart)]
        public void FieldbusFactory_GivesNoBus_ForNoneAndBusesWithoutClass(RenlanixFieldbusType reported)
        {
            Assert.Null(FieldbusFactory.Create(reported, null));
        }
    }
}
