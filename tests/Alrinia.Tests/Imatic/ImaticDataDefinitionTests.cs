using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.User;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.XmlSerializer.Attributes;
using Xunit;

namespace Alrinia.Tests.Imatic
{
    public class ImaticDataDefinitionTests : IDisposable
    {
        private const string Version = "V2.02.0099";

        private const string Definition = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ROOT>
  <MENUTREE MAJOR=""2"" MINOR=""2"" CRC=""ABCD"">
    <FOLDERS>
      <FOLDER KEY=""F_MAIN"" TEXT=""Main"">
        <PARAMS>
          <PARAM KEY=""P_FEAT"" TEXT=""Feature filter"">
            <ATTRIBS DATATYPE=""Uint32"" DEFAULT=""0"" SLOT=""1"" INDEX=""148"" STRUCTINDEX=""0"" ACCESSNONE=""Read"" ACCESSUSER=""Read"" ACCESSMAINTENANCE=""Read"" ACCESSSPECIALIST=""ReadWrite"" ACCESSMANUFACTURER=""ReadWrite"" />
          </PARAM>
          <PARAM KEY=""P_MODE"" TEXT=""Mode"">
            <ATTRIBS DATATYPE=""Uint8"" PARAMTYPE=""Listfield"" DEFAULT=""1"" SLOT=""2"" INDEX=""3"" ACCESSSPECIALIST=""Read"" ACCESSMANUFACTURER=""ReadWrite"" FLAGS=""NotPersistent"">
              <LABELS>
                <LABEL04 TEXT=""Betriebsart""><VALUE VAL=""0"" TEXT=""Aus"" /><VALUE VAL=""1"" TEXT=""Ein"" /></LABEL04>
                <LABEL05 TEXT=""Mode""><VALUE VAL=""0"" TEXT=""Off"" /><VALUE VAL=""1"" TEXT=""On"" /></LABEL05>
              </LABELS>
            </ATTRIBS>
          </PARAM>
        </PARAMS>
        <FOLDERS>
          <FOLDER KEY=""F_SIM"" TEXT=""Simulation"">
            <ATTRIBS FILTER=""512"" />
            <PARAMS>
              <PARAM KEY=""P_POSMAX"" TEXT=""Max position"">
                <ATTRIBS DATATYPE=""Uint16"" ACTION=""[POSMAX]"" DEFAULT=""90"" MIN=""0"" MAX=""360"" SLOT=""2"" INDEX=""4"" ACCESSNONE=""ReadWrite"" ACCESSUSER=""ReadWrite"" ACCESSMAINTENANCE=""ReadWrite"" ACCESSSPECIALIST=""ReadWrite"" ACCESSMANUFACTURER=""ReadWrite"" />
              </PARAM>
              <PARAM KEY=""P_TARGET"" TEXT=""Target"">
                <ATTRIBS DATATYPE=""Uint16"" DEFAULT=""10"" MIN=""0"" MAX=""[POSMAX]"" SLOT=""2"" INDEX=""5"" ACCESSNONE=""Read"" ACCESSUSER=""Read"" ACCESSMAINTENANCE=""Read"" ACCESSSPECIALIST=""Read"" ACCESSMANUFACTURER=""Read"" />
              </PARAM>
            </PARAMS>
          </FOLDER>
        </FOLDERS>
      </FOLDER>
    </FOLDERS>
  </MENUTREE>
</ROOT>";

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "imatic-dd-" + Guid.NewGuid().ToString("N"));

        public ImaticDataDefinitionTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose() => Directory.Delete(_dir, true);

        private string Write(string xml)
        {
            File.WriteAllText(Path.Combine(_dir, Version + ".xml"), xml);
            return _dir;
        }

        [Fact]
        public async Task DefinitionFileIsReadIntoTreeAttributesAndListLabels()
        {
            var root = await DataDefinitionFileLoader.LoadFileAsync(new DataDefinitionStreamProviderImatic(), Version, Write(Definition));

            Assert.Equal(2u, root.MenuTree.Major);
            Assert.Equal(new[] { "P_FEAT", "P_MODE", "P_POSMAX", "P_TARGET" }, root.GetAllParameters().Select(x => x.Key));
            Assert.Equal(512u, root.MenuTree.Folders[0].Folders[0].Attributes.Filter);

            var mode = root.GetAllParameters().Single(x => x.Key == "P_MODE").Attributes;
            Assert.Equal(DataType.Uint8, mode.DataType);
            Assert.Equal(ParameterType.Listfield, mode.ParameterType);
            Assert.Equal(AccessRights.None, mode.AccessModeMaintenance);
            Assert.Equal(AccessRights.ReadWrite, mode.AccessModeManufacturer);
            Assert.Contains(Flags.NotPersistent, mode.FlagCollection);
            var german = mode.Labels.Single(x => x.Language == Language.German);
            Assert.Equal("Betriebsart", german.Text);
            Assert.Equal("Ein", german.ListValues[1]);
        }

