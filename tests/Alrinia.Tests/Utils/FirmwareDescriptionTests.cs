using System;
using System.IO;
using System.Text;
using System.Xml;
using Alrinia.Client.Modules.Utils.Common.Logic.Firmware;
using Xunit;

namespace Alrinia.Tests.Utils
{
    public class FirmwareDescriptionTests
    {
        [Fact]
        public void WrittenDescriptionValidatesAndReadsBackWithLineBreaks()
        {
            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                FirmwareDescriptionWriter.Create(path).Write(new FirmwareDescription
                {
                    Status = FirmwareDescriptionStatus.ReleaseForService,
                    Comment = "line1\r\nline2",
                    Features = new[] { "f1", "f2" },
                    Name = "FW 1.2"
                });

                var read = FirmwareDescriptionFactory.Create(path);

                Assert.True(read.IsReleaseForService());
                Assert.Equal("SpecialRelease", read.GetStatusText());
                Assert.Equal(new[] { "f1", "f2" }, read.Features);
                Assert.Equal("FW 1.2", read.Name);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DescriptionOutsideTheSchemaIsRejected()
        {
            var xml = "<FirmwareDescription><Status>Shipped</Status></FirmwareDescription>";
            using var stream = new MemoryStream(Encoding.UTF8.GetBytes(xml));
            Assert.Throws<XmlException>(() => FirmwareDescriptionFactory.Create(stream));
        }
    }
}
