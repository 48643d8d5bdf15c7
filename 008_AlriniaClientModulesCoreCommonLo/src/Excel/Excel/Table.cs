using System.Collections.Generic;
using System.Linq;

namespace Alrinia.Client.Modules.Core.Common.Logic.Excel.Excel
{
    /// <summary>
    /// A table to export: ordered column headers (key and header text), rows as cells by column
    /// key, and per column an optional default cell for rows that have no cell of that key.
    /// Columns may still be added after rows; Save writes every row with all columns.
    /// </summary>
    public abstract class Table
    {
        private readonly object _lock = new object();

        protected Table(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }

        /// <summary>Column key to header text, in column order.</summary>
        public OrderedDictionary<string, string> HeaderDict { get; } = new OrderedDictionary<string, string>();

        /// <summary>Column key to the cell written where a row has no cell of that key.</summary>
        public Dictionary<string, ExcelCell> DefaultCells { get; } = new Dictionary<string, ExcelCell>();

        public List<IDictionary<string, ExcelCell>> Rows { get; set; } = new List<IDictionary<string, ExcelCell>>();

        /// <summary>Adds a column whose key is its header text.</summary>
        public void AddColumnHeader(string header)
        {
            AddColumnHeaderWithKey(header, header);
        }

        /// <summary>Adds a column whose key is its header text, with the cell for rows that lack it (null: empty).</summary>
        public void AddColumnHeader(string header, ExcelCell defaultCell)
        {
            lock (_lock)
            {
                HeaderDict[header] = header;
                if (defaultCell != null)
                {
                    DefaultCells[header] = defaultCell;
                }
            }
        }

        public void AddColumnHeaderWithKey(string key, string header)
        {
            lock (_lock)
            {
                HeaderDict[key] = header;
            }
        }

        public bool ContainsHeaderKey(string key)
        {
            lock (_lock)
            {
                return HeaderDict.ContainsKey(key);
            }
        }

        public void AddRow(IDictionary<string, ExcelCell> row)
        {
            lock (_lock)
            {
                Rows.Add(row);
            }
        }

        /// <summary>The cell written for a row and column: the row's own cell, else the column's default, else null.</summary>
        protected ExcelCell GetCell(IDictionary<string, ExcelCell> row, string key)
        {
            if (row != null && row.TryGetValue(key, out var cell) && cell != null)
            {
                return cell;
            }

            return DefaultCells.TryGetValue(key, out var defaultCell) ? defaultCell : null;
        }

        protected IReadOnlyList<string> Keys => HeaderDict.Keys.ToList();

        /// <summary>Writes the table to FileName.</summary>
        public abstract void Save();
    }
}