        [Theory]
        [InlineData("<ROOT><MENUTREE MAJOR=\"2\"><FOLDERS><FOLDER KEY=\"F\"></FOLDERS></MENUTREE></ROOT>")]
        [InlineData("<ROOT><MENUTREE MAJOR=\"-1\" /></ROOT>")]
        [InlineData("<ROOT><MENUTREE><FOLDERS><FOLDER KEY=\"F\"><PARAMS><PARAM KEY=\"P\"><ATTRIBS DATATYPE=\"Uint8\"><LABELS><LABELDE TEXT=\"x\" /></LABELS></ATTRIBS></PARAM></PARAMS></FOLDER></FOLDERS></MENUTREE></ROOT>")]
        [InlineData("<ROOT><MENUTREE><FOLDERS><FOLDER KEY=\"F\"><PARAMS><PARAM KEY=\"P\"><ATTRIBS DATATYPE=\"Int64\" /></PARAM></PARAMS></FOLDER></FOLDERS></MENUTREE></ROOT>")]
        public async Task MalformedDefinitionIsRejected(string xml)
        {
            await Assert.ThrowsAsync<InvalidOperationException>(() =>
                DataDefinitionFileLoader.LoadFileAsync(new DataDefinitionStreamProviderImatic(), Version, Write(xml)));
        }

        [Fact]
        public async Task LoadedServiceBuildsDataObjectsLinksAndVisibilityRules()
        {
            var users = new UserInfoManager();
            using var service = new ImaticDataDefinitionService(users, legacy: false);
            await service.LoadAsync(new DataDefinitionStreamProviderImatic(), Version, Write(Definition));

            // Listfield from the German labels, readable from Specialist (level 4) on.
            var mode = service.Get(2, 3, 0);
            var modeValue = Assert.IsType<DataObjectValueEnum>(mode.ValueAbstract);
            Assert.Equal(new[] { "Aus", "Ein" }, modeValue.SelectableValueList.ValueList.Items.Select(x => x.Name));
            Assert.Equal(4, mode.ReadLevel);
            Assert.Equal(5, mode.WriteLevel);

            // MAX="[POSMAX]" takes the default of the parameter whose ACTION is [POSMAX].
            var target = (DataObjectValueDecimal)service.Get(2, 5, 0).ValueAbstract;
            Assert.Equal(90m, target.ValueMax);

            var modeRule = service.RuleProcessor.Find("P_MODE");
            Assert.Equal(RuleExecutionState.NotSatisfied, modeRule.Execute());
            users.UpdateDeviceLevel((byte)UserLevelEnum.Specialist);
            Assert.Equal(RuleExecutionState.Fulfilled, modeRule.Execute());

            // The simulation folder needs bit 9 of the feature filter, which starts with all bits set.
            var simRule = service.RuleProcessor.Find("F_SIM");
            Assert.Equal(RuleExecutionState.Fulfilled, simRule.Execute());
            ((DataObjectValueDecimal)service.Get(1, 0x94, 0).ValueAbstract).UiValue = 0x1FF;
            Assert.Equal(RuleExecutionState.NotSatisfied, simRule.Execute());
        }

        [Fact]
        public async Task DefinitionStoredUncompressedInZipIsRead()
        {
            using (var zip = ZipFile.Open(Path.Combine(_dir, Version + ".zip"), ZipArchiveMode.Create))
            using (var writer = new StreamWriter(zip.CreateEntry(Version + ".xml", CompressionLevel.NoCompression).Open()))
            {
                writer.Write(Definition);
            }

            var root = await DataDefinitionFileLoader.LoadFileAsync(new DataDefinitionStreamProviderImatic(), Version, _dir);

            Assert.Equal(4, root.GetAllParameters().Count());
        }

        [Fact]
        public async Task LabelsAfterACommentAreRead()
        {
            var xml = Definition.Replace(@"<PARAM KEY=""P_FEAT"" TEXT=""Feature filter"">",
                @"<PARAM KEY=""P_FEAT"" TEXT=""Feature filter""><LABELS><!-- names --><LABEL04 TEXT=""Filter"" /><LABEL05 TEXT=""Filter"" /></LABELS>");

            var root = await DataDefinitionFileLoader.LoadFileAsync(new DataDefinitionStreamProviderImatic(), Version, Write(xml));

            Assert.Equal(2, root.GetAllParameters().Single(x => x.Key == "P_FEAT").ItemTreeItemLabels.Count);
        }
    }
}
