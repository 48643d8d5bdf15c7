using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel;
using NPOI.SS.UserModel;
using Table = Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel.Table;
using Xunit;

namespace Alrinia.Tests.Core
{
    /// <summary>
    /// The table exports of CDT2: the KPI analysis workbook (two sheets through ExcelHelperNPOI)
    /// and the snapshot analyzer result (ExcelTable or CSVTable, columns growing while rows come in).
    /// </summary>
    public sealed class ExcelExportTests : IDisposable
    {
        private readonly string _dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "xls_" + Guid.NewGuid().ToString("N"))).FullName;

        public void Dispose() => Directory.Delete(_dir, true);

        private static Dictionary<string, ExcelCell> Row(params (string Key, ExcelCell Cell)[] cells) => cells.ToDictionary(x => x.Key, x => x.Cell);

        /// <summary>Fills a table as the snapshot analyzer does: a column found in the second file only comes after the first row.</summary>
        private static T FillSnapshotTable<T>(T table) where T : Table
        {
            table.AddColumnHeaderWithKey("SN", "SerialNo");
            table.AddColumnHeaderWithKey("PRM_2", "Speed [%]");
            table.AddRow(Row(("SN", ExcelCell.Create("SN1")), ("PRM_2", ExcelCell.Create("12.5", CellStyle.Float))));
            table.AddColumnHeader("chart.dat Exists", ExcelCell.Create("0", CellStyle.Float));
            table.AddRow(Row(("SN", ExcelCell.Create("SN2; \"B\"")), ("PRM_2", ExcelCell.Create("n/a", CellStyle.Float)), ("chart.dat Exists", ExcelCell.Create("1", CellStyle.Float))));
            return table;
        }

        [Fact]
        public void KpiExport_WritesOneSheetPerTable_WithHeadersAndRowsInOrder()
        {
            var path = Path.Combine(_dir, "kpi.xlsx");
            var overview = new ExcelTable(path);
            overview.AddColumnHeader("Serial number");
            overview.AddColumnHeader("Status");
            overview.AddRow(Row(("Status", ExcelCell.Create("Green")), ("Serial number", ExcelCell.Create("SN1"))));
            var files = new ExcelTable(path);
            files.AddColumnHeader("Snapshot");
            files.AddRow(Row(("Snapshot", ExcelCell.Create("a.snap"))));
            files.AddRow(Row(("Snapshot", ExcelCell.Create("b.snap"))));

            var helper = new ExcelHelperNPOI(path);
            helper.AddSheet("Overview", overview.HeaderDict, overview.Rows);
            helper.AddSheet("Snapshots", files.HeaderDict, files.Rows);
            helper.Write();

            var first = ExcelHelperNPOI.ReadExcel(path);
            Assert.Equal("Overview", first.TableName);
            Assert.Equal(new[] { "Serial number", "Status" }, first.Columns.Cast<System.Data.DataColumn>().Select(x => x.ColumnName));
            Assert.Equal(new object[] { "SN1", "Green" }, first.Rows.Cast<System.Data.DataRow>().Single().ItemArray);
            using var workbook = WorkbookFactory.Create(path);
            var second = workbook.GetSheetAt(1);
            Assert.Equal("Snapshots", second.SheetName);
            Assert.Equal(new[] { "Snapshot", "a.snap", "b.snap" }, Enumerable.Range(0, 3).Select(i => second.GetRow(i).GetCell(0).StringCellValue));
        }

        [Fact]
        public void SnapshotResultXlsx_LaterColumnsReachEarlierRows_FloatsAreNumbersInAnyCulture()
        {
            var path = Path.Combine(_dir, "result.xlsx");
            var old = CultureInfo.CurrentCulture;
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                FillSnapshotTable(new ExcelTable(path)).Save();
            }
            finally
            {
                CultureInfo.CurrentCulture = old;
            }

            using var workbook = WorkbookFactory.Create(path);
            var sheet = workbook.GetSheetAt(0);
            Assert.Equal("result", sheet.SheetName);
            Assert.Equal(new[] { "SerialNo", "Speed [%]", "chart.dat Exists" }, sheet.GetRow(0).Cells.Select(x => x.StringCellValue));
            // A value read from a file ("12.5") is the number 12.5 on a German system too.
            Assert.Equal(CellType.Numeric, sheet.GetRow(1).GetCell(1).CellType);
            Assert.Equal(12.5, sheet.GetRow(1).GetCell(1).NumericCellValue);
            // The first row predates the "Exists" column and gets its default 0.
            Assert.Equal(0, sheet.GetRow(1).GetCell(2).NumericCellValue);
            Assert.Equal(1, sheet.GetRow(2).GetCell(2).NumericCellValue);
            // A float cell whose text is no number stays text.
            Assert.Equal("n/a", sheet.GetRow(2).GetCell(1).StringCellValue);
        }

        [Fact]
        public void SnapshotResultCsv_SemicolonSeparated_QuotesCellsHoldingSeparatorOrQuote()
        {
            var path = Path.Combine(_dir, "result.csv");

            FillSnapshotTable(new CSVTable(path)).Save();

            Assert.Equal(new[]
            {
                "SerialNo;Speed [%];chart.dat Exists",
                "SN1;12.5;0",
                "\"SN2; \"\"B\"\"\";n/a;1",
            }, File.ReadAllLines(path));
        }
    }
}
