using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.DataDefinition;
using Alrinia.Common.General.Actuator;
using Xunit;

namespace Alrinia.Tests.DataDefinitionRenlanix
{
    /// <summary>
    /// What the CDT2 screens do with a loaded data definition: load it with a fallback, take over
    /// values of a configuration file or of another definition, read the device's identity, pick
    /// the process data to read and free the value lists from their rules.
    /// </summary>
    public sealed class DataDefinitionServiceTests : IDisposable
    {
        // PRM_1 mode (value list, "Remote" only while PRM_2 > 10), PRM_2 speed, serial and order
        // number (strings); PZD_10 shown twice in the menu, PZD_11 not at all.
        private const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <ValueList>
      <Id>VL_MODE</Id><Name>Mode</Name>
      <ValueListElement><Id>VLE_LOCAL</Id><Name>Local</Name><Enum>1</Enum></ValueListElement>
      <ValueListElement><Id>VLE_REMOTE</Id><Name>Remote</Name><Enum>2</Enum><RulesetId>R_SPEED</RulesetId></ValueListElement>
    </ValueList>
    <Parameter><Id>PRM_1</Id><Name>Mode</Name><RefType>VL_MODE</RefType><Type>3</Type><DefaultValue>1</DefaultValue></Parameter>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
    <Parameter><Id>PRM_1760</Id><Name>Order number</Name><Type>7</Type></Parameter>
    <Parameter><Id>PRM_1762</Id><Name>Serial number</Name><Type>7</Type></Parameter>
    EXTRA
  </ParameterDefinition>
  <ProcDataDefinition>
    <ProcData><Id>PZD_10</Id><Name>Position</Name><Type>3</Type></ProcData>
    <ProcData><Id>PZD_11</Id><Name>Temperature</Name><Type>3</Type></ProcData>
  </ProcDataDefinition>
  <RulesetDefinition>
    <AtomicRule><Id>R_SPEED</Id><OperandType>1</OperandType><OperandId>2</OperandId><Operator>2</Operator><ValueType>3</ValueType><Value>10</Value></AtomicRule>
  </RulesetDefinition>
  <MenuDefinition>
    <Menu Name=""Hauptmenü"">
      <MenuItem><Id>MEN_1</Id><Type>0</Type><Usage>ToolSuite</Usage>
        <MenuItem><Id>MEN_2</Id><Type>1</Type><DataId>PRM_2</DataId><Usage>ToolSuite</Usage></MenuItem>
        <MenuItem><Id>MEN_3</Id><Type>1</Type><DataId>PZD_10</DataId><Usage>ToolSuite</Usage></MenuItem>
      </MenuItem>
      <MenuItem><Id>MEN_4</Id><Type>0</Type><Usage>ToolSuite</Usage>
        <MenuItem><Id>MEN_5</Id><Type>1</Type><DataId>PZD_10</DataId><Usage>ToolSuite</Usage></MenuItem>
      </MenuItem>
    </Menu>
  </MenuDefinition>
  <NamurDefinition><NamurData><ProcDataId>PZD_11</ProcDataId><ChangeTo>1</ChangeTo><GroupSignalId>1</GroupSignalId></NamurData></NamurDefinition>
</Dataset>";

        private const string ExtraParameter = @"<Parameter><Id>PRM_3</Id><Name>Other</Name><Type>3</Type></Parameter>";

        /// <summary>Delivers the definition as the program's resources do (protobuf), noting the version asked for.</summary>
        private sealed class DefinitionProvider : IDataDefinitionStreamProvider
        {
            private readonly Dataset _dataset;
            public readonly List<string> Requested = new List<string>();

            public DefinitionProvider(Dataset dataset) => _dataset = dataset;

            public Task<Stream> GetStreamAsync(string version, string dataDefinitionPath = null)
            {
                Requested.Add(version);
                var stream = new MemoryStream();
                ProtoBuf.Serializer.Serialize(stream, _dataset);
                stream.Position = 0;
                return Task.FromResult<Stream>(stream);
            }
        }

        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dds_" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        private string Write(string name, string text)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private async Task<DataDefinitionServiceRenlanix> Load(string extra = "")
        {
            var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            Assert.True(await service.LoadFromXmlFileAsync(Write(Guid.NewGuid() + ".xml", DefinitionXml.Replace("EXTRA", extra)), false));
            return service;
        }

        private static string ValueOf(DataDefinitionServiceRenlanix service, string id) =>
            service.DataObjectRepositoryRenlanix.GetRenlanix(id).ValueAbstract.GetValueAsString();

