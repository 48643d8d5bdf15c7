using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// Reads the first sheet of an Excel workbook (xls or xlsx) into a DataTable: the first row
    /// gives the column names, every following row one data row (cells as text).
    /// An instance writes a new workbook: one sheet per AddSheet call, saved by Write
    /// (xls for a ".xls" file name, else xlsx).
    /// </summary>
    public class ExcelHelperNPOI
    {
        private readonly string _fileName;
        private readonly IWorkbook _workbook;

        public ExcelHelperNPOI(string fileName)
        {
            _fileName = fileName ?? throw new ArgumentNullException(nameof(fileName));
            _workbook = string.Equals(Path.GetExtension(fileName), ".xls", StringComparison.OrdinalIgnoreCase)
                ? new HSSFWorkbook()
                : new XSSFWorkbook();
        }

        /// <summary>
        /// Adds a sheet: the first row holds the header texts, then one row per entry of rows.
        /// The columns follow the order of headers (key = column key, value = header text); a row
        /// cell whose key has no header is not written, a header without a cell in the row gets
        /// the default cell of its key, if any, else stays empty.
        /// </summary>
        public void AddSheet(string sheetName, IEnumerable<KeyValuePair<string, string>> headers, IEnumerable<IDictionary<string, ExcelCell>> rows,
            IReadOnlyDictionary<string, ExcelCell> defaultCells = null)
        {
            var sheet = _workbook.CreateSheet(WorkbookUtil.CreateSafeSheetName(string.IsNullOrWhiteSpace(sheetName) ? "Sheet" + (_workbook.NumberOfSheets + 1) : sheetName));

            var headerFont = _workbook.CreateFont();
            headerFont.IsBold = true;
            var headerStyle = _workbook.CreateCellStyle();
            headerStyle.SetFont(headerFont);

            var keys = new List<string>();
            var headerRow = sheet.CreateRow(0);
            foreach (var header in headers)
            {
                var cell = headerRow.CreateCell(keys.Count);
                cell.SetCellValue(header.Value ?? header.Key);
                cell.CellStyle = headerStyle;
                keys.Add(header.Key);
            }

            int rowIndex = 1;
            foreach (var row in rows)
            {
                var sheetRow = sheet.CreateRow(rowIndex++);
                for (int col = 0; col < keys.Count; col++)
                {
                    ExcelCell excelCell = null;
                    if (row == null || !row.TryGetValue(keys[col], out excelCell) || excelCell == null)
                    {
                        excelCell = null;
                        if (defaultCells != null)
                        {
                            defaultCells.TryGetValue(keys[col], out excelCell);
                        }
                    }

                    if (excelCell != null)
                    {
                        SetCell(sheetRow.CreateCell(col), excelCell);
                    }
                }
            }
        }

        /// <summary>Saves the workbook with all added sheets to the file name given at creation.</summary>
        public void Write()
        {
            using (var stream = new FileStream(_fileName, FileMode.Create, FileAccess.Write))
            {
                _workbook.Write(stream, false);
            }
        }

        private static void SetCell(ICell cell, ExcelCell excelCell)
        {
            // A float cell is written as a number when its text reads as one (in the current
            // culture, which produced it, else invariant); any other text stays text.
            if (excelCell.Style == CellStyle.Float
                && (double.TryParse(excelCell.Content, NumberStyles.Float, CultureInfo.CurrentCulture, out var number)
                    || double.TryParse(excelCell.Content, NumberStyles.Float, CultureInfo.InvariantCulture, out number)))
            {
                cell.SetCellValue(number);
            }
            else
            {
                cell.SetCellValue(excelCell.Content ?? string.Empty);
            }
        }

        public static DataTable ReadExcel(string fileName)
        {
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return ReadExcel(stream);
            }
        }

        public static DataTable ReadExcel(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }

            var workbook = WorkbookFactory.Create(stream);
            var sheet = workbook.GetSheetAt(0);
            var table = new DataTable(sheet.SheetName);
            var formatter = new DataFormatter();

            var headerRow = sheet.GetRow(sheet.FirstRowNum);
            if (headerRow == null)
            {
                return table;
            }

            int columnCount = headerRow.LastCellNum;
            for (int col = 0; col < columnCount; col++)
            {
                var name = formatter.FormatCellValue(headerRow.GetCell(col));
                if (string.IsNullOrWhiteSpace(name) || table.Columns.Contains(name))
                {
                    // Blank or repeated headers still get a column, named by position.
                    name = "Column" + (col + 1);
                }

                table.Columns.Add(name, typeof(string));
            }

            for (int rowIndex = sheet.FirstRowNum + 1; rowIndex <= sheet.LastRowNum; rowIndex++)
            {
                var row = sheet.GetRow(rowIndex);
                if (row == null)
                {
                    continue;
                }

                var dataRow = table.NewRow();
                bool any = false;
                for (int col = 0; col < columnCount; col++)
                {
                    var text = formatter.FormatCellValue(row.GetCell(col));
                    dataRow[col] = text;
                    any |= !string.IsNullOrEmpty(text);
                }

                if (any)
                {
                    table.Rows.Add(dataRow);
                }
            }

            return table;
        }
    }
}
