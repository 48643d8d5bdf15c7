// Stand-in for DevExpress.XtraPrinting and DevExpress.Xpf.Printing: export of a grid view's shown rows to an Excel (xlsx) file.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;
using System.Windows;

namespace DevExpress.XtraPrinting
{
    public enum XlsxExportMode
    {
        SingleFile,
        SingleFilePageByPage,
        DifferentFiles
    }

    /// <summary>Whether cells are written as their values or as their shown texts.</summary>
    public enum TextExportMode
    {
        Value,
        Text
    }

    public class XlsxExportOptions
    {
        public XlsxExportMode ExportMode { get; set; }
        public bool ShowGridLines { get; set; }
        public TextExportMode TextExportMode { get; set; }
    }
}

namespace DevExpress.Xpf.Printing
{
    using DevExpress.XtraPrinting;

    public partial class PrintableControlLink : IDisposable
    {
        /// <summary>
        /// Writes the header row and the shown (filtered) rows of the view into one worksheet of a
        /// new xlsx file; each cell holds the text the column shows.
        /// </summary>
        public void ExportToXlsx(string filePath, XlsxExportOptions options)
        {
            var columns = _view.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
            var rows = new List<IList<string>>
            {
                columns.Select(c => Convert.ToString(c.Header, System.Globalization.CultureInfo.CurrentCulture)).ToList()
            };
            foreach (var item in _view.Items)
            {
                if (item == System.Windows.Data.CollectionView.NewItemPlaceholder)
                    continue;
                rows.Add(columns.Select(c => CellText(c, item)).ToList());
            }

            if (File.Exists(filePath))
                File.Delete(filePath);
            using (var zip = ZipFile.Open(filePath, ZipArchiveMode.Create))
            {
                Write(zip, "[Content_Types].xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>" +
                    "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>" +
                    "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Write(zip, "_rels/.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Write(zip, "xl/workbook.xml",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\">" +
                    "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Write(zip, "xl/_rels/workbook.xml.rels",
                    "<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">" +
                    "<Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Write(zip, "xl/worksheets/sheet1.xml", SheetXml(rows, options?.ShowGridLines ?? true));
            }
        }

        public void Dispose()
        {
        }

        private static string SheetXml(IList<IList<string>> rows, bool showGridLines)
        {
            var sb = new StringBuilder();
            sb.Append("<?xml version=\"1.0\" encoding=\"UTF-8\" standalone=\"yes\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\">");
            sb.Append("<sheetViews><sheetView workbookViewId=\"0\"").Append(showGridLines ? string.Empty : " showGridLines=\"0\"").Append("/></sheetViews><sheetData>");
            for (var r = 0; r < rows.Count; r++)
            {
                sb.Append("<row r=\"").Append(r + 1).Append("\">");
                for (var c = 0; c < rows[r].Count; c++)
                {
                    sb.Append("<c r=\"").Append(ColumnName(c)).Append(r + 1).Append("\" t=\"inlineStr\"><is><t xml:space=\"preserve\">")
                      .Append(SecurityElement.Escape(rows[r][c] ?? string.Empty)).Append("</t></is></c>");
                }
                sb.Append("</row>");
            }
            sb.Append("</sheetData></worksheet>");
            return sb.ToString();
        }

        /// <summary>A, B, ..., Z, AA, AB, ... for the zero-based column index.</summary>
        private static string ColumnName(int index)
        {
            var name = string.Empty;
            for (var i = index + 1; i > 0; i = (i - 1) / 26)
                name = (char)('A' + (i - 1) % 26) + name;
            return name;
        }

        private static void Write(ZipArchive zip, string name, string content)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open(), new UTF8Encoding(false)))
                writer.Write(content);
        }
    }
}
