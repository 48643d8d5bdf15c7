using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Services;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Protocol.Models;
using Alrinia.Client.Modules.Communication.Common.Logic.Seven.Services.DataObjects;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Communication;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Tests.Seven;
using Google.Protobuf;
using Xunit;
using UserInfoManager = Alrinia.Client.Modules.Actuators.Common.Logic.Seven.Authorization.UserInfoManager;

namespace Alrinia.Tests.ActuatorsSeven
{
    /// <summary>
    /// Parameters of a Seven actuator read and written through its data objects, as the Seven
    /// actuator factory wires them, against a stand-in device that keeps a parameter table and
    /// answers ReadParameter / WriteParameter by the Seven protocol.
    /// </summary>
    public sealed class SevenParameterServiceTests : IDisposable
    {
        // PRM_5899: a U16 parameter (0..100) the device holds; PRM_4711 is defined but unknown to the device.
        private const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.0.0</Version>
  <ParameterDefinition>
    <Parameter><Id>PRM_5899</Id><Name>Torque open</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
    <Parameter><Id>PRM_4711</Id><Name>Unknown</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
  </ParameterDefinition>
  <RulesetDefinition>
    <AtomicRule><Id>R_TORQUE</Id><OperandType>1</OperandType><OperandId>5899</OperandId><Operator>2</Operator><ValueType>3</ValueType><Value>10</Value></AtomicRule>
  </RulesetDefinition>
  <MenuDefinition>
    <Menu Name=""Hauptmenü"">
      <MenuItem><Id>MEN_1</Id><Type>0</Type><Usage>ToolSuite</Usage>
        <MenuItem><Id>MEN_2</Id><Type>1</Type><DataId>PRM_5899</DataId><Usage>ToolSuite</Usage></MenuItem>
      </MenuItem>
    </Menu>
  </MenuDefinition>
  <NamurDefinition>
    <NamurData><ProcDataId>PZD_77</ProcDataId><ChangeTo>1</ChangeTo><GroupSignalId>1</GroupSignalId></NamurData>
  </NamurDefinition>
</Dataset>";