        [Fact]
        public async Task DeviceDefinitionFile_UnreadableGivesFalse_SoTheResourceDefinitionIsTaken_ReadableKeepsItsCrc()
        {
            var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            var emptyZip = Path.Combine(_dir, "empty.zip");
            System.IO.Compression.ZipFile.CreateFromDirectory(Directory.CreateDirectory(Path.Combine(_dir, "none")).FullName, emptyZip);

            Assert.False(await service.LoadFromXmlFileAsync(Write("bad.xml", DefinitionXml.Substring(0, 200)), false));
            Assert.False(await service.LoadFromProtobufZipFile(emptyZip, 0x1234u, false));
            Assert.False(service.IsLoaded);

            var zip = Path.Combine(_dir, "dd.pb.zip");
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer.DataDefinititionSerializerProtobuf
                .MakeInstance().SaveZipped(DataDefinitionHelper.LoadXmlFile(Write("dd.xml", DefinitionXml.Replace("EXTRA", ""))), zip);
            Assert.True(await service.LoadFromProtobufZipFile(zip, 0x1234u, false));
            Assert.Equal(0x1234u, service.DataDefCrc);
        }

        [Theory]
        [InlineData(ProductType.SGx, null, ProductType.SGx, null)]
        [InlineData(ProductType.AC2, "23", ProductType.TIGRON, 2)]
        public async Task FirmwareSaveFromSnapshot_LoadsTheFilesVersionForItsDevice_AndTakesItsValues(ProductType fileProduct, string identCode, ProductType product, int? variant)
        {
            var provider = new DefinitionProvider(DataDefinitionHelper.LoadXmlFile(Write("dd.xml", DefinitionXml.Replace("EXTRA", ""))));
            var file = new FileDatasetRenlanix
            {
                Version = "1.2.3",
                DeviceType = (ushort)fileProduct,
                DeviceTypeSpecified = true,
                Parameter =
                {
                    new FileDataObjectValueRenlanix("PRM_2", "20"),
                    new FileDataObjectValueRenlanix("PRM_1762", "SN123"),
                    new FileDataObjectValueRenlanix("PRM_99", "1"),
                },
            };
            if (identCode != null)
                file.Parameter.Add(new FileDataObjectValueRenlanix("PRM_3633", identCode));

            using var service = await DataDefinitionServiceRenlanix.CreateLoadAndSetValues(file, provider, new UserInfoManager());

            Assert.Equal(new[] { "1.2.3" }, provider.Requested);
            Assert.Equal(new ProductVariant(product, variant), service.ProductVariant);
            Assert.Equal("20", ValueOf(service, "PRM_2"));
            Assert.Equal(OriginOfValue.File, service.DataObjectRepositoryRenlanix.GetRenlanix("PRM_2").ValueAbstract.OriginOfValue);
            Assert.Equal("SN123", service.SerialNumber);
        }

        [Fact]
        public async Task FactorySettingsFromAnOpenedConfiguration_TakesValuesOfKnownIds_AndTheDeviceIdentity()
        {
            using var source = await Load(ExtraParameter);
            source.DataObjectRepositoryRenlanix.GetRenlanix("PRM_2").ValueAbstract.SetValueBase("30");
            source.DataObjectRepositoryRenlanix.GetRenlanix("PRM_3").ValueAbstract.SetValueBase("7");
            source.DataObjectRepositoryRenlanix.GetRenlanix("PRM_1762").ValueAbstract.SetValueBase("SN9");
            source.DataObjectRepositoryRenlanix.GetRenlanix("PRM_1760").ValueAbstract.SetValueBase("ORD4");
            using var target = await Load();

            target.SetValuesFromDataObjects(source.DataObjectRepositoryRenlanix.GetAllRenlanix(DataObjectType.Parameter));

            Assert.Equal("30", ValueOf(target, "PRM_2"));
            Assert.Equal(OriginOfValue.CommunicationOrExchange, target.DataObjectRepositoryRenlanix.GetRenlanix("PRM_2").ValueAbstract.OriginOfValue);
            Assert.Equal(("SN9", "ORD4"), (target.SerialNumber, target.OrderNumber));
        }

        [Fact]
        public async Task FullRead_TakesEachProcessDataTheMenuShowsOnce()
        {
            using var service = await Load();

            Assert.Equal(new[] { "PZD_10" }, service.GetRelevantProcDataObjects().Select(x => x.ID));
        }

        [Fact]
        public async Task CompatibilityRuleEditor_UnlinkedValueListsOfferEveryItem_LinkedAgainFollowTheRules()
        {
            using var service = await Load();
            var mode = service.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>("PRM_1").Value;
            service.DataObjectRepositoryRenlanix.GetRenlanix("PRM_2").ValueAbstract.SetValue("5", OriginOfValue.UserInput);

            service.ActivateDeactivateValueListItemsRules(false);
            mode.SetValue("2", OriginOfValue.UserInput);
            Assert.True(mode.IsValid);

            service.ActivateDeactivateValueListItemsRules(true);
            mode.SetValue("1", OriginOfValue.UserInput);
            mode.SetValue("2", OriginOfValue.UserInput);
            Assert.False(mode.IsValid);
            Assert.Equal(ValidationError.RuleNotFulfilled, mode.LastValidationError);
        }
    }
}
