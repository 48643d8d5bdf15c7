namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// One cell of an exported table: its text and how it is written.
    /// </summary>
    public class ExcelCell
    {
        private ExcelCell(string content, CellStyle style)
        {
            Content = content;
            Style = style;
        }

        public string Content { get; }

        public CellStyle Style { get; }

        public static ExcelCell Create(string content, CellStyle style = CellStyle.Text)
        {
            return new ExcelCell(content ?? string.Empty, style);
        }
    }
}
