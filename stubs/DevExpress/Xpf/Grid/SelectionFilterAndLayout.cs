// Stand-in for DevExpress.Xpf.Grid: selection, visible rows by handle, a text filter, sort order, layout save/restore and hit tests of the grid control and its table view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using DevExpress.Data;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpf.Grid
{
    /// <summary>
    /// What a point of a table view lies on. This stand-in tells apart rows, column headers and the
    /// rest of the scroll area.
    /// </summary>
    public enum TableViewHitTest
    {
        None,
        Row,
        ColumnHeader,
        ScrollViewer
    }

    public class TableViewHitInfo : GridViewHitInfo
    {
        public TableViewHitInfo(int rowHandle, TableViewHitTest hitTest) : base(rowHandle)
        {
            HitTest = hitTest;
        }

        public TableViewHitTest HitTest { get; }
    }

    public partial class DataViewBase
    {
        /// <summary>
        /// Index (in the shown rows) of the topmost row in view; setting it scrolls that row to the top.
        /// </summary>
        public int TopRowIndex
        {
            get
            {
                var scrollViewer = FindScrollViewer(this);
                return scrollViewer == null ? 0 : (int)scrollViewer.VerticalOffset;
            }
            set
            {
                var scrollViewer = FindScrollViewer(this);
                scrollViewer?.ScrollToVerticalOffset(Math.Max(0, value));
            }
        }

        /// <summary>
        /// Handle of the row with the keyboard focus (the current row); int.MinValue when there is none.
        /// Setting a handle of no row clears the current row.
        /// </summary>
        public int FocusedRowHandle
        {
            get => CurrentItem == null ? InvalidRowHandle : Items.IndexOf(CurrentItem);
            set => CurrentItem = value >= 0 && value < Items.Count ? Items[value] : null;
        }

        private static ScrollViewer FindScrollViewer(DependencyObject parent)
        {
            if (parent == null)
                return null;
            for (var i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is ScrollViewer scrollViewer)
                    return scrollViewer;
                var found = FindScrollViewer(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    public partial class TableView
    {
        /// <summary>Whether printed columns are fitted to the page width.</summary>
        public bool PrintAutoWidth { get; set; } = true;

        /// <summary>Style of the cells when printed.</summary>
        public Style PrintCellStyle { get; set; }

        /// <summary>What the element (e.g. a mouse event's source) lies on, and the handle of its row.</summary>
        public TableViewHitInfo CalcHitInfo(DependencyObject element)
        {
            var current = element;
            var hitTest = TableViewHitTest.None;
            while (current != null && !ReferenceEquals(current, this))
            {
                switch (current)
                {
                    case DataGridRow row:
                        return new TableViewHitInfo(row.GetIndex(), TableViewHitTest.Row);
                    case DataGridColumnHeader _:
                        return new TableViewHitInfo(InvalidRowHandle, TableViewHitTest.ColumnHeader);
                    case ScrollViewer _:
                        hitTest = TableViewHitTest.ScrollViewer;
                        break;
                }
                current = current is Visual ? VisualTreeHelper.GetParent(current) : LogicalTreeHelper.GetParent(current);
            }
            return new TableViewHitInfo(InvalidRowHandle, hitTest);
        }

        /// <summary>True when the row with the handle is selected.</summary>
        public bool IsRowSelected(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < Items.Count && SelectedItems.Contains(Items[rowHandle]);
        }
    }

    public partial class GridColumn
    {
        public static readonly DependencyProperty SortOrderProperty =
            DependencyProperty.Register(nameof(SortOrder), typeof(ColumnSortOrder), typeof(GridColumn),
                new PropertyMetadata(ColumnSortOrder.None, (d, e) => ((GridColumn)d).ApplySortOrder()));

        /// <summary>Sorts the shown rows by this column; None removes this column's sorting.</summary>
        public ColumnSortOrder SortOrder
        {
            get => (ColumnSortOrder)GetValue(SortOrderProperty);
            set => SetValue(SortOrderProperty, value);
        }

        private static readonly PropertyInfo DataGridOwnerProperty =
            typeof(DataGridColumn).GetProperty("DataGridOwner", BindingFlags.Instance | BindingFlags.NonPublic);

        private void ApplySortOrder()
        {
            var viewColumn = ViewColumn;
            if (viewColumn == null)
                return;
            viewColumn.SortDirection = SortOrder == ColumnSortOrder.None
                ? null
                : SortOrder == ColumnSortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            var path = string.IsNullOrEmpty(viewColumn.SortMemberPath) ? FieldName : viewColumn.SortMemberPath;
            if (string.IsNullOrEmpty(path) || !(DataGridOwnerProperty?.GetValue(viewColumn) is DataGrid owner))
                return;
            var sortDescriptions = owner.Items.SortDescriptions;
            foreach (var existing in sortDescriptions.Where(x => x.PropertyName == path).ToList())
                sortDescriptions.Remove(existing);
            if (viewColumn.SortDirection.HasValue)
                sortDescriptions.Add(new SortDescription(path, viewColumn.SortDirection.Value));
        }
    }

    public partial class GridControl
    {
        private string _filterString = string.Empty;

        public static readonly DependencyProperty SelectedItemsProperty =
            DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).OnSelectedItemsChanged((IList)e.OldValue)));

        private bool _syncingSelectedItems;

        /// <summary>
        /// The selected rows. A list set or bound here is kept in step with the view's selection both
        /// ways (on setting it takes the view's selection); unset, this is the view's own selection.
        /// </summary>
        public IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty) ?? View?.SelectedItems;
            set => SetValue(SelectedItemsProperty, value);
        }

        private void OnSelectedItemsChanged(IList oldList)
        {
            if (oldList is INotifyCollectionChanged oldNotify)
                oldNotify.CollectionChanged -= OnSelectedItemsCollectionChanged;
            if (GetValue(SelectedItemsProperty) is INotifyCollectionChanged newNotify)
                newNotify.CollectionChanged += OnSelectedItemsCollectionChanged;
            CopyViewSelectionToSelectedItems();
        }

        /// <summary>Makes the set/bound SelectedItems list hold the rows selected in the view.</summary>
        internal void CopyViewSelectionToSelectedItems()
        {
            var list = (IList)GetValue(SelectedItemsProperty);
            var view = View;
            if (list == null || view == null || _syncingSelectedItems)
                return;
            _syncingSelectedItems = true;
            try
            {
                foreach (var item in list.Cast<object>().Where(x => !view.SelectedItems.Contains(x)).ToList())
                    list.Remove(item);
                foreach (var item in view.SelectedItems.Cast<object>().Where(x => !list.Contains(x)).ToList())
                    list.Add(item);
            }
            finally
            {
                _syncingSelectedItems = false;
            }
        }

        /// <summary>Selects in the view the rows that the caller put into (or took out of) the SelectedItems list.</summary>
        private void OnSelectedItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            var list = (IList)GetValue(SelectedItemsProperty);
            var view = View;
            if (list == null || view == null || _syncingSelectedItems)
                return;
            _syncingSelectedItems = true;
            try
            {
                if (view.SelectionMode == DataGridSelectionMode.Single)
                {
                    view.SelectedItem = list.Count == 0 ? null : list[list.Count - 1];
                }
                else
                {
                    foreach (var item in view.SelectedItems.Cast<object>().Where(x => !list.Contains(x)).ToList())
                        view.SelectedItems.Remove(item);
                    foreach (var item in list.Cast<object>().Where(x => view.Items.Contains(x) && !view.SelectedItems.Contains(x)).ToList())
                        view.SelectedItems.Add(item);
                }
            }
            finally
            {
                _syncingSelectedItems = false;
            }
        }

        /// <summary>
        /// The filter as text, for example "[EventClassId] = 3 OR [EventClassId] = 5" or
        /// "[Name] &lt;&gt; 'a' And [Name] &lt;&gt; 'b'": conditions "[Field] = value" or
        /// "[Field] &lt;&gt; value" (value a number or a quoted text) joined with And / Or (And
        /// binds first). An empty text shows all rows. Setting it filters the rows and raises
        /// FilterChanged.
        /// </summary>
        public string FilterString
        {
            get => _filterString;
            set
            {
                _filterString = value ?? string.Empty;
                FilterCriteria = FilterStringCriteria.Parse(_filterString);
                RaiseEvent(new RoutedEventArgs(FilterChangedEvent, this));
            }
        }

        /// <summary>Number of shown (filtered) rows. This stand-in has no group rows.</summary>
        public int VisibleRowCount => View?.Items.Count ?? 0;

        /// <summary>Without group rows a row's handle is its index among the shown rows.</summary>
        public int GetRowHandleByVisibleIndex(int visibleIndex) =>
            visibleIndex >= 0 && visibleIndex < VisibleRowCount ? visibleIndex : DataViewBase.InvalidRowHandle;

        public int GetRowVisibleIndexByHandle(int rowHandle) =>
            rowHandle >= 0 && rowHandle < VisibleRowCount ? rowHandle : -1;

        /// <summary>The row object with the handle; null for no row.</summary>
        public object GetRow(int rowHandle) =>
            rowHandle >= 0 && rowHandle < VisibleRowCount ? View.Items[rowHandle] : null;

        /// <summary>Number of child rows of a group row; this stand-in has no group rows, so always 0.</summary>
        public int GetChildRowCount(int rowHandle) => 0;

        public int GetChildRowHandle(int rowHandle, int childIndex) => DataViewBase.InvalidRowHandle;

        /// <summary>Removes any grouping; this stand-in does not group, so there is nothing to undo.</summary>
        public void ClearGrouping()
        {
        }

        public void UnselectAll() => View?.UnselectAll();

        public void SelectItem(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row != null && !View.SelectedItems.Contains(row))
                View.SelectedItems.Add(row);
        }

        public void UnselectItem(int rowHandle)
        {
            var row = GetRow(rowHandle);
            if (row != null)
                View.SelectedItems.Remove(row);
        }

        /// <summary>Writes the filter text and each column's width and sort order to the stream.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            var writer = new StreamWriter(stream, new UTF8Encoding(false), 1024, true);
            writer.WriteLine(Uri.EscapeDataString(FilterString));
            foreach (var column in Columns)
            {
                var width = column.ViewColumn?.Width ?? DataGridLength.Auto;
                writer.WriteLine(string.Join("\t", Uri.EscapeDataString(column.FieldName ?? string.Empty),
                    ((int)column.SortOrder).ToString(CultureInfo.InvariantCulture),
                    width.UnitType.ToString(), width.Value.ToString("R", CultureInfo.InvariantCulture)));
            }
            writer.Flush();
        }

        /// <summary>Reads back what SaveLayoutToStream wrote: filter, column widths and sort orders.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            var reader = new StreamReader(stream, Encoding.UTF8, false, 1024, true);
            var filter = reader.ReadLine();
            if (filter == null)
                return;
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                var parts = line.Split('\t');
                if (parts.Length < 4)
                    continue;
                var fieldName = Uri.UnescapeDataString(parts[0]);
                var column = Columns.FirstOrDefault(x => (x.FieldName ?? string.Empty) == fieldName);
                if (column == null)
                    continue;
                column.SortOrder = (ColumnSortOrder)int.Parse(parts[1], CultureInfo.InvariantCulture);
                if (column.ViewColumn != null && Enum.TryParse(parts[2], out DataGridLengthUnitType unitType))
                    column.ViewColumn.Width = new DataGridLength(double.Parse(parts[3], CultureInfo.InvariantCulture), unitType);
            }
            FilterString = Uri.UnescapeDataString(filter);
        }
    }

    /// <summary>A filter text parsed into Or-joined groups of And-joined conditions.</summary>
    internal sealed class FilterStringCriteria : CriteriaOperator
    {
        private static readonly Regex OrSplit = new Regex(@"\s+or\s+", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static readonly Regex AndSplit = new Regex(@"\s+and\s+", RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
        private static readonly Regex Condition = new Regex(@"^\[(?<field>[^\]]+)\]\s*(?<op>=|<>|!=)\s*(?<value>'(?:[^']|'')*'|\S+)$", RegexOptions.CultureInvariant);

        private readonly List<List<(string Field, bool Equal, string Value)>> _groups;

        private FilterStringCriteria(List<List<(string Field, bool Equal, string Value)>> groups)
        {
            _groups = groups;
        }

        /// <summary>Null (no filter) for an empty text; throws FormatException for a condition it cannot read.</summary>
        public static CriteriaOperator Parse(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter))
                return null;
            var groups = new List<List<(string, bool, string)>>();
            foreach (var orPart in OrSplit.Split(filter.Trim()))
            {
                var group = new List<(string, bool, string)>();
                foreach (var andPart in AndSplit.Split(orPart.Trim()))
                {
                    var match = Condition.Match(andPart.Trim());
                    if (!match.Success)
                        throw new FormatException($"Cannot read the filter condition '{andPart}'.");
                    var value = match.Groups["value"].Value;
                    if (value.StartsWith("'", StringComparison.Ordinal))
                        value = value.Substring(1, value.Length - 2).Replace("''", "'");
                    group.Add((match.Groups["field"].Value, match.Groups["op"].Value == "=", value));
                }
                groups.Add(group);
            }
            return new FilterStringCriteria(groups);
        }

        public override bool Fit(object item)
        {
            return _groups.Any(group => group.All(condition =>
            {
                var actual = ReadProperty(item, condition.Field);
                var isEqual = actual != null && string.Equals(Convert.ToString(actual, CultureInfo.InvariantCulture), condition.Value, StringComparison.Ordinal);
                return isEqual == condition.Equal;
            }));
        }
    }
}

namespace DevExpress.Xpf.Editors.Filtering
{
    /// <summary>The editor of a grid's filter, shown by the filter editor window.</summary>
    public class FilterControl : Control
    {
    }
}

namespace DevExpress.Mvvm.UI
{
    public static class LayoutTreeHelper
    {
        /// <summary>The visual (else logical) parents of the element, nearest first.</summary>
        public static IEnumerable<DependencyObject> GetVisualParents(DependencyObject child)
        {
            var current = child;
            while (current != null)
            {
                current = current is Visual || current is System.Windows.Media.Media3D.Visual3D
                    ? VisualTreeHelper.GetParent(current) ?? LogicalTreeHelper.GetParent(current)
                    : LogicalTreeHelper.GetParent(current);
                if (current != null)
                    yield return current;
            }
        }
    }
}
