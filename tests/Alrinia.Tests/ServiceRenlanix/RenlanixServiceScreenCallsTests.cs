using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Protocol.Protobuf;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Tests.ActuatorsRenlanix;
using Xunit;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.Tests.ServiceRenlanix
{
    /// <summary>The link of a RenlanixService to a RenlanixStandInDevice: frames go to the device, its answers come back as input.</summary>
    internal sealed class StandInDeviceLink : IoInterface
    {
        private readonly RenlanixStandInDevice _device;

        public StandInDeviceLink(RenlanixStandInDevice device)
        {
            _device = device;
            new Thread(() =>
            {
                var chunk = new byte[4096];
                int n;
                while ((n = _device.ToHost.Read(chunk, 0, chunk.Length)) > 0)
                    DataInput.Add(chunk.Take(n).ToArray());
            }) { IsBackground = true }.Start();
        }

        /// <summary>Starts the device and gives its link with the adapter and device chosen, as the connect dialog leaves them.</summary>
        public static StandInDeviceLink Start(RenlanixStandInDevice device)
        {
            device.Start();
            var link = new StandInDeviceLink(device);
            link.CurrentAdapter = link.FindAdapters().First();
            link.CurrentDevice = new Device { Address = "1" };
            return link;
        }

        protected override ICollection<Adapter> NativeFindAdapters() => new List<Adapter> { new Adapter("stand-in") };

        protected override Task<bool> NativeConnectAsync(Device device, CancellationToken cancellationToken) => Task.FromResult(true);

        protected override Task<bool> NativeDisconnectAsync() => Task.FromResult(true);

        protected override Task NativeWriteAsync(byte[] request)
        {
            _device.ToDevice.Write(request, 0, request.Length);
            return Task.CompletedTask;
        }
    }

    /// <summary>The reads and writes the CDT2 screens call on a RenlanixService (new protocol) against the stand-in device.</summary>
    public sealed class RenlanixServiceScreenCallsTests : IDisposable
    {
        internal const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
    <Parameter><Id>PRM_4</Id><Name>Limit</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
    <Parameter><Id>PRM_5</Id><Name>Reset</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>3</ValueMax><DefaultValue>0</DefaultValue></Parameter>
  </ParameterDefinition>
  <RulesetDefinition>
    <AtomicRule><Id>R_SPEED</Id><OperandType>1</OperandType><OperandId>2</OperandId><Operator>2</Operator><ValueType>3</ValueType><Value>10</Value></AtomicRule>
  </RulesetDefinition>
  <MenuDefinition>
    <Menu Name=""Hauptmenü""><MenuItem><Id>MEN_1</Id><Type>0</Type><Usage>ToolSuite</Usage>
      <MenuItem><Id>MEN_2</Id><Type>1</Type><DataId>PRM_2</DataId><Usage>ToolSuite</Usage></MenuItem></MenuItem></Menu>
  </MenuDefinition>
  <NamurDefinition><NamurData><ProcDataId>PZD_77</ProcDataId><ChangeTo>1</ChangeTo><GroupSignalId>1</GroupSignalId></NamurData></NamurDefinition>
</Dataset>";

        private readonly string _file = Path.Combine(Path.GetTempPath(), "rsc_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly RenlanixStandInDevice _device = new RenlanixStandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            _device.ToHost.Close2();
            _device.ToDevice.Close2();
            File.Delete(_file);
        }

        private async Task<RenlanixService> ConnectAsync() => _service = await ConnectAsync(_device, _file);

        /// <summary>Connects a RenlanixService (new protocol, device values not read) to the device, with the
        /// data definition DefinitionXml written to definitionFile.</summary>
        internal static async Task<RenlanixService> ConnectAsync(RenlanixStandInDevice device, string definitionFile)
        {
            File.WriteAllText(definitionFile, DefinitionXml);
            var definition = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await definition.LoadFromXmlFileAsync(definitionFile);

            var service = new RenlanixService(StandInDeviceLink.Start(device))
            {
                EnableAutoReadProtocolVersion = false,
                EnableAutoReadDeviceValues = false,
                EnableAutoReadAfterConnection = false,
                EnableAutoLoadDataDefinition = false,
                EnableCheckDeviceFileSystem = false,
                ProtocolVersionNumber = 200,
                DataDefinitionService = definition,
            };
            var connected = await service.ConnectDeviceAsync();
            Assert.False(connected.Error, connected.ErrorMessage);
            return service;
        }

        [Fact]
        public async Task ReadParameters_StoresEachValue_ListsTheOneTheDeviceLacks_AndCountsProgress()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            _device.Parameters[4] = new byte[] { 7, 0 };
            var service = await ConnectAsync();
            var progress = new ProgressHandler();

            var response = await service.ReadDataObjectsAsync(DataObjectType.Parameter, CancellationToken.None, progress);

            Assert.False(response.Error, response.ErrorMessage);
            Assert.Equal(new[] { "42", "7" }, response.DataObjects.Select(x => x.ValueAbstract.GetValueAsString()));
            Assert.Equal(new[] { "PRM_5" }, response.MissingDataObjects);
            Assert.Equal(100.0, progress.Progress);
        }

        [Fact]
        public async Task ReadParameters_CancelledToken_StopsBeforeTheNextRead()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            _device.Parameters[4] = new byte[] { 7, 0 };
            var service = await ConnectAsync();
            var cancellation = new CancellationTokenSource();
            var progress = new ProgressHandler();
            progress.ProgressChanged += (s, e) => { if (progress.CurrentNumber >= 1) cancellation.Cancel(); };

            var response = await service.ReadDataObjectsAsync(DataObjectType.Parameter, cancellation.Token, progress);

            Assert.True(response.IsCanceled);
            Assert.Equal(new[] { "PRM_2" }, response.DataObjects.Select(x => x.ID));
        }

        [Fact]
        public async Task MonitoringSwitch_TurnsEachObjectOnAndOff()
        {
            var service = await ConnectAsync();
            var repository = service.DataDefinitionService.DataObjectRepositoryRenlanix;
            var objects = new[] { repository.GetRenlanix("PRM_2"), repository.GetRenlanix("PRM_4") };

            var on = await service.WriteMonitoringsAsync(objects, true);
            Assert.False(on.Error, on.ErrorMessage);
            Assert.Equal(new uint[] { 2, 4 }, _device.Monitored.OrderBy(x => x));

            var off = await service.WriteMonitoringsAsync(objects, false);
            Assert.False(off.Error, off.ErrorMessage);
            Assert.Empty(_device.Monitored);
        }

        [Fact]
        public async Task Simulation_GlobalForEveryType_LocalWithValueAndGoodStatus()
        {
            var service = await ConnectAsync();

            await service.WriteGlobalSimulationAsync(true);
            Assert.Equal(new byte[] { 0x08, 0x09, 0x0A }, _device.GlobalSimulation.OrderBy(x => x));
            Assert.True(service.IsAnyGlobalSimulationActive);

            await service.WriteLocalSimulationAsync(4, DataObjectType.Parameter, true);
            await service.WriteLocalSimulationAsync(4, DataObjectType.Parameter, "9");
            Assert.Contains(4u, _device.LocalSimulation);
            Assert.Equal(new byte[] { 9, 0 }, _device.SimulatedValues[4].Value);
            Assert.Equal(E_DO_STATUS_VALUE.DoSvGood, _device.SimulatedValues[4].Status.DoStatVal);

            await service.WriteLocalSimulationAsync(4, DataObjectType.Parameter, false);
            await service.WriteGlobalSimulationAsync(DataObjectType.ProcessData, false);
            Assert.Empty(_device.LocalSimulation);
            Assert.Equal(new byte[] { 0x08, 0x0A }, _device.GlobalSimulation.OrderBy(x => x));
            Assert.False(service.IsPzdGlobalSimulationActive);
        }

        [Fact]
        public async Task CommandParameter_WritesExecuteToIt()
        {
            var service = await ConnectAsync();

            var response = await service.WriteCommandParameterAsync(5);

            Assert.False(response.Error, response.ErrorMessage);
            Assert.Equal(new byte[] { 1, 0 }, _device.Parameters[5]);
        }

        [Fact]
        public async Task WrittenFile_ReadsBack()
        {
            var service = await ConnectAsync();
            var content = Encoding.ASCII.GetBytes("file of the stand-in");

            var written = await service.WriteFileAsync(content, "TEST.BIN");
            Assert.False(written.Error, written.ErrorMessage);

            var read = await service.ReadFileAsync("TEST.BIN");
            Assert.False(read.Error, read.ErrorMessage);
            Assert.Equal(content, read.Data);
        }

        [Fact]
        public async Task FilePacketSentTwice_IsReadOnce()
        {
            var content = Encoding.ASCII.GetBytes("file of the stand-in");
            _device.Files["TEST.BIN"] = content;
            _device.RepeatedFilePacket = 2;
            var service = await ConnectAsync();

            var read = await service.ReadFileAsync("TEST.BIN");

            Assert.False(read.Error, read.ErrorMessage);
            Assert.Equal(content, read.Data);
        }

        [Fact]
        public async Task RepositoryDataObject_ReadsItsValueThroughTheService()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            var service = await ConnectAsync();
            var repository = service.DataDefinitionServiceRenlanix.DataObjectRepository;
            repository.SetReadWriteService((IDataObjectReadWriteService)service);

            Assert.True(await repository.Get("PRM_2").ReadValueAsync());
            Assert.Equal("42", repository.Get("PRM_2").ValueAbstract.GetValueAsString());
        }

        /// <summary>The service's monitoring, passing on the values its delegates receive (after them).</summary>
        private sealed class MonitoringValues : IDataObjectMonitoringService
        {
            private readonly IDataObjectMonitoringService _service;
            public readonly BlockingCollection<byte[]> Received = new BlockingCollection<byte[]>();

            public MonitoringValues(IDataObjectMonitoringService service) => _service = service;

            public Task<CommunicationError> StartMonitoringAsync(string id, Action<byte[], byte?> valueOrStatusChangedDelegate, object caller) =>
                _service.StartMonitoringAsync(id, (value, status) => { valueOrStatusChangedDelegate(value, status); Received.Add(value); }, caller);

            public Task<CommunicationError> StopMonitoringAsync(string id, object caller) => _service.StopMonitoringAsync(id, caller);
        }

        [Fact]
        public async Task MonitoredDataObject_TakesTheValueTheDeviceSends()
        {
            var service = await ConnectAsync();
            var repository = service.DataDefinitionServiceRenlanix.DataObjectRepository;
            var monitoring = new MonitoringValues((IDataObjectMonitoringService)service);
            repository.SetMonitoringService(monitoring);
            var speed = repository.Get("PRM_2");
            Assert.True(await speed.StartMonitoringAsync(this));

            _device.SendMonitoredValue(2, new byte[] { 77, 0 });

            // The service's own data object takes every telegram too: only the subscription hands
            // the value to the delegate the data object gave.
            Assert.True(monitoring.Received.TryTake(out var value, 5000));
            Assert.Equal(new byte[] { 77, 0 }, value);
            Assert.Equal("77", speed.ValueAbstract.GetValueAsString());
        }

        [Fact]
        public async Task SingleRead_StoresTheValueInTheDataObject()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            var service = await ConnectAsync();

            var response = await service.ReadDataObjectAsync(2, DataObjectType.Parameter);

            Assert.False(response.Error, response.ErrorMessage);
            Assert.Equal("42", service.DataDefinitionServiceRenlanix.DataObjectRepository.Get("PRM_2").ValueAbstract.GetValueAsString());
        }
    }
}
