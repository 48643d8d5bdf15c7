// Stand-in for DevExpress.Xpf.Grid: row handles and row data of a grid view, column widths fitted to their content, a column's filter cleared.
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpf.Grid
{
    /// <summary>The data of one shown row: its handle and its row object.</summary>
    public class RowData
    {
        public RowData(object row, int rowHandle)
        {
            Row = row;
            RowHandle = rowHandle;
        }

        public object Row { get; }

        public int RowHandle { get; }
    }

    public partial class DataViewBase
    {
        /// <summary>The handle that stands for no row.</summary>
        public const int InvalidRowHandle = int.MinValue;

        /// <summary>Sizes every column to its content.</summary>
        public void BestFitColumns()
        {
            foreach (var column in Columns)
            {
                column.Width = DataGridLength.Auto;
            }
        }

        /// <summary>The element of the row with the given handle (index in the shown rows); its DataContext is the row's RowData. Null for no row.</summary>
        public FrameworkElement GetRowElementByRowHandle(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= Items.Count)
                return null;
            return new FrameworkElement { DataContext = new RowData(Items[rowHandle], rowHandle) };
        }

        /// <summary>The handle of the row under the mouse; InvalidRowHandle when the mouse is over no row.</summary>
        public int GetRowHandleByMouseEventArgs(MouseEventArgs e)
        {
            var element = e?.OriginalSource as DependencyObject;
            while (element != null && element is not DataGridRow)
            {
                element = element is Visual ? VisualTreeHelper.GetParent(element) : LogicalTreeHelper.GetParent(element);
            }
            return element is DataGridRow row ? row.GetIndex() : InvalidRowHandle;
        }
    }

    public partial class GridControl
    {
        /// <summary>The row object with the given handle (index in the shown rows); null for no row.</summary>
        public Task<object> GetRowAsync(int rowHandle)
        {
            var view = View;
            object row = view != null && rowHandle >= 0 && rowHandle < view.Items.Count ? view.Items[rowHandle] : null;
            return Task.FromResult(row);
        }

        /// <summary>Drops the conditions on the given column from FilterCriteria; the other conditions stay.</summary>
        public void ClearColumnFilter(string fieldName)
        {
            FilterCriteria = WithoutField(FilterCriteria, fieldName);
        }

        private static CriteriaOperator WithoutField(CriteriaOperator criteria, string fieldName)
        {
            switch (criteria)
            {
                case BinaryOperator binary when binary.PropertyName == fieldName:
                    return null;
                case GroupOperator group:
                    var rest = new GroupOperator { OperatorType = group.OperatorType };
                    foreach (var kept in group.Operands.Select(x => WithoutField(x, fieldName)).Where(x => x != null))
                    {
                        rest.Operands.Add(kept);
                    }
                    return rest.Operands.Count == 0 ? null : rest;
                default:
                    return criteria;
            }
        }
    }
}
