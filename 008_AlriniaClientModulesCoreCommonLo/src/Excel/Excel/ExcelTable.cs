using System.IO;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// A table saved as an Excel workbook with one sheet, named after the file.
    /// </summary>
    public class ExcelTable : Table
    {
        public ExcelTable(string fileName)
            : base(fileName)
        {
        }

        public override void Save()
        {
            var excelHelper = new ExcelHelperNPOI(FileName);
            excelHelper.AddSheet(Path.GetFileNameWithoutExtension(FileName), HeaderDict, Rows, DefaultCells);
            excelHelper.Write();
        }
    }
}
