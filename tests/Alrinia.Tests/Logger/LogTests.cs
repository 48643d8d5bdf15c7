using System;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Logger.Common.Logic;
using Alrinia.Client.Modules.Utils.Common.Logic.Logger;
using Xunit;

namespace Alrinia.Tests.Logger
{
    /// <summary>
    /// The logger is process-wide (one Serilog logger), so these tests run one after another.
    /// </summary>
    [Collection("GlobalLog")]
    public class LogTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "alrinia-log-" + Guid.NewGuid().ToString("N"));

        private string[] Lines(string fileName)
        {
            Log.Suspend(); // flushes and closes the files
            var path = Path.Combine(_dir, fileName);
            return File.Exists(path) ? File.ReadAllLines(path) : new string[0];
        }

        [Fact]
        public void WritesAtItsLevelAndAbove_NotBelow_AndFollowsUpdateLogLevel()
        {
            Log.Init(_dir, logLevel: LogLevel.Warning, appName: "T");
            Log.Debug("d-1");
            Log.Info("i-1");
            Log.Warning("w-1");
            Log.Error("e-1", new InvalidOperationException("boom"));
            Log.UpdateLogLevel(LogLevel.Debug);
            Log.Debug("d-2");

            var lines = Lines("T.log");

            Assert.DoesNotContain(lines, l => l.Contains("d-1") || l.Contains("i-1"));
            var warn = Assert.Single(lines, l => l.Contains("w-1")).Split('|');
            Assert.Equal("WARN", warn[1]);
            Assert.Equal("w-1", warn[2]);
            Assert.Equal(nameof(WritesAtItsLevelAndAbove_NotBelow_AndFollowsUpdateLogLevel), warn[4]);
            Assert.Contains(lines, l => l.Contains("|ERROR|e-1|"));
            Assert.Contains(lines, l => l.Contains("|DEBUG|d-2|"));
            Assert.Contains(Lines("TExceptions.log"), l => l.Contains("boom"));
        }

        [Fact]
        public void EntriesStayOneLine_AndInnerExceptionsAreLoggedEach()
        {
            Log.Init(_dir, appName: "T");
            Log.Info("a|b\r\nc");
            Log.Error(new Exception("outer", new Exception("inner")));
            Log.Verbose("v-1");

            var lines = Lines("T.log");

            Assert.Contains(lines, l => l.Contains("|INFO|a,b - c|"));
            Assert.Contains(lines, l => l.Contains("|ERROR|outer|"));
            Assert.Contains(lines, l => l.Contains("|ERROR|outer - InnerException|"));
            // Info level: verbose entries go nowhere, and never into the main file.
            Assert.DoesNotContain(lines.Concat(Lines("TVerbose.log")), l => l.Contains("v-1"));
        }

        [Theory]
        [InlineData(null, typeof(ArgumentNullException))]
        [InlineData("", typeof(ArgumentNullException))]
        [InlineData("bad\0path", typeof(ArgumentException))]
        public void Init_RejectsUnusablePaths(string path, Type expected)
        {
            var ex = Record.Exception(() => Log.Init(path, appName: "T"));

            Assert.IsType(expected, ex);
        }

        public void Dispose()
        {
            Log.Suspend();
            try { Directory.Delete(_dir, true); } catch (IOException) { }
        }
    }
}
