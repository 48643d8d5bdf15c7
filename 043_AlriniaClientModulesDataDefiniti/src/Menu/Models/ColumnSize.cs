/*
 * Holds grid column widths keyed by column identifier, singly or as a list, for passing between
 * the grid and its size settings.
 */
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.FX.View.Menu.Models
{
    public class ColumnSizes
    {
        public List<ColumnSize> ColumnSizeList { get; set; }
    }


    public class ColumnSize
    {
        public string ColumnId { get; set; }
        public double Width { get; set; }
    }
}
