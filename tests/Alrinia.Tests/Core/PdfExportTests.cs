using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF;
using WkHtmlToPdfDotNet;
using Xunit;

namespace Alrinia.Tests.Core
{
    /// <summary>
    /// The parameter printout of ImaticExplorer3 and CDT2: the menu outline becomes HTML, the page
    /// header a temporary HTML file, and the shared generator writes the PDF file.
    /// </summary>
    public class PdfExportTests
    {
        // Settings: Speed, then the sub-folder Limits (Torque), then Mode after the sub-folder.
        private static List<DocumentFolderItem> Outline() => new List<DocumentFolderItem>
        {
            new DocumentFolderItem
            {
                Name = "Settings",
                Items =
                {
                    new DocumentParameterItem { Name = "Speed", Value = "50 %" },
                    new DocumentFolderItem { Name = "Limits", Items = { new DocumentParameterItem { Name = "Torque", Value = "<100 Nm>" } } },
                    new DocumentParameterItem { Name = "Mode", Value = "Remote" },
                }
            }
        };

        [Fact]
        public void PrintToPdf_WritesThePdfFileWithTheParameters_AndAHeaderFile()
        {
            var converter = new MenuToHtmlDocConverter();
            var pdf = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf");
            var html = converter.Convert(Outline());
            var header = converter.GenerateHeaderFile("Parameterization", "SN <1>", "Version 3.1", "iVBORw0KGgo=\r\n", CultureInfo.InvariantCulture);
            try
            {
                Assert.True(PdfGeneratorSingleton.Instance.Generate(html, pdf, header, PaperKind.A4, Orientation.Portrait, ColorMode.Color, 25, 20, 20, 20, true));

                var text = Encoding.Latin1.GetString(File.ReadAllBytes(pdf));
                Assert.StartsWith("%PDF", text);
                Assert.Contains("(Speed 50 %)", text);
                Assert.Contains("(Torque <100 Nm>)", text);
                var headerHtml = File.ReadAllText(header);
                Assert.Contains("<b>Parameterization</b><br>SN &lt;1&gt;", headerHtml);
                Assert.Contains("Version 3.1<br>" + DateTime.Now.ToString("d", CultureInfo.InvariantCulture), headerHtml);
                // The logo comes as the base64 text of a PNG, as the programs keep it in their resources.
                Assert.Contains("src=\"data:image/png;base64,iVBORw0KGgo=\"", headerHtml);
            }
            finally
            {
                File.Delete(pdf);
                File.Delete(header);
            }
        }

        [Fact]
        public void Convert_SubFolderGetsTheNextHeadingLevel_AndParametersAfterItANewTable()
        {
            var html = new MenuToHtmlDocConverter().Convert(Outline());

            Assert.Contains("<h1>Settings</h1><table><tr><td class=\"name\">Speed</td><td>50 %</td></tr></table>" +
                            "<h2>Limits</h2><table><tr><td class=\"name\">Torque</td><td>&lt;100 Nm&gt;</td></tr></table>" +
                            "<table><tr><td class=\"name\">Mode</td><td>Remote</td></tr></table></body>", html);
        }
    }
}
