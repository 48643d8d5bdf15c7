using System;
using System.Data;
using System.IO;
using NPOI.SS.UserModel;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// Reads the first sheet of an Excel workbook (xls or xlsx) into a DataTable: the first row
    /// gives the column names, every following row one data row (cells as text).
    /// </summary>
    public class ExcelHelperNPOI
    {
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
