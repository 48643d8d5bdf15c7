using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Common.Service.Renlanix;
using Alrinia.Common.Service.Renlanix.IO;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.Tests.ActuatorsRenlanix;
using Alrinia.Tests.ServiceRenlanix;
using Xunit;

namespace Alrinia.Tests.CDT2Firmware
{
    public sealed class CompatibilityRuleReadTests : IDisposable
    {
        // The data definition of the Renlanix service tests (ServiceRenlanix), with its one parameter.
        private const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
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

        // One rule for firmware below 2.0 on PRM_2 twice: PRM_2 > 10 AND NOT PRM_2 > 50. It passes for a
        // value in 11..50 only: neither the default 5 nor an unread value (every expression true) pass it.
        private const string RulesXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<XMLFirmwareCompatibilityFile Version=""1"">
  <Device ProductTypeValue=""{0}"">
    <Rule ID=""R1"" Name=""Speed range"">
      <RuleString>\$\PRM_2\g\10\&amp;&amp;\\!\\$\PRM_2\g\50</RuleString>
      <VersionString>\l\2.0</VersionString>
    </Rule>
  </Device>
</XMLFirmwareCompatibilityFile>";

        private readonly string _definitionFile = Path.Combine(Path.GetTempPath(), "crr_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly string _rulesFile = Path.Combine(Path.GetTempPath(), "crr_" + Guid.NewGuid().ToString("N") + ".xml");
        private readonly RenlanixStandInDevice _device = new RenlanixStandInDevice();
        private RenlanixService _service;

        public void Dispose()
        {
            _service?.Dispose();
            _device.ToHost.Close2();
            _device.ToDevice.Close2();
            File.Delete(_definitionFile);
            File.Delete(_rulesFile);
        }

        /// <summary>
        /// A connected device's update check (PhysicalDeviceViewModel.UpdateIsUpdatePossible) with a
        /// user rule file: the validator reads the unread data object once from the device, marks it
        /// New, and the rule's second reference reuses the value read.
        /// </summary>
        [Fact]
        public async Task RuleReferencingAnObjectTwice_ReadsItOnce_AndEvaluatesTheDeviceValue()
        {
            File.WriteAllText(_definitionFile, DefinitionXml);
            var definition = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await definition.LoadFromXmlFileAsync(_definitionFile);
            _device.Parameters[2] = new byte[] { 42, 0 };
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
                ProtocolVersionNumber = 200,
                DataDefinitionService = definition,
            };
            var connected = await _service.ConnectDeviceAsync();
            Assert.False(connected.Error, connected.ErrorMessage);
            File.WriteAllText(_rulesFile, string.Format(RulesXml, (int)ProductType.AC2));
            var fileService = new FirmwareCompatibilityFileService();
            fileService.Load(_rulesFile);

            bool blocked = await new FirmwareCompatibilityCheckUpdateService(fileService)
                .IsVersionBlocked(new EmbeddedVersion(null, new Version(1, 0, 0), null), definition, _service);

            Assert.Equal(1, _device.SingleReads);
            Assert.False(blocked);
        }
    }
}
