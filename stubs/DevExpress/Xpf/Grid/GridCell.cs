// Stand-in for DevExpress.Xpf.Grid: selected cells of a table view, fitting one column, re-filtering the rows, group rows, the drop marker template.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>One selected cell: the handle (index in the shown rows) and row object of its row, and its column.</summary>
    public class GridCell
    {
        public GridCell(int rowHandle, GridColumn column, object row)
        {
            RowHandle = rowHandle;
            Column = column;
            Row = row;
        }

        public int RowHandle { get; }

        public GridColumn Column { get; }

        public object Row { get; }
    }

    public partial class DataViewBase
    {
        public static readonly DependencyProperty DropMarkerTemplateProperty =
            DependencyProperty.Register(nameof(DropMarkerTemplate), typeof(DataTemplate), typeof(DataViewBase), new PropertyMetadata(null));

        /// <summary>The marker shown at the drop target while rows are dragged over the view; null shows none.</summary>
        public DataTemplate DropMarkerTemplate
        {
            get => (DataTemplate)GetValue(DropMarkerTemplateProperty);
            set => SetValue(DropMarkerTemplateProperty, value);
        }
    }

    public partial class TableView
    {
        /// <summary>Sizes the given column to its content.</summary>
        public void BestFitColumn(GridColumn column)
        {
            if (column?.ViewColumn != null)
            {
                column.ViewColumn.Width = DataGridLength.Auto;
            }
        }

        /// <summary>The selected cells, each with its row and its grid column (null for a column the grid did not declare).</summary>
        public IList<GridCell> GetSelectedCells()
        {
            return SelectedCells
                .Select(cell => new GridCell(Items.IndexOf(cell.Item), Grid?.Columns.FirstOrDefault(x => x.ViewColumn == cell.Column), cell.Item))
                .ToList();
        }

        /// <summary>Removes the cell of the given row handle and column from the selection.</summary>
        public void UnselectCell(int rowHandle, GridColumn column)
        {
            if (rowHandle < 0 || rowHandle >= Items.Count || column?.ViewColumn == null)
            {
                return;
            }

            SelectedCells.Remove(new DataGridCellInfo(Items[rowHandle], column.ViewColumn));
        }
    }

    public partial class GridControl
    {
        /// <summary>Filters the rows again: a row is shown when it fits FilterCriteria and CustomRowFilter does not hide it.</summary>
        public void RefreshData()
        {
            var view = View;
            if (view == null)
            {
                return;
            }

            var criteria = FilterCriteria;
            var rows = ItemsSource?.Cast<object>().ToList();
            view.Items.Filter = row => (criteria == null || criteria.Fit(row)) && (rows == null || IsRowVisible(rows.IndexOf(row)));
        }

        /// <summary>Expands the group row with the given handle. The view shows no groups, so its rows are always expanded.</summary>
        public void ExpandGroupRow(int rowHandle)
        {
        }

        /// <summary>Expands all group rows. The view shows no groups, so its rows are always expanded.</summary>
        public void ExpandAllGroups()
        {
        }
    }
}
