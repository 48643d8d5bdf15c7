// Stand-in for WkHtmlToPdf-DotNet: the converter. No HTML renderer is here, so Convert writes a plain
// PDF holding the text of the HTML objects (tags dropped, one line per block), with the page size,
// orientation and margins asked for; the header file and styling are not drawn.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace WkHtmlToPdfDotNet
{
    /// <summary>Loads the native library in the real package; nothing to load here.</summary>
    public class PdfTools
    {
    }

    public class ErrorArgs : EventArgs
    {
        public ErrorArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }
    }

    /// <summary>Runs one conversion at a time, whatever thread calls it.</summary>
    public class SynchronizedConverter
    {
        private const double PointsPerMillimetre = 72 / 25.4;
        private const double FontSize = 10;
        private const double Leading = 13;
        private static readonly object Gate = new object();

        public SynchronizedConverter(PdfTools tools)
        {
        }

        /// <summary>Raised for a conversion that fails; Convert then returns an empty array.</summary>
        public event EventHandler<ErrorArgs> Error;

        /// <summary>Returns the bytes of the PDF.</summary>
        public byte[] Convert(HtmlToPdfDocument document)
        {
            lock (Gate)
            {
                try
                {
                    return Write(document);
                }
                catch (Exception e)
                {
                    Error?.Invoke(this, new ErrorArgs(e.Message));
                    return Array.Empty<byte>();
                }
            }
        }

        private static byte[] Write(HtmlToPdfDocument document)
        {
            // A4 in points, turned for landscape.
            double width = 595, height = 842;
            if (document.GlobalSettings.Orientation == Orientation.Landscape)
            {
                (width, height) = (height, width);
            }

            var margins = document.GlobalSettings.Margins ?? new MarginSettings();
            var left = (margins.Left ?? 10) * PointsPerMillimetre;
            var top = (margins.Top ?? 10) * PointsPerMillimetre;
            var bottom = (margins.Bottom ?? 10) * PointsPerMillimetre;
            var linesPerPage = Math.Max(1, (int)((height - top - bottom) / Leading));

            var lines = new List<string>();
            foreach (var objectSettings in document.Objects)
            {
                lines.AddRange(TextLines(objectSettings.HtmlContent));
            }

            var pages = new List<List<string>>();
            for (var i = 0; i < lines.Count || pages.Count == 0; i += linesPerPage)
            {
                pages.Add(lines.GetRange(i, Math.Min(linesPerPage, Math.Max(0, lines.Count - i))));
            }

            // Objects: 1 catalog, 2 page tree, 3 font, then a page and its content stream per page.
            var objects = new List<string> { null, null, "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>" };
            var kids = new StringBuilder();
            foreach (var page in pages)
            {
                var content = new StringBuilder("BT\n");
                content.AppendFormat(CultureInfo.InvariantCulture, "/F1 {0} Tf {1} TL {2:0.##} {3:0.##} Td\n", FontSize, Leading, left, height - top - FontSize);
                foreach (var line in page)
                {
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                }

                content.Append("ET");
                var pageNumber = objects.Count + 1;
                objects.Add(string.Format(CultureInfo.InvariantCulture, "<< /Type /Page /Parent 2 0 R /MediaBox [0 0 {0:0.##} {1:0.##}] /Resources << /Font << /F1 3 0 R >> >> /Contents {2} 0 R >>", width, height, pageNumber + 1));
                objects.Add($"<< /Length {Latin1(content.ToString()).Length} >>\nstream\n{content}\nendstream");
                kids.Append(pageNumber).Append(" 0 R ");
            }

            objects[0] = "<< /Type /Catalog /Pages 2 0 R >>";
            objects[1] = $"<< /Type /Pages /Kids [{kids.ToString().TrimEnd()}] /Count {pages.Count} >>";

            using (var stream = new MemoryStream())
            {
                var offsets = new List<long>();
                void Put(string text)
                {
                    var bytes = Latin1(text);
                    stream.Write(bytes, 0, bytes.Length);
                }

                Put("%PDF-1.4\n");
                for (var i = 0; i < objects.Count; i++)
                {
                    offsets.Add(stream.Position);
                    Put($"{i + 1} 0 obj\n{objects[i]}\nendobj\n");
                }

                var xref = stream.Position;
                var table = new StringBuilder($"xref\n0 {objects.Count + 1}\n0000000000 65535 f \n");
                foreach (var offset in offsets)
                {
                    table.Append(offset.ToString("D10", CultureInfo.InvariantCulture)).Append(" 00000 n \n");
                }

                Put(table.ToString());
                Put($"trailer\n<< /Size {objects.Count + 1} /Root 1 0 R >>\nstartxref\n{xref}\n%%EOF\n");
                return stream.ToArray();
            }
        }

        /// <summary>The text of the HTML: block ends start a new line, cells are set apart, tags dropped.</summary>
        private static IEnumerable<string> TextLines(string html)
        {
            if (string.IsNullOrEmpty(html))
            {
                yield break;
            }

            var text = Regex.Replace(html, @"<(script|style|head)[^>]*>.*?</\1>", string.Empty, RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"</t[dh]>", "    ", RegexOptions.IgnoreCase);
            text = Regex.Replace(text, @"<br\s*/?>|</(p|div|tr|h[1-6]|li|table)>", "\n", RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", string.Empty));
            foreach (var line in text.Split('\n'))
            {
                var trimmed = Regex.Replace(line, @"[ \t\r]+", " ").Trim();
                if (trimmed.Length > 0)
                {
                    yield return trimmed;
                }
            }
        }

        private static string Escape(string text)
        {
            return text.Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)");
        }

        /// <summary>Characters outside Latin-1 become '?'.</summary>
        private static byte[] Latin1(string text)
        {
            return Encoding.Latin1.GetBytes(text);
        }
    }
}
