namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// How a table cell is written: as text, or as a number where its text reads as one.
    /// </summary>
    public enum CellStyle
    {
        Text,
        Float
    }
}
