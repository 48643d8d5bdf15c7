using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Timer;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Common.Service.Renlanix.Services.Device;
using Alrinia.Common.Service.Renlanix.Protocol.Layers.DataLinkLayer.Utils;
using Xunit;
using DataObject = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.DataObject;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.Tests.ServiceRenlanix
{
    /// <summary>
    /// A device on the binary (version 1.00) protocol: frame = 01 00 len handle type, service id
    /// (class, code), data, CRC-16 low byte first. It answers parameter reads (01 01) and writes
    /// (01 02) with type 0x22, the object number at byte 9 and the result at byte 13 (0 = done),
    /// the value from byte 14. Frames with a wrong CRC get no answer.
    /// </summary>
    internal sealed class StandInDevice : IoInterface
    {
        public ConcurrentDictionary<int, byte[]> Parameters { get; } = new ConcurrentDictionary<int, byte[]>();
        /// <summary>Objects whose writes the device refuses (result 1).</summary>
        public HashSet<int> RefusedWrites { get; } = new HashSet<int>();
        public int WritesReceived;

        protected override ICollection<Adapter> NativeFindAdapters() => new List<Adapter> { new Adapter("stand-in") };

        protected override Task<bool> NativeConnectAsync(Device device, CancellationToken cancellationToken) => Task.FromResult(true);

        protected override Task<bool> NativeDisconnectAsync() => Task.FromResult(true);

        protected override Task NativeWriteAsync(byte[] request)
        {
            if (request.Length < 9 || !CrcCalc.Check(request) || request[5] != 0x01)
                return Task.CompletedTask;
            var id = request[7] | (request[8] << 8);
            var answer = new List<byte> { 0x01, 0x00, 0, request[3], 0x22, request[5], request[6], 0, 0, request[7], request[8], 0, 0 };
            if (request[6] == 0x02)
            {
                Interlocked.Increment(ref WritesReceived);
                if (RefusedWrites.Contains(id))
                {
                    answer.Add(1);
                }
                else
                {
                    Parameters[id] = request.Skip(9).Take(request.Length - 11).ToArray();
                    answer.Add(0);
                }
            }
            else if (Parameters.TryGetValue(id, out var value))
            {
                answer.Add(0);
                answer.AddRange(value);
            }
            else
            {
                answer.Add(1); // object unknown: not done
            }
            answer[2] = (byte)(answer.Count - 5);
            var crc = CrcCalc.Calculate(answer.ToArray());
            answer.Add((byte)(crc & 0xff));
            answer.Add((byte)(crc >> 8));
            DataInput.Add(answer.ToArray());
            return Task.CompletedTask;
        }
    }

    public sealed class RenlanixServiceTests : IDisposable
    {
        private const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
    <Parameter><Id>PRM_4</Id><Name>Limit</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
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

        private readonly string _file = Path.Combine(Path.GetTempPath(), "rs_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly StandInDevice _device = new StandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            File.Delete(_file);
        }

        private async Task<RenlanixService> ConnectAsync()
        {
            File.WriteAllText(_file, DefinitionXml);
            var definition = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await definition.LoadFromXmlFileAsync(_file);

            _device.CurrentAdapter = _device.FindAdapters().First();
            _device.CurrentDevice = new Device { Address = "1" };
            _service = new RenlanixService(_device)
            {
                EnableAutoReadProtocolVersion = false,
                EnableAutoReadDeviceValues = false,
                EnableAutoReadAfterConnection = false,
                EnableAutoLoadDataDefinition = false,
                EnableCheckDeviceFileSystem = false,
                ProtocolVersionNumber = 100,
                DataDefinitionService = definition,
            };
            var connected = await _service.ConnectDeviceAsync();
            Assert.False(connected.Error, connected.ErrorMessage);
            return _service;
        }

        [Fact]
        public async Task ReadsAndWritesParameterThroughDevice_RefusesBadValueBeforeSending()
        {
            _device.Parameters[2] = new byte[] { 42, 0 };
            var service = await ConnectAsync();

            var read = await service.ReadDataObjectAsync(2, DataObjectType.Parameter);
            Assert.False(read.Error, read.ErrorMessage);
            Assert.Equal("42", read.Value);

            var written = await service.WriteDataObjectAsync(2, DataObjectType.Parameter, "300");
            Assert.False(written.Error, written.ErrorMessage);
            Assert.Equal(new byte[] { 0x2C, 0x01 }, _device.Parameters[2]);

            await Assert.ThrowsAsync<ServiceException>(() => service.WriteDataObjectAsync(2, DataObjectType.Parameter, "abc"));
            Assert.Equal(1, _device.WritesReceived);
        }

        [Fact]
        public async Task ReadOfObjectDeviceRefuses_GivesErrorAndDefault()
        {
            var service = await ConnectAsync();

            var (result, value) = await service.ReadDataObjectAndCheckAsync(2, DataObjectType.Parameter, -1);

            Assert.True(result.HasReadError);
            Assert.False(result.AllOK);
            Assert.Equal(-1, value);
        }

        [Fact]
        public async Task CloneDevice_WritesTheFileValueByIdentifier()
        {
            var service = await ConnectAsync();

            var written = await service.WriteDataObjectAsync("PRM_2", "30");

            Assert.False(written.Error, written.ErrorMessage);
            Assert.Equal(new byte[] { 30, 0 }, _device.Parameters[2]);
        }

        [Fact]
        public async Task CancelEndPositionRequest_WritesAbortExecutionToTheCommandParameter()
        {
            _device.Parameters[2] = new byte[] { 1, 0 };
            var service = await ConnectAsync();

            var response = await service.CancelCommandParameterAsync(2);

            Assert.False(response.Error || response.Warning, response.ErrorMessage);
            Assert.Equal(new byte[] { 2, 0 }, _device.Parameters[2]);
        }

        [Fact]
        public async Task ProcessControllerSettings_AreAllForceWritten_ARefusedOneDoesNotStopTheRest()
        {
            _device.RefusedWrites.Add(2);
            var service = await ConnectAsync();
            // CDT2 runs the service without exceptions and reads the errors from the responses.
            service.EnableExceptions = false;
            var repository = service.DataDefinitionService.DataObjectRepositoryRenlanix;
            var speed = repository.GetRenlanix("PRM_2");
            var limit = repository.GetRenlanix("PRM_4");
            speed.ValueAbstract.SetValueBase("40");
            limit.ValueAbstract.SetValueBase("7");

            var responses = await service.ForceWriteDataObjectsAsync(new DataObject[] { speed, limit });

            Assert.Equal(new[] { true, false }, responses.Select(x => x.Error));
            Assert.Equal(new byte[] { 7, 0 }, _device.Parameters[4]);
            Assert.Equal(2, _device.WritesReceived);
        }

        private sealed class IdleTimer : IDeviceTimer, IDeviceTimerFactory
        {
            public string Name { get; set; }
            public event EventHandler Elapsed { add { } remove { } }
            public void StartTimer(int milliseconds) { }
            public void StopTimer() { }
            public void Close() { }
            public IDeviceTimer Create() => this;
        }

        [Fact]
        public void ServiceWithoutLink_IsCreatedWhileKeepAliveRuns()
        {
            IoService.KeepAlive.Create(new IdleTimer());
            try
            {
                _service = new RenlanixService(null);
                Assert.Equal(ServiceState.Unknown, _service.CurrentState);
            }
            finally
            {
                IoService.KeepAlive.Dispose();
            }
        }
    }
}
