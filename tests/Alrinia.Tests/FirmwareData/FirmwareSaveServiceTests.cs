using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataObjects.Results;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.FX.App.Common.DataService.Firmware;
using Alrinia.FX.App.Common.DataService.Firmware.Exceptions;
using Xunit;

namespace Alrinia.Tests.FirmwareData
{
    /// <summary>
    /// A firmware card written from a source folder: a version folder with an "SD-Card" tree and a
    /// Doors export data definition, the factory parameter file PRMFACT.bin and its log.
    /// </summary>
    public sealed class FirmwareSaveServiceTests : IDisposable
    {
        // PRM_2: U16 speed 0..100 (default 5) and PRM_1762: S20 serial number, both stored on the
        // card's file system (primary memory 19); PRM_3 lives elsewhere and is never written.
        internal const string DefinitionXml = @"<?xml version=""1.0"" encoding=""utf-8""?>
<Dataset>
  <Version>1.2.3</Version>
  <ParameterDefinition>
    <Parameter><Id>PRM_2</Id><Name>Speed</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>5</DefaultValue><PrimaryMemory>19</PrimaryMemory></Parameter>
    <Parameter><Id>PRM_1762</Id><Name>SerialNumber</Name><Type>7</Type><DefaultValue>-</DefaultValue><PrimaryMemory>19</PrimaryMemory></Parameter>
    <Parameter><Id>PRM_3</Id><Name>Other</Name><Type>3</Type><ValueMin>0</ValueMin><ValueMax>100</ValueMax><DefaultValue>1</DefaultValue><PrimaryMemory>2</PrimaryMemory></Parameter>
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

        private readonly string _dir = Path.Combine(Path.GetTempPath(), "fw_" + Guid.NewGuid().ToString("N"));
        private readonly string _source;
        private readonly string _target;

        public FirmwareSaveServiceTests()
        {
            _source = Path.Combine(_dir, "src");
            _target = Path.Combine(_dir, "card");
            var version = Path.Combine(_source, "AC_V1.2.3");
            Write(Path.Combine(version, "XML", "DoorsExportfileP56.xml"), DefinitionXml);
            Write(Path.Combine(version, "SD-Card", "IMAGES", "LCB.BIN"), "image");
            Write(Path.Combine(version, "SD-Card", "FONT01.BIN"), "font");
        }

        public void Dispose() => Directory.Delete(_dir, true);

        private static void Write(string path, string text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, text);
        }

        [Fact]
        public async Task CreateContent_CopiesCardTree_WritesParametersScriptAndLog()
        {
            var service = new RenlanixFirmwareSaveService(_target, "AB12", "4711");
            // ERP key "...-A00002" names PRM_2; 500 is above its maximum.
            var errors = await service.CreateContent(_source, "V1.2.3", new Dictionary<string, string> { { "PRM-A00002", "500" } });

            // The card root is the content of "SD-Card", without the folder itself.
            Assert.Equal("image", File.ReadAllText(Path.Combine(_target, "IMAGES", "LCB.BIN")));
            Assert.True(File.Exists(Path.Combine(_target, "FONT01.BIN")));
            // Without integral control only UPDATE.BAT is written, keeping the settings.
            Assert.Equal("UPDFIRMWARE", File.ReadAllText(Path.Combine(_target, "UPDATE.BAT")));
            Assert.False(File.Exists(Path.Combine(_target, "BOOT.BAT")));

            var error = Assert.Single(errors);
            Assert.Equal("PRM_2", error.DataObjectId);
            Assert.Equal("500", error.RawValue);

            // PRMFACT.bin holds the valid file-system parameters only: the serial number, not the
            // invalid speed nor PRM_3.
            var bin = File.ReadAllBytes(Path.Combine(_target, "PARFACT", "PRMFACT.bin"));
            Assert.Contains("AB12", Encoding.ASCII.GetString(bin));

            var log = File.ReadAllText(Path.Combine(_target, "PARFACT", "FACTPRM.LOG"));
            Assert.Contains("Defs.Vers.: 1.2.3", log);
            Assert.Contains("Seriennummer: AB12", log);
            Assert.Matches(@"PRM_2\s+\S.*# Raw Value: 500", log);
            Assert.Matches(@"PRM_1762\s+SerialNumber\s+# Raw Value: AB12", log);
            // Written values list the serial number with its type, offset and bytes (S20: 22 bytes).
            Assert.Matches(@"PRM_1762\s+\S+\s+# Display Value:AB12\s+# Data Type:S20\s+# Offset:\d+\s+# Bytes:41 42 31 32 00 .*\(Length: 22\)", log);
        }

        [Theory]
        [InlineData(ProductType.ActuatorWithControl, false, false, "UPDFIRMWARE", "")]
        [InlineData(ProductType.ActuatorWithControl, true, true, "", "BOOTUP")]
        [InlineData(ProductType.ActuatorWithoutControl, true, false, null, "BOOTUP")]
        public async Task BatchFiles_FollowProductTypeCardReuseAndOverwrite(ProductType type, bool overwrite, bool reUse, string boot, string update)
        {
            var service = new RenlanixFirmwareSaveService(_target, "SERIENNR", null, overwrite, reUse, type);
            await service.CreateContent(_source, "V1.2.3");

            var bootPath = Path.Combine(_target, "BOOT.BAT");
            Assert.Equal(boot, File.Exists(bootPath) ? File.ReadAllText(bootPath) : null);
            Assert.Equal(update, File.ReadAllText(Path.Combine(_target, "UPDATE.BAT")));
        }

        [Fact]
        public async Task SerialPlaceholder_OverridesNothing_SelectedFilesOnly()
        {
            var service = new RenlanixFirmwareSaveService(_target, "SerienNr", "4711");
            using var definition = new Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.DataDefinitionServiceRenlanix(null);
            var versionPath = Path.Combine(_source, "AC_V1.2.3");
            await definition.LoadFromXmlFileAsync(Path.Combine(versionPath, "XML", "DoorsExportfileP56.xml"));
            definition.SetDefaultValues();

            var overrides = service.OverrideParameter(definition, new Dictionary<string, string> { { "PRM_99", "1" } });
            // The placeholder sets no serial/order number; the unknown ID is reported as absent.
            var only = Assert.Single(overrides);
            Assert.Equal(("PRM_99", ValueSetState.NotSet), (only.DataObjectId, only.ValueSetState));

            await service.CreateContent(versionPath, definition, new List<string> { Path.Combine(versionPath, "SD-Card", "IMAGES", "LCB.BIN") });
            Assert.True(File.Exists(Path.Combine(_target, "IMAGES", "LCB.BIN")));
            Assert.False(File.Exists(Path.Combine(_target, "FONT01.BIN")));
        }

        [Fact]
        public async Task UnknownOrAmbiguousVersion_OrNoDefinition_Throws()
        {
            var service = new RenlanixFirmwareSaveService(_target, "AB12");

            await Assert.ThrowsAsync<DirectoryNotFoundException>(() => service.CreateContent(_source, "V9.9"));

            Directory.CreateDirectory(Path.Combine(_source, "OLD_V1.2.3"));
            await Assert.ThrowsAsync<MultipleDirectoryException>(() => service.CreateContent(_source, "V1.2.3"));

            var ex = await Assert.ThrowsAsync<Exception>(() => service.CreateContent(_source, "OLD_V1.2.3"));
            Assert.Contains("DATADEF.PRZ = 0; Doors-Export-File = 0", ex.Message);
            Assert.False(Directory.Exists(_target));
        }
    }
}
