using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Threading.Tasks;
using Alrinia.Client.Modules.DeviceConnection.Common.Logic.Base.Connection.Measurement;
using Alrinia.Client.Modules.Utils.Common.Logic.Collection;
using Alrinia.Client.Modules.Utils.Common.Logic.DeviceConnection;
using Alrinia.Client.Modules.Utils.Common.Logic.Extensions;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.Helper;
using Alrinia.Client.Modules.Utils.Common.Logic.Process;
using Alrinia.Client.Modules.Utils.Common.Logic.Rx;
using Alrinia.Client.Modules.Utils.Common.Logic.Values;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Xunit;

namespace Alrinia.Tests.Utils
{
    /// <summary>
    /// Utilities the CDT2 and ImaticExplorer3 screens rest on: the KPI feedback mail text, list
    /// refills, recording durations, snapshot zips, connection kinds, embedded texts and the
    /// transfer rate display.
    /// </summary>
    public class ScreenSupportTests
    {
        [Fact]
        public void KpiFeedbackMail_TextIsHtmlEncoded_LinesEndInBr_BoldPartsMarked()
        {
            var text = new HtmlStringBuilder("Dear <GTS> & team,")
                .BoldStart().Append("R_12 (Revision 3)").BoldEnd()
                .AppendLine(" check \"torque\"")
                .ToString();

            Assert.Equal("Dear &lt;GTS&gt; &amp; team,<br>" + Environment.NewLine +
                         "<b>R_12 (Revision 3)</b> check &quot;torque&quot;<br>" + Environment.NewLine, text);
        }

        [Fact]
        public void ClearAndAddRange_ReplacesTheContent_EvenWithItemsTakenFromItself()
        {
            var markers = new ObservableCollectionEx<int>(new[] { 30, 10, 20 });

            markers.ClearAndAddRange(markers.OrderBy(x => x));

            Assert.Equal(new[] { 10, 20, 30 }, markers);
        }

        [Theory]
        [InlineData(90, "1m 30.000s")]
        [InlineData(3605.25, "1h 0m 5.250s")]
        [InlineData(-90, "- 1m 30.000s")]
        [InlineData(0, "-")]
        public void RecordingDuration_LeavesOutLeadingZeroUnits(double seconds, string expected)
        {
            var start = new DateTime(2024, 5, 1, 10, 0, 0);

            Assert.Equal(expected, TimeHelper.GetTimeDifferenceString(start, start.AddSeconds(seconds)));
        }

        [Fact]
        public void SnapshotZip_ReplacesTheArchive_EntriesNamedAfterTheFilesAlone()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "zip_" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                var eventLog = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "a")).FullName, "events.log");
                var chart = Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "b")).FullName, "chart.dat");
                File.WriteAllText(eventLog, "EVENTS");
                File.WriteAllText(chart, "CHART");
                var zip = Path.Combine(dir, "snapshot.zip");
                File.WriteAllText(zip, "an older, longer file that is no archive at all");

                ZipUtilNative.ZipFiles(new[] { eventLog, chart }, zip);

                using var archive = ZipFile.OpenRead(zip);
                Assert.Equal(new[] { "events.log", "chart.dat" }, archive.Entries.Select(x => x.FullName));
                using var reader = new StreamReader(archive.GetEntry("chart.dat").Open());
                Assert.Equal("CHART", reader.ReadToEnd());
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Theory]
        [InlineData(ConnectionType.ModbusTcp, true, true, true, false)]
        [InlineData(ConnectionType.ModbusCom, true, true, false, false)]
        [InlineData(ConnectionType.Profibus, true, false, false, false)]
        [InlineData(ConnectionType.Profinet, true, false, true, false)]
        [InlineData(ConnectionType.EthernetIp, true, false, true, false)]
        [InlineData(ConnectionType.BluetoothLE, false, false, false, true)]
        [InlineData(ConnectionType.BluetoothWt11, false, false, false, true)]
        [InlineData(ConnectionType.Serial, false, false, false, false)]
        public void ConnectionKinds(ConnectionType type, bool fieldbus, bool modbus, bool network, bool bluetooth)
        {
            Assert.Equal((fieldbus, modbus, network, bluetooth), (type.IsFieldbus(), type.IsModbus(), type.IsNetwork(), type.IsBluetooth()));
        }

        [Fact]
        public void EmbeddedText_FoundByNameEndingInAnyCase_MissingGivesNull()
        {
            var assembly = typeof(ZipUtilNative).Assembly;

            Assert.Contains("schema", EmbeddedResourceReader.GetResourceString(assembly, "properties.FIRMWAREDESCRIPTION.xsd"));
            Assert.Null(EmbeddedResourceReader.GetResourceString(assembly, "HtmlLogoDataMissing.txt"));
        }

        [Fact]
        public async Task TransferRates_ShownPerSecondInTheChosenUnit()
        {
            var info = DataTransferRateInfo.Create(1, DataTransferUnit.KBytes);
            var first = info.ReadWriteBytesPerSecondText.FirstAsync().ToTask();

            info.AddNumberOfReadBytes(2048);
            info.AddNumberOfWrittenBytes(1024);

            Assert.Equal(Tuple.Create("2 KB/s", "1 KB/s"), await first.WaitAsync(TimeSpan.FromSeconds(5)));
            Assert.Equal("KB/s", info.GetDataUnitText());
        }

        [Fact]
        public async Task DisposedObservableService_CompletesAtOnce_AndCancelDoesNotThrow()
        {
            var service = new ObservableService();
            service.Dispose();

            service.Cancel();
            var values = await service.Observable.ToList().ToTask().WaitAsync(TimeSpan.FromSeconds(5));

            Assert.Empty(values);
            Assert.True(service.IsCanceled);
        }

        [Fact]
        public void ValueSetBackToNull_IsInvalid_AndPrintsAsDash()
        {
            var value = new ValidateableValue<string>("12 Nm") { Value = null };

            Assert.False(value.IsValid);
            Assert.Equal("-", value.ToString());
        }

        [Fact]
        public void PathWithAnInvalidPathCharacter_KeepsItsFolders()
        {
            var path = Path.Combine(Path.GetTempPath(), "docs", "ORD\01", "m.pdf");

            Assert.Equal(Path.Combine(Path.GetTempPath(), "docs", "ORD1", "m.pdf"), FileHelper.CheckAndCorrectPath(path));
        }

        [Fact]
        public void ChildProcess_EndsWithoutInput_AndItsLongErrorOutputIsReturned()
        {
            var noInput = Task.Run(() => ProcessService.ExecuteProcess("cat", "-", timeout: 5000));
            var longError = Task.Run(() => ProcessService.ExecuteProcess("sh", "-c \"head -c 100000 /dev/zero >&2; exit 3\"", timeout: 5000));

            Assert.True(noInput.Wait(TimeSpan.FromSeconds(20)));
            Assert.Equal((true, ""), noInput.Result);
            Assert.True(longError.Wait(TimeSpan.FromSeconds(20)));
            Assert.False(longError.Result.success);
            Assert.Equal(100000, longError.Result.message.Length);
        }
    }
}
