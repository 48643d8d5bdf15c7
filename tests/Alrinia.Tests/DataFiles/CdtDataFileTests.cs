using System;
using System.IO;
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
        public void FirmwareCompatibilityRules_Open_AndTheEditorSavesAndReopensThem()
        {
            var service = new FirmwareCompatibilityFileService();
            var version = service.Load().Version;

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                Assert.True(service.Save(path));
                Assert.Equal(version + 1, service.Load(path).Version);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void Ac1SnapshotDefinitions_BothTablesUnzipAndParse()
        {
            static dataroot Read(string name)
            {
                using var zipStream = EmbeddedResourceLoader.LoadResource(typeof(dataroot), name);
                using var stream = ZipUtilNative.UnZipStream(zipStream);
                return XmlHelper.DeserializeObject<dataroot>(stream);
            }

            Assert.NotEmpty(Read("tblParamDef.zip").tblParamDef);
            Assert.NotEmpty(Read("tblStrings.zip").tblStrings);
        }

        [Fact]
        public void SpecialMotors_ListIsFoundUnderTheNameTheOverviewAsksFor()
        {
            using var stream = typeof(XMLSpecialMotors).Assembly.GetManifestResourceStream("Alrinia.FX.App.CDT2.Ui.SpecialMotors.Data.SpecialMotors.xml");
            Assert.NotNull(XmlHelper.DeserializeObject<XMLSpecialMotors>(stream).SpecialMotorList);
        }

        [Fact]
        public void TorquePivotPoints_TableAndInfoTextsAreRead()
        {
            var service = new TorquePivotPointsService();
            Assert.NotNull(service.TPPModels);
            Assert.NotNull(service.InfoTextDE);
            Assert.NotNull(service.InfoTextEN);
        }
    }
}
