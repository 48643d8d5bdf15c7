using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Xml;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Enums;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Helper;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.User;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Xunit;

namespace Alrinia.Tests.DataDefinitionRenlanix
{
    /// <summary>
    /// Data definition files as the service loads them: XML and zipped protobuf, read into data
    /// objects, value lists and rules.
    /// </summary>
    public sealed class DataDefinitionFileTests : IDisposable
    {
        // PRM_1: operating mode (U16 with value list VL_MODE); "Remote" (2) is allowed only while
        // PRM_2 (U16 speed, 0..100) is above 10 (rule R_SPEED: PRM_2 > 10, absolute value).
        private const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <ValueList>
      <Id>VL_MODE</Id>
      <Name>Mode</Name>
      <ValueListElement><Id>VLE_OFF</Id><Name>Off</Name><Enum>0</Enum></ValueListElement>
      <ValueListElement><Id>VLE_LOCAL</Id><Name>Local</Name><Enum>1</Enum></ValueListElement>
      <ValueListElement><Id>VLE_REMOTE</Id><Name>Remote</Name><Enum>2</Enum><RulesetId>R_SPEED</RulesetId></ValueListElement>
    </ValueList>
    <Parameter><Id>PRM_1</Id><Name>Mode</Name><RefType>VL_MODE</RefType><Type>3</Type><DefaultValue>1</DefaultValue></Parameter>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><Unit>1</Unit><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue></Parameter>
  </ParameterDefinition>
  <RulesetDefinition>
    <AtomicRule><Id>R_SPEED</Id><OperandType>1</OperandType><OperandId>2</OperandId><Operator>2</Operator><ValueType>3</ValueType><Value>10</Value></AtomicRule>
  </RulesetDefinition>
  <MenuDefinition>
    <Menu Name=""Hauptmenü"">
      <MenuItem><Id>MEN_1</Id><Type>0</Type><Usage>ToolSuite</Usage>
        <MenuItem><Id>MEN_2</Id><Type>1</Type><DataId>PRM_1</DataId><Usage>ToolSuite</Usage></MenuItem>
        <MenuItem><Id>MEN_3</Id><Type>1</Type><DataId>PRM_2</DataId><Usage>Display</Usage></MenuItem>
      </MenuItem>
    </Menu>
  </MenuDefinition>
  <NamurDefinition>
    <NamurData><ProcDataId>PZD_77</ProcDataId><ChangeTo>1</ChangeTo><GroupSignalId>1</GroupSignalId></NamurData>
  </NamurDefinition>
</Dataset>";

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "ddr_" + Guid.NewGuid().ToString("N"));

        public DataDefinitionFileTests() => Directory.CreateDirectory(_dir);

        public void Dispose() => Directory.Delete(_dir, true);

        private string Write(string name, string text)
        {
            var path = Path.Combine(_dir, name);
            File.WriteAllText(path, text);
            return path;
        }

        private static async Task<DataDefinitionServiceRenlanix> LoadXml(string path)
        {
            var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await service.LoadFromXmlFileAsync(path);
            return service;
        }

        [Fact]
        public async Task XmlFile_BuildsObjectsValueListAndRule_EnumItemFollowsRule()
        {
            using var service = await LoadXml(Write("dd.xml", DefinitionXml));

            Assert.Equal("1.2.3", service.LoadedVersion);
            var repo = service.DataObjectRepositoryRenlanix;

            var mode = repo.GetRenlanix<DataObjectValueEnum>("PRM_1");
            var speed = repo.GetRenlanix<DataObjectValueScaled>("PRM_2");
            Assert.NotNull(mode);
            Assert.NotNull(speed);

            // The value list of PRM_1 is the file's list, in file order.
            var items = mode.Value.SelectableValueList.ValueList.Items;
            Assert.Equal(new[] { "VLE_OFF", "VLE_LOCAL", "VLE_REMOTE" }, items.Select(x => x.ID));
            Assert.Equal(new long[] { 0, 1, 2 }, items.Select(x => (long)x.Value));

            // Only entries meant for this tool (usage "ToolSuite") are in the menu.
            Assert.Equal(new[] { "PRM_1" }, service.MenuRepositoryRenlanix.GetAllMenuDataObjects().Select(x => x.ID));

            // The "Remote" item carries rule R_SPEED, built from the file's atomic rule.
            var rule = service.RuleRepository.Get("R_SPEED");
            Assert.NotNull(rule);
            Assert.Same(rule, items.Single(x => x.ID == "VLE_REMOTE").Rule);

            speed.Value.SetValue("5", OriginOfValue.UserInput);
            Assert.False(rule.IsFulfilled);
            mode.Value.SetValue("2", OriginOfValue.UserInput);
            Assert.False(mode.Value.IsValid);
            Assert.Equal(ValidationError.RuleNotFulfilled, mode.Value.LastValidationError);

            // Raising the speed above 10 fulfils the rule and makes the selection valid again.
            speed.Value.SetValue("20", OriginOfValue.UserInput);
            Assert.True(rule.IsFulfilled);
            Assert.True(mode.Value.IsValid);

            // A value that the list does not hold is refused.
            mode.Value.SetValue("7", OriginOfValue.UserInput);
            Assert.Equal(ValidationError.SelectionInvalidNoSuitableElementInValueList, mode.Value.LastValidationError);
        }

