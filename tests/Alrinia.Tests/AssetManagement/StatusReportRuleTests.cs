using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Parameters;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.Snapshot;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport;
using Alrinia.Client.Modules.AssetManagement.Common.Logic.Renlanix.StatusReport.Rules;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Renlanix.Files.Definitions;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Xunit;

namespace Alrinia.Tests.AssetManagement
{
    public class StatusReportRuleTests
    {
        private static SnapshotFile Snapshot(ProductType productType, int? variant, params (string Id, string Value)[] values)
        {
            var dataset = new FileDatasetRenlanix();
            dataset.Parameter.AddRange(values.Where(v => v.Id.StartsWith("PRM_")).Select(v => new FileDataObjectValueRenlanix(v.Id, v.Value)));
            dataset.ProcData.AddRange(values.Where(v => v.Id.StartsWith("PZD_")).Select(v => new FileDataObjectValueRenlanix(v.Id, v.Value)));
            var config = new SnapshotDetailFileDeviceConfig("device.cdf", "SN1", "ORD1", productType, variant, DeviceIdentType.AC2, true, dataset);
            return new SnapshotFile("snapshot.csf", "/tmp", string.Empty, config);
        }

        private static AnalyzationResultType Analyze(SRR_Base rule, SnapshotFile snapshot)
        {
            rule.UpdateFile(snapshot, null, "SA 07.2");
            return rule.Analyze(1).ResultType;
        }

        [Theory]
        [InlineData(ProductType.AC2, null, "06.11.09", AnalyzationResultType.ErrorPending)]
        [InlineData(ProductType.AC2, null, "06.12.00", AnalyzationResultType.OK)]
        [InlineData(ProductType.TIGRON, 2, "01.0.9", AnalyzationResultType.ErrorPending)]
        [InlineData(ProductType.TIGRON, 1, "01.5.0", AnalyzationResultType.ErrorPending)]
        [InlineData(ProductType.TIGRON, 2, "01.5.0", AnalyzationResultType.OK)]
        [InlineData(ProductType.MEC3, null, "01.0.0", AnalyzationResultType.OK)]
        public void SecurityImprovement_ComparesFirmwareWithTheVariantsMinimum(ProductType type, int? variant, string firmware, AnalyzationResultType expected)
        {
            var rule = new SRR_103_SecurityImprovementOpportunityDetected(null, new List<SUB_Base>());

            Assert.Equal(expected, Analyze(rule, Snapshot(type, variant, ("PRM_1759", firmware))));
        }

        [Fact]
        public async Task StatusReport_AnalyzesSecurityImprovementForAnAc2Snapshot()
        {
            var service = new SnapshotStatusReportService();

            var result = await service.AnalyzeAsync(Snapshot(ProductType.AC2, null, ("PRM_1759", "06.11.09")), null, "SA 07.2");

            Assert.Equal(AnalyzationResultType.ErrorPending, result.AllAnalyzationResults.Single(x => x.SRRRule.ID == "SRR_103").ResultType);
        }

        [Fact]
        public void SecurityImprovement_WithoutConfigFile_ReportsMissingFile()
        {
            var rule = new SRR_103_SecurityImprovementOpportunityDetected(null, new List<SUB_Base>());

            Assert.Equal(AnalyzationResultType.ConfigFileNotAvailable, Analyze(rule, new SnapshotFile("s.csf", "/tmp", string.Empty)));
        }

        [Fact]
        public void CurrentDataManagementAnomaly_WithoutConfigFile_ReportsMissingFile()
        {
            var rule = new SRR_64_AnomalyInCurrentDataManagementRecognised(null, new List<SUB_Base>());

            Assert.Equal(AnalyzationResultType.ConfigFileNotAvailable, Analyze(rule, new SnapshotFile("s.csf", "/tmp", string.Empty)));
        }

        [Fact]
        public void IncompatibleFirmwareMwg_FirmwareWithMajorAndMinorOnly_IsAnalyzed()
        {
            var rule = new SRR_29_IncompatibleFirmwareMWG_30_5(null, new List<SUB_Base>());

            Assert.Equal(AnalyzationResultType.OK, Analyze(rule, Snapshot(ProductType.AC2, null, ("PRM_1759", "06.05"))));
        }

