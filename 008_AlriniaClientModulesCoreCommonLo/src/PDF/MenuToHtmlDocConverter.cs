using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

namespace Alrinia.Client.Modules.Core.Common.Logic.PDF.PDF
{
    /// <summary>
    /// Turns a document outline (folders with parameter lines) into the HTML that the PDF generator
    /// renders, and writes the page header as a separate HTML file.
    /// </summary>
    public class MenuToHtmlDocConverter
    {
        private const string Style =
            "body{font-family:Arial,Helvetica,sans-serif;font-size:10pt;}" +
            "table{width:100%;border-collapse:collapse;margin-bottom:8px;}" +
            "td{border-bottom:1px solid #cccccc;padding:2px 4px;vertical-align:top;}" +
            "td.name{width:50%;}";

        /// <summary>
        /// One heading per folder (level 1 for the given folders, deeper levels for sub-folders,
        /// at most 6) followed by a two-column table of its parameter lines, in outline order.
        /// </summary>
        public string Convert(List<DocumentFolderItem> folders)
        {
            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>").Append(Style).Append("</style></head><body>");
            foreach (var folder in folders)
            {
                AppendFolder(html, folder, 1);
            }

            html.Append("</body></html>");
            return html.ToString();
        }

        /// <summary>
        /// Writes the header (logo, title, name, version text and today's date in the given culture,
        /// else the current one) to a new temporary HTML file and returns its path; the caller deletes
        /// it. The logo is base64-encoded image data; none is drawn when it is empty.
        /// </summary>
        public string GenerateHeaderFile(string title, string name, string versionText, string logo, CultureInfo cultureInfo)
        {
            var date = DateTime.Now.ToString("d", cultureInfo ?? CultureInfo.CurrentCulture);
            var image = string.IsNullOrWhiteSpace(logo)
                ? string.Empty
                : "<img style=\"height:40px;\" src=\"" + (logo.StartsWith("data:", StringComparison.OrdinalIgnoreCase) ? logo : "data:image/png;base64," + logo.Trim()) + "\">";

            var html = new StringBuilder();
            html.Append("<!DOCTYPE html><html><head><meta charset=\"utf-8\"><style>").Append(Style)
                .Append("td{border:none;}</style></head><body><table><tr>")
                .Append("<td style=\"width:25%;\">").Append(image).Append("</td>")
                .Append("<td style=\"width:50%;text-align:center;\"><b>").Append(Encode(title)).Append("</b><br>").Append(Encode(name)).Append("</td>")
                .Append("<td style=\"width:25%;text-align:right;\">").Append(Encode(versionText)).Append("<br>").Append(Encode(date)).Append("</td>")
                .Append("</tr></table></body></html>");

            var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".html");
            File.WriteAllText(path, html.ToString(), new UTF8Encoding(false));
            return path;
        }

        private static void AppendFolder(StringBuilder html, DocumentFolderItem folder, int level)
        {
            var heading = Math.Min(level, 6);
            html.Append("<h").Append(heading).Append('>').Append(Encode(folder.Name)).Append("</h").Append(heading).Append('>');

            var tableOpen = false;
            foreach (var item in folder.Items ?? new List<IDocumentItem>())
            {
                if (item is DocumentParameterItem parameter)
                {
                    if (!tableOpen)
                    {
                        html.Append("<table>");
                        tableOpen = true;
                    }

                    html.Append("<tr><td class=\"name\">").Append(Encode(parameter.Name)).Append("</td><td>").Append(Encode(parameter.Value)).Append("</td></tr>");
                }
                else if (item is DocumentFolderItem subFolder)
                {
                    if (tableOpen)
                    {
                        html.Append("</table>");
                        tableOpen = false;
                    }

                    AppendFolder(html, subFolder, level + 1);
                }
            }

            if (tableOpen)
            {
                html.Append("</table>");
            }
        }

        private static string Encode(string text)
        {
            return WebUtility.HtmlEncode(text ?? string.Empty);
        }
    }
}
