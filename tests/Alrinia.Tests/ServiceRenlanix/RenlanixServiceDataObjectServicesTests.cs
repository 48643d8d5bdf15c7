using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition.DataObjects;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.Tests.ActuatorsRenlanix;
using Xunit;
using DataObjectType = Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjectType;

namespace Alrinia.Tests.ServiceRenlanix
{
    /// <summary>
    /// The data definition's objects read and monitor through a RenlanixService (new protocol) joined
    /// as the CDT2 joins it after connecting, against the stand-in device.
    /// </summary>
    public sealed class RenlanixServiceDataObjectServicesTests : IDisposable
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

        private readonly string _file = Path.Combine(Path.GetTempPath(), "rsd_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly RenlanixStandInDevice _device = new RenlanixStandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            _device.ToHost.Close2();
            _device.ToDevice.Close2();
            File.Delete(_file);
        }

        private async Task<RenlanixService> ConnectAsync()
        {
            File.WriteAllText(_file, DefinitionXml);
            var definition = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await definition.LoadFromXmlFileAsync(_file);

            _device.Start();
            var link = new StandInDeviceLink(_device);
            link.CurrentAdapter = link.FindAdapters().First();
            link.CurrentDevice = new Device { Address = "1" };
            _service = new RenlanixService(link)
            {
                EnableAutoReadProtocolVersion = false,
                EnableAutoReadDeviceValues = false,
                EnableAutoReadAfterConnection = false,
                EnableAutoLoadDataDefinition = false,
                EnableCheckDeviceFileSystem = false,
                EnableExceptions = false,
                ProtocolVersionNumber = 200,
                DataDefinitionService = definition,
            };
            var connected = await _service.ConnectDeviceAsync();
            Assert.False(connected.Error, connected.ErrorMessage);
            return _service;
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

        [Fact]
        public async Task MonitoredDataObject_TakesTheValueTheDeviceSends()
        {
            var service = await ConnectAsync();
            var repository = service.DataDefinitionServiceRenlanix.DataObjectRepository;
            repository.SetMonitoringService((IDataObjectMonitoringService)service);
            var speed = repository.Get("PRM_2");
            Assert.True(await speed.StartMonitoringAsync(this));

            _device.SendMonitoredValue(2, new byte[] { 77, 0 });

            var watch = Stopwatch.StartNew();
            while (speed.ValueAbstract.GetValueAsString() != "77" && watch.ElapsedMilliseconds < 5000)
                await Task.Delay(20);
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
