// Stand-in for DevExpress.Xpf.Grid: the views of a grid control, tables of rows and columns.
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A view of a GridControl: the table that shows its rows.</summary>
    public abstract partial class DataViewBase : DataGrid
    {
        protected DataViewBase()
        {
            IsReadOnly = true;
            SelectionMode = DataGridSelectionMode.Single;
            CanUserAddRows = false;
            CanUserDeleteRows = false;
        }

        /// <summary>The grid control showing this view.</summary>
        public GridControl Grid { get; internal set; }
    }

    /// <summary>A flat table of rows.</summary>
    public partial class TableView : DataViewBase
    {
    }

    /// <summary>A table of rows with parent/child nodes.</summary>
    public partial class TreeListView : DataViewBase
    {
    }
}
