using System;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Alrinia.FX.App.CDT2.Ui.Firmware.Compatibility.Files;
using Alrinia.FX.App.CDT2.Ui.SnapshotAnalyzer.Models.AC1Definitions;
using Alrinia.FX.App.CDT2.Ui.SpecialMotors;
using Alrinia.FX.App.CDT2.Ui.TorquePivotPoints.Services;
using Xunit;

namespace Alrinia.Tests.DataFiles
{
    /// <summary>
    /// The data files CDT2 (017) ships. 017 is a WPF part the tests cannot reference, so its
    /// readers and their files are compiled and embedded into this assembly the way 017 embeds
    /// them (see the project file), and each is read as the screen reads it.
    /// </summary>
    public class CdtDataFileTests
    {
        [Fact]
        public void FirmwareCompatibilityRules_OpenWithNoRules_AndTheEditorSavesAndReopensThem()
        {
            var service = new FirmwareCompatibilityFileService();
            Assert.Empty(service.Load().DeviceGroups);

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Assert.True(service.Save(path));
                Assert.Equal(1, service.Load(path).Version);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Ac1SnapshotDefinitions_BothTablesUnzipAndHoldTheirRows()
        {
            static dataroot Read(string name)
            {
                using var zipStream = EmbeddedResourceLoader.LoadResource(typeof(dataroot), name);
                using var stream = ZipUtilNative.UnZipStream(zipStream);
                return XmlHelper.DeserializeObject<dataroot>(stream);
            }

            Assert.Equal(string.Empty, Read("tblParamDef.zip").tblParamDef.Single().KBZ.Trim());
            Assert.Single(Read("tblStrings.zip").tblStrings.Where(s => s.Language < 2));
        }

        [Fact]
        public void SpecialMotors_ListIsFoundUnderTheNameTheOverviewAsksFor()
        {
            using var stream = typeof(XMLSpecialMotors).Assembly.GetManifestResourceStream("Alrinia.FX.App.CDT2.Ui.SpecialMotors.Data.SpecialMotors.xml");
            Assert.Empty(XmlHelper.DeserializeObject<XMLSpecialMotors>(stream).SpecialMotorList);
        }

        [Fact]
        public void TorquePivotPoints_TableAndInfoTextsAreRead()
        {
            var service = new TorquePivotPointsService();
            Assert.Empty(service.TPPModels);
            Assert.Equal(string.Empty, service.InfoTextDE);
            Assert.Equal(string.Empty, service.InfoTextEN);
        }
    }
}
