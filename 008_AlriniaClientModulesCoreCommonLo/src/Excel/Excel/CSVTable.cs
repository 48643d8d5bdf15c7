using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// A table saved as a CSV file (UTF-8, ';' between cells): a header line, then one line per row.
    /// </summary>
    public class CSVTable : Table
    {
        private const string Separator = ";";

        public CSVTable(string fileName)
            : base(fileName)
        {
        }

        public override void Save()
        {
            var keys = Keys;
            var lines = new List<string>
            {
                string.Join(Separator, keys.Select(key => Escape(HeaderDict[key])))
            };
            lines.AddRange(Rows.Select(row => string.Join(Separator, keys.Select(key => Escape(GetCell(row, key)?.Content)))));

            File.WriteAllLines(FileName, lines, Encoding.UTF8);
        }

        /// <summary>A cell holding the separator, a quote or a line break is quoted, its quotes doubled.</summary>
        private static string Escape(string text)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }

            if (text.Contains(Separator) || text.Contains("\"") || text.Contains("\n") || text.Contains("\r"))
            {
                return "\"" + text.Replace("\"", "\"\"") + "\"";
            }

            return text;
        }
    }
}