        private readonly string _file = Path.Combine(Path.GetTempPath(), "seven_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly SevenLink _link = new SevenLink();
        private readonly SevenProtoCommunicationManager _manager;
        private readonly Dictionary<int, long> _deviceParameters = new Dictionary<int, long> { [5899] = 42 };
        private readonly List<Request> _requests = new List<Request>();

        public SevenParameterServiceTests()
        {
            _manager = new SevenProtoCommunicationManager(_link.Client, _link.Client);
            _link.DeviceIdleTimeoutMs = 5000;
            Task.Run(RunDevice);
        }

        public void Dispose()
        {
            _manager.Dispose();
            _link.Dispose();
            File.Delete(_file);
        }

        /// <summary>Stand-in device: answers each request until the link closes.</summary>
        private void RunDevice()
        {
            byte[] frame;
            while ((frame = _link.ReadFrame()) != null)
            {
                var request = Request.Parser.ParseFrom(frame);
                lock (_requests) _requests.Add(request);
                var response = new Response { Id = request.Id };
                if (request.ReadParameter != null)
                {
                    response.ReadParameter = _deviceParameters.TryGetValue(request.ReadParameter.ParameterId, out var value)
                        ? new ReadParameterResponse { Code = ReadParameterResponseCode.Ok, Value = new ParameterValue { IntValue = value } }
                        : new ReadParameterResponse { Code = ReadParameterResponseCode.ParamNotFound };
                }
                else if (request.WriteParameter != null)
                {
                    var id = request.WriteParameter.ParameterId;
                    var known = _deviceParameters.ContainsKey(id);
                    if (known) _deviceParameters[id] = request.WriteParameter.Value.IntValue;
                    response.WriteParameter = new WriteParameterResponse
                    {
                        Code = known ? WriteParameterResponseCode.Ok : WriteParameterResponseCode.ParameterNotFound
                    };
                }
                _link.WriteFrame(response.ToByteArray());
            }
        }

        private async Task<DataDefinitionServiceRenlanix> LoadDefinition()
        {
            File.WriteAllText(_file, DefinitionXml);
            var service = new DataDefinitionServiceRenlanix(ProductType.SEVEN, null, new UserInfoManager());
            await service.LoadFromXmlFileAsync(_file);
            service.DataObjectRepository.SetReadWriteService(new DataObjectReadWriteServiceSeven(_manager, service));
            return service;
        }

        [Fact]
        public async Task ReadAndWrite_GoToTheDeviceParameterOfTheDataObjectNumber()
        {
            using var definition = await LoadDefinition();
            var torque = definition.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_5899");

            Assert.True(await torque.ReadValueAsync());
            Assert.Equal(42m, torque.Value.Value);

            torque.Value.SetValue("77");
            Assert.True(await torque.WriteValueAsync());
            Assert.Equal(77, _deviceParameters[5899]);

            // Read back what the device now holds.
            Assert.True(await torque.ReadValueAsync());
            Assert.Equal(77m, torque.Value.Value);
        }

        /// <summary>Reads through the Seven service, except that the first read fails as a dropped link does.</summary>
        private sealed class FirstReadFails : IDataObjectReadWriteService
        {
            private readonly IDataObjectReadWriteService _inner;
            private int _reads;
            public FirstReadFails(IDataObjectReadWriteService inner) { _inner = inner; }
            public Task<ReadValueResult> ReadValueAsync(string ID, CancellationToken cancellationToken = default) =>
                Interlocked.Increment(ref _reads) == 1 ? throw new IOException("link lost") : _inner.ReadValueAsync(ID, cancellationToken);
            public Task<CommunicationError> WriteValueAsync(string ID, string valueString, byte[] valueBytes, CancellationToken cancellationToken = default) =>
                _inner.WriteValueAsync(ID, valueString, valueBytes, cancellationToken);
        }

        [Fact]
        public async Task Monitoring_GoesOnAfterAReadThatFails()
        {
            using var definition = await LoadDefinition();
            definition.DataObjectRepository.SetReadWriteService(new FirstReadFails(new DataObjectReadWriteServiceSeven(_manager, definition)));
            using var monitoring = new DataObjectMonitoringServiceSeven(definition);
            var value = new TaskCompletionSource<byte[]>(TaskCreationOptions.RunContinuationsAsynchronously);

            Assert.Equal(CommunicationError.None, await monitoring.StartMonitoringAsync("PRM_5899", (bytes, _) => value.TrySetResult(bytes), this));

            var bytes = await value.Task.WaitAsync(TimeSpan.FromSeconds(5));
            Assert.NotEmpty(bytes);
        }

        [Fact]
        public async Task ParameterTheDeviceLacks_IsReportedAsUnknownAndKeepsTheValue()
        {
            using var definition = await LoadDefinition();
            var unknown = definition.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_4711");

            Assert.False(await unknown.ReadValueAsync());
            Assert.Equal(CommunicationError.UnknownDataObject, unknown.LastReadError);

            unknown.Value.SetValue("9");
            Assert.False(await unknown.WriteValueAsync());
            Assert.Equal(CommunicationError.UnknownDataObject, unknown.LastWriteError);
        }

        [Fact]
        public async Task IdOutsideTheDefinition_IsRefusedWithoutAskingTheDevice()
        {
            using var definition = await LoadDefinition();
            var service = new DataObjectReadWriteServiceSeven(_manager, definition);

            var read = await service.ReadValueAsync("PRM_999");
            var write = await service.WriteValueAsync("PRM_999", "1", null);

            Assert.Equal(CommunicationError.DataObjectIdNotFound, read.Error);
            Assert.Equal(CommunicationError.DataObjectIdNotFound, write);
            lock (_requests) Assert.Empty(_requests);
        }
    }
}