        // Old-format event log (write index past the end, version word, serial and order number,
        // records from offset 52) holding the given number of NAND fatal errors (class 36, code 12).
        private static string WriteFatalErrorLog(int count)
        {
            var file = Path.Combine(Path.GetTempPath(), "evt_" + Guid.NewGuid().ToString("N") + ".log");
            using (var w = new BinaryWriter(new FileStream(file, FileMode.Create)))
            {
                w.Write(1000u);
                w.Write(0u);
                w.Write(513u);
                w.Write(Encoding.ASCII.GetBytes("SN1".PadRight(20, '\0')));
                w.Write(Encoding.ASCII.GetBytes("ORD1".PadRight(20, '\0')));
                for (var i = 0; i < count; i++)
                {
                    w.Write((ushort)0);
                    w.Write(new byte[] { (byte)i, 30, 12, 15, 6, 24 });
                    w.Write((ushort)36);
                    w.Write((ushort)12);
                    w.Write(new byte[16]);
                }
            }

            File.SetLastWriteTimeUtc(file, new DateTime(2024, 6, 20));
            return file;
        }

        [Theory]
        [InlineData(1u, 20, AnalyzationResultType.ErrorPending)]
        [InlineData(1u, 1, AnalyzationResultType.OK)]
        [InlineData(2u, 20, AnalyzationResultType.ErrorPending)]
        [InlineData(2u, 1, AnalyzationResultType.OK)]
        public void FutureSysError_PendsWhenFatalErrorsReachTheMaximum(uint revision, int fatalErrors, AnalyzationResultType expected)
        {
            var file = WriteFatalErrorLog(fatalErrors);
            try
            {
                var eventLog = new SnapshotDetailFileEventLog(file, "SN1", "ORD1", ProductType.AC2, null, DeviceIdentType.AC2, true);
                var config = Snapshot(ProductType.AC2, null, ("PRM_1754", "Z131.355/01"), ("PRM_2176", "01.01.2020")).GetDeviceConfigFile();
                var snapshot = new SnapshotFile("snapshot.csf", "/tmp", string.Empty, eventLog, config);
                var subRules = new List<SUB_Base>();
                subRules.Add(new SUB_1_TestBenchCheckFinished(null, subRules));
                subRules.Add(new SUB_10_CurrentEvent(null, subRules));
                subRules.ForEach(x => x.UpdateFile(snapshot, null, "SA 07.2"));
                var rule = new SRR_20_FutureSysError9(null, subRules);
                rule.UpdateFile(snapshot, null, "SA 07.2");

                Assert.Equal(expected, rule.Analyze(revision).ResultType);
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Theory]
        [InlineData(1u)]
        [InlineData(2u)]
        public void FutureSysError_WithoutConfigFile_ReportsMissingFile(uint revision)
        {
            var rule = new SRR_20_FutureSysError9(null, new List<SUB_Base>());
            rule.UpdateFile(new SnapshotFile("s.csf", "/tmp", string.Empty), null, "SA 07.2");

            Assert.Equal(AnalyzationResultType.ConfigFileNotAvailable, rule.Analyze(revision).ResultType);
        }

        [Theory]
        [InlineData(null, AnalyzationResultType.ErrorPending)]
        [InlineData(ParamID.PZD_1714, AnalyzationResultType.OK)]
        [InlineData(ParamID.PZD_79, AnalyzationResultType.OK)]
        public void Error_PendsOnlyWhenErrorSetAndNoKnownCauseIsActive(ParamID? cleared, AnalyzationResultType expected)
        {
            // PZD_79 (error) is set, every known cause is zero; the case sets one cause or clears
            // the error itself.
            var values = Enum.GetValues<ParamID>().Where(id => id.ToString().StartsWith("PZD_"))
                .Select(id => (id.ToString(), (id == ParamID.PZD_79) != (id == cleared) ? "1" : "0")).ToArray();
            var rule = new SRR_162_Error(null, new List<SUB_Base>());

            Assert.Equal(expected, Analyze(rule, Snapshot(ProductType.AC2, null, values)));
        }
    }
}
