using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator;
using Alrinia.Client.Modules.Utils.Common.Logic.Actuator.Renlanix;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Alrinia.Common.General.Firmware;
using Xunit;

namespace Alrinia.Tests.General
{
    public class FirmwareFilesVersInfoParserTests
    {
        private static readonly string[] Lines =
        {
            "/* versinfo",
            "SAX SIL firmware package",
            "*/",
            "VI-01: Overall \"3-1.2.5-7",
            "VI-20: DataDef \"2.4",
            "VI-2x: Broken \"9.9",
            "FI-01.02 \"\\app\\main.bin",
            "FI-xx.yy \"\\bad.bin",
            "FI-03.01 \"\\lang\\de.txt",
        };

        private static FirmwareFilesVersInfoParser Parse(params string[] lines)
        {
            var bytes = Encoding.UTF8.GetBytes(string.Join("\n", lines));
            using var reader = new StreamReader(new MemoryStream(bytes));
            return FirmwareFilesVersInfoParser.Parse(reader);
        }

        [Fact]
        public void ParsesDeviceVersionsAndFileEntries()
        {
            var parser = Parse(Lines);

            Assert.Equal(DeviceIdentType.TIGRON_Safety, parser.DeviceIdentType);
            Assert.Equal(ProductType.TIGRON, parser.ProductType);
            Assert.Equal(new Version(1, 2, 5, 7), parser.OverallVersion);
            Assert.Equal(3, parser.VariantNumber);
            Assert.Equal(new Version(2, 4), parser.DataDefVersion);
            // The malformed VI and FI lines are skipped, not stored.
            Assert.Equal(2, parser.VILines.Count);
            Assert.Equal(2, parser.FILines.Count);
            Assert.Equal("APP\\MAIN.BIN", parser.FILines[0].FileNameRelativePath);
            Assert.Equal(6, parser.FILines[0].LineIndex);
            Assert.Equal(Lines.Length, parser.AllLineStrings.Count);
        }

        [Fact]
        public void OneLineCommentAtTheTopLeavesTheEntriesParsed()
        {
            var parser = Parse("/* SAX SIL */", Lines[3], Lines[6]);

            Assert.Equal(DeviceIdentType.TIGRON_Safety, parser.DeviceIdentType);
            Assert.Equal(new Version(1, 2, 5, 7), parser.OverallVersion);
            Assert.Equal("APP\\MAIN.BIN", Assert.Single(parser.FILines).FileNameRelativePath);
        }

        [Fact]
        public void FileWithoutEntriesGivesPlaceholders()
        {
            var parser = Parse("just text");

            Assert.Equal("-", parser.OverallVersionString);
            Assert.Null(parser.OverallVersion);
            Assert.Null(parser.DataDefVersion);
        }

        [Fact]
        public void UndefinedFileIdReadsAsUnknownType()
        {
            var line = new FirmwareFilesVersInfoParser.FILine { Id = 250 };
            Assert.Equal(FirmwareFileType.Unknown, line.FileType);
        }

        [Fact]
        public void FilteredCopyDropsUnlistedFileEntriesOnly()
        {
            var parser = Parse(Lines);

            var text = Encoding.UTF8.GetString(parser.CreateNewFile(new List<string> { " \\lang\\DE.TXT " }));
            var kept = text.Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);

            Assert.DoesNotContain(Lines[6], kept);
            Assert.Contains(Lines[8], kept);
            // Unparsed FI lines and all other lines stay.
            Assert.Contains(Lines[7], kept);
            Assert.Equal(Lines.Length - 1, kept.Length);
        }

        [Fact]
        public void VersInfoFileIsFoundInTheSingleSdCardFolder()
        {
            var root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            try
            {
                var sd = Directory.CreateDirectory(Path.Combine(root, "pkg", "sd-card")).FullName;
                File.WriteAllText(Path.Combine(sd, FirmwareFilesVersInfoParser.FileName), "x");
                Assert.Equal(Path.Combine(sd, FirmwareFilesVersInfoParser.FileName), FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(root));

                Directory.CreateDirectory(Path.Combine(root, "other", "sd-card"));
                Assert.Null(FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(root));
                Assert.Null(FirmwareFilesVersInfoParser.GetVersInfoFileNamePath(Path.Combine(root, "missing")));
            }
            finally
            {
                Directory.Delete(root, true);
            }
        }
    }
}
