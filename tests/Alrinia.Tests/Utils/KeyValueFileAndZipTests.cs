using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Alrinia.Client.Modules.Utils.Common.Logic.Files;
using Alrinia.Client.Modules.Utils.Common.Logic.XML;
using Alrinia.Client.Modules.Utils.Common.Logic.Zip;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class KeyValueFileAndZipTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "kvzip_" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(_dir)) Directory.Delete(_dir, true);
        }

        [Fact]
        public void SavedPairsAreReadBackByANewProviderWithReplacedValue()
        {
            var file = Path.Combine(_dir, "Configs", "Test.conf");
            var provider = new KeyValueFileProvider(file);
            Assert.False(provider.Exists());

            Assert.True(provider.Save("Path", "C:\\a"));
            Assert.True(provider.Save("Mode", "Bluetooth"));
            Assert.True(provider.Save("Path", "C:\\b<&>"));

            var reread = new KeyValueFileProvider(file);
            Assert.Equal(new[] { "Path", "Mode" }, reread.File.Items.Select(x => x.Key));
            Assert.Equal("C:\\b<&>", reread.File.StringOrDefault("Path", null));
            Assert.Equal(DayOfWeek.Monday, reread.File.EnumOrDefault("Mode", DayOfWeek.Monday, true));
            Assert.False(reread.File.TryGet("Missing", out _));
        }

        [Fact]
        public void ZipHoldsFilesStillOpenForWriting()
        {
            var source = Path.Combine(_dir, "Logs");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            File.WriteAllText(Path.Combine(source, "sub", "b.txt"), "bee");
            var zip = Path.Combine(_dir, "out.zip");

            using (var writer = new FileStream(Path.Combine(source, "a.log"), FileMode.Create, FileAccess.Write, FileShare.Read))
            {
                writer.Write(new byte[] { 65, 66 });
                writer.Flush();
                ZipUtilNative.SafelyCreateZipFromDirectory(source, zip);
            }

            using var archive = ZipFile.OpenRead(zip);
            Assert.Equal(new[] { "a.log", "sub/b.txt" }, archive.Entries.Select(e => e.FullName).OrderBy(x => x));
            using var reader = new StreamReader(archive.GetEntry("a.log").Open());
            Assert.Equal("AB", reader.ReadToEnd());
        }

        [Fact]
        public void HexFileConvertedOntoAnExistingTarget_LeavesItAndWritesANumberedFile()
        {
            Directory.CreateDirectory(_dir);
            var hex = Path.Combine(_dir, "DiagCfg.ltr");
            var target = Path.Combine(_dir, "DiagCfg.bin");
            File.WriteAllText(hex, "4142");
            File.WriteAllText(target, "old");

            FileConverter.ConvertFromAscii(hex, target);

            Assert.Equal("old", File.ReadAllText(target));
            Assert.Equal("AB", File.ReadAllText(Path.Combine(_dir, "DiagCfg_1.bin")));
        }
    }
}