        [Fact]
        public async Task EnumItemPickedInTheList_FollowsItsRule()
        {
            using var service = await LoadXml(Write("dd.xml", DefinitionXml));
            var repo = service.DataObjectRepositoryRenlanix;
            var mode = repo.GetRenlanix<DataObjectValueEnum>("PRM_1").Value;
            var speed = repo.GetRenlanix<DataObjectValueScaled>("PRM_2").Value;
            speed.SetValue("5", OriginOfValue.UserInput);
            mode.SetValue("1", OriginOfValue.UserInput);

            // The user ticks "Remote" in the list; from then on its rule decides the validity.
            var remote = mode.SelectableValueList.SelectableItems.Single(x => x.ValueListItem.ID == "VLE_REMOTE");
            mode.SelectableValueList.SelectableItems.Single(x => x.ValueListItem.ID == "VLE_LOCAL").Unselect();
            remote.Select();
            Assert.False(mode.IsValid);

            speed.SetValue("20", OriginOfValue.UserInput);
            Assert.True(mode.IsValid);
        }

        [Fact]
        public async Task CombinedRuleLinks_FollowOrInvertTheLinkedRuleByTheirNegation()
        {
            // R_FAST is an AND of R_SPEED not negated, so it holds just when PRM_2 > 10; R_SLOW is
            // an AND of R_SPEED negated, so it holds just when PRM_2 <= 10. Loading runs the rules
            // while the speed has no valid value yet.
            var path = Write("comb.xml", DefinitionXml.Replace("</AtomicRule>",
                "</AtomicRule><CombinedRule><Id>R_FAST</Id><NodeType>1</NodeType><RuleLink><Negation>false</Negation><RuleId>R_SPEED</RuleId></RuleLink></CombinedRule>"
                + "<CombinedRule><Id>R_SLOW</Id><NodeType>1</NodeType><RuleLink><Negation>true</Negation><RuleId>R_SPEED</RuleId></RuleLink></CombinedRule>"));
            using var service = await LoadXml(path);
            var speed = service.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueScaled>("PRM_2").Value;
            var fast = service.RuleRepository.Get("R_FAST");
            var slow = service.RuleRepository.Get("R_SLOW");

            speed.SetValue("20", OriginOfValue.UserInput);
            Assert.True(fast.IsFulfilled);
            Assert.False(slow.IsFulfilled);
            speed.SetValue("5", OriginOfValue.UserInput);
            Assert.False(fast.IsFulfilled);
            Assert.True(slow.IsFulfilled);
        }

        [Fact]
        public async Task ZippedProtobufFile_RoundTripsTheXmlDefinition()
        {
            var xml = DataDefinitionHelper.LoadXmlFile(Write("dd.xml", DefinitionXml));
            var zipPath = Path.Combine(_dir, "dd.pb.zip");
            Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Serializer.DataDefinititionSerializerProtobuf
                .MakeInstance().SaveZipped(xml, zipPath);

            using var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());
            await service.LoadFromProtobufZipFile(zipPath);

            var mode = service.DataObjectRepositoryRenlanix.GetRenlanix<DataObjectValueEnum>("PRM_1");
            Assert.Equal(3, mode.Value.SelectableValueList.ValueList.Items.Count);
            Assert.Equal(1u, mode.Value.ValueDefault);
            Assert.NotNull(service.RuleRepository.Get("R_SPEED"));
        }

        [Fact]
        public async Task MalformedXml_IsRejected()
        {
            var path = Write("bad.xml", DefinitionXml.Substring(0, DefinitionXml.Length / 2));
            var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());

            var ex = await Assert.ThrowsAsync<InvalidOperationException>(() => service.LoadFromXmlFileAsync(path));
            Assert.IsType<XmlException>(ex.InnerException);
            Assert.False(service.IsLoaded);
        }

        [Fact]
        public async Task ConsistencyRuleOfAnUnknownRuleset_IsLeftOut()
        {
            var path = Write("cr.xml", DefinitionXml.Replace("<DefaultValue>5</DefaultValue></Parameter>",
                "<DefaultValue>5</DefaultValue><ConsistencyRule><RulesetId>R_NONE</RulesetId><ProcDataId>PRM_1</ProcDataId></ConsistencyRule></Parameter>"));

            using var service = await LoadXml(path);

            Assert.True(service.IsLoaded);
            Assert.Empty(service.RuleRepository.ConsistencyRules);
        }

        [Fact]
        public async Task ZipWithoutEntry_IsRejected()
        {
            var zipPath = Path.Combine(_dir, "empty.zip");
            System.IO.Compression.ZipFile.CreateFromDirectory(Directory.CreateDirectory(Path.Combine(_dir, "none")).FullName, zipPath);
            var service = new DataDefinitionServiceRenlanix(ProductType.AC2, null, new UserInfoManager());

            await Assert.ThrowsAsync<InvalidDataException>(() => service.LoadFromProtobufZipFile(zipPath));
            Assert.False(service.IsLoaded);
        }

        [Fact]
        public async Task ValueListReferenceMissing_StopsLoading()
        {
            // An enum parameter whose RefType names no value list cannot be built.
            var path = Write("noref.xml", DefinitionXml.Replace("<RefType>VL_MODE</RefType>", "<RefType>VL_NONE</RefType>"));

            await Assert.ThrowsAsync<System.Collections.Generic.KeyNotFoundException>(() => LoadXml(path));
        }
    }
}
