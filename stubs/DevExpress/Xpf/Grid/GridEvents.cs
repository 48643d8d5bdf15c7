// Stand-in for DevExpress.Xpf.Grid: the grid's events (sorting, filtering, selection, row drag and drop) and their arguments.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

namespace DevExpress.Xpf.Grid
{
    public enum MultiSelectMode
    {
        None,
        Row,
        Cell,
        MultipleRow
    }

    public enum ColumnSortMode
    {
        Default,
        Value,
        DisplayText,
        Custom
    }

    public enum DropPosition
    {
        Append,
        Before,
        After,
        Inside
    }

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridControl Source { get; set; }
        public GridColumn Column { get; set; }
        public int ListSourceRowIndex1 { get; set; }
        public int ListSourceRowIndex2 { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CustomGroupDisplayTextEventArgs : EventArgs
    {
        public int RowHandle { get; set; }
        public object Value { get; set; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomGroupDisplayTextEventHandler(object sender, CustomGroupDisplayTextEventArgs e);

    public class RowFilterEventArgs : EventArgs
    {
        public int ListSourceRowIndex { get; set; }
        public bool Visible { get; set; } = true;
        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public class GridSelectionChangedEventArgs : RoutedEventArgs
    {
        public CollectionChangeAction Action { get; set; }
    }

    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    [ContentProperty(nameof(Columns))]
    public partial class GridControl
    {
        public static readonly DependencyProperty AutoPopulateColumnsProperty =
            DependencyProperty.Register(nameof(AutoPopulateColumns), typeof(bool), typeof(GridControl), new PropertyMetadata(false));

        public static readonly DependencyProperty SelectionModeProperty =
            DependencyProperty.Register(nameof(SelectionMode), typeof(MultiSelectMode), typeof(GridControl),
                new PropertyMetadata(MultiSelectMode.None, (d, e) => ((GridControl)d).ApplySelectionMode()));

        public static readonly RoutedEvent MouseDoubleClickEvent = Control.MouseDoubleClickEvent.AddOwner(typeof(GridControl));

        public static readonly RoutedEvent EndSortingEvent =
            EventManager.RegisterRoutedEvent(nameof(EndSorting), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent FilterChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(FilterChanged), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent GroupRowCollapsedEvent =
            EventManager.RegisterRoutedEvent(nameof(GroupRowCollapsed), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent GroupRowExpandedEvent =
            EventManager.RegisterRoutedEvent(nameof(GroupRowExpanded), RoutingStrategy.Direct, typeof(RoutedEventHandler), typeof(GridControl));

        public static readonly RoutedEvent SelectionChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectionChanged), RoutingStrategy.Direct, typeof(GridSelectionChangedEventHandler), typeof(GridControl));

        public bool AutoPopulateColumns
        {
            get => (bool)GetValue(AutoPopulateColumnsProperty);
            set => SetValue(AutoPopulateColumnsProperty, value);
        }

        public MultiSelectMode SelectionMode
        {
            get => (MultiSelectMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        /// <summary>Lets the caller order two rows of a column whose SortMode is Custom.</summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        public event CustomGroupDisplayTextEventHandler CustomGroupDisplayText;

        /// <summary>Lets the caller hide rows (Visible=false, Handled=true).</summary>
        public event RowFilterEventHandler CustomRowFilter;

        public event MouseButtonEventHandler MouseDoubleClick
        {
            add => AddHandler(MouseDoubleClickEvent, value);
            remove => RemoveHandler(MouseDoubleClickEvent, value);
        }

        public event RoutedEventHandler EndSorting
        {
            add => AddHandler(EndSortingEvent, value);
            remove => RemoveHandler(EndSortingEvent, value);
        }

        public event RoutedEventHandler FilterChanged
        {
            add => AddHandler(FilterChangedEvent, value);
            remove => RemoveHandler(FilterChangedEvent, value);
        }

        public event RoutedEventHandler GroupRowCollapsed
        {
            add => AddHandler(GroupRowCollapsedEvent, value);
            remove => RemoveHandler(GroupRowCollapsedEvent, value);
        }

        public event RoutedEventHandler GroupRowExpanded
        {
            add => AddHandler(GroupRowExpandedEvent, value);
            remove => RemoveHandler(GroupRowExpandedEvent, value);
        }

        public event GridSelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        /// <summary>The row object at the given index of ItemsSource.</summary>
        public object GetRowByListIndex(int listSourceRowIndex)
        {
            return ItemsSource?.Cast<object>().ElementAtOrDefault(listSourceRowIndex);
        }

        /// <summary>Asks CustomRowFilter whether the row at the given source index is shown.</summary>
        internal bool IsRowVisible(int listSourceRowIndex)
        {
            var handler = CustomRowFilter;
            if (handler == null)
                return true;
            var args = new RowFilterEventArgs { ListSourceRowIndex = listSourceRowIndex };
            handler(this, args);
            return !args.Handled || args.Visible;
        }

        internal void RaiseSelectionChanged(CollectionChangeAction action)
        {
            RaiseEvent(new GridSelectionChangedEventArgs { RoutedEvent = SelectionChangedEvent, Source = this, Action = action });
        }

        internal void RaiseCustomColumnSort(CustomColumnSortEventArgs args) => CustomColumnSort?.Invoke(this, args);

        internal void RaiseCustomGroupDisplayText(CustomGroupDisplayTextEventArgs args) => CustomGroupDisplayText?.Invoke(this, args);

        private void ApplySelectionMode()
        {
            var view = View;
            if (view == null)
                return;
            switch (SelectionMode)
            {
                case MultiSelectMode.Cell:
                    view.SelectionUnit = DataGridSelectionUnit.Cell;
                    view.SelectionMode = DataGridSelectionMode.Extended;
                    break;
                case MultiSelectMode.Row:
                case MultiSelectMode.MultipleRow:
                    view.SelectionUnit = DataGridSelectionUnit.FullRow;
                    view.SelectionMode = DataGridSelectionMode.Extended;
                    break;
                default:
                    view.SelectionUnit = DataGridSelectionUnit.FullRow;
                    view.SelectionMode = DataGridSelectionMode.Single;
                    break;
            }
        }
    }

    public partial class GridColumn
    {
        public static readonly DependencyProperty SortModeProperty =
            DependencyProperty.Register(nameof(SortMode), typeof(ColumnSortMode), typeof(GridColumn), new PropertyMetadata(ColumnSortMode.Default));

        public static readonly DependencyProperty CellTemplateProperty =
            DependencyProperty.Register(nameof(CellTemplate), typeof(DataTemplate), typeof(GridColumn), new PropertyMetadata(null));

        public ColumnSortMode SortMode
        {
            get => (ColumnSortMode)GetValue(SortModeProperty);
            set => SetValue(SortModeProperty, value);
        }

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }
    }

    /// <summary>Where a double click hit: the handle (index) of the row.</summary>
    public class GridViewHitInfo
    {
        public GridViewHitInfo(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public bool InRow => RowHandle >= 0;
    }

    public class RowDoubleClickEventArgs : RoutedEventArgs
    {
        public RowDoubleClickEventArgs(GridViewHitInfo hitInfo, RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
            HitInfo = hitInfo;
        }

        public GridViewHitInfo HitInfo { get; }
    }

    public delegate void RowDoubleClickEventHandler(object sender, RowDoubleClickEventArgs e);

    public class FocusedRowHandleChangedEventArgs : RoutedEventArgs
    {
        public FocusedRowHandleChangedEventArgs(RoutedEvent routedEvent, object source, int rowHandle) : base(routedEvent, source)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void FocusedRowHandleChangedEventHandler(object sender, FocusedRowHandleChangedEventArgs e);

    public class RecordDragDropEventArgs : RoutedEventArgs
    {
        public IDataObject Data { get; set; }
        public object TargetRecord { get; set; }
        public DropPosition DropPosition { get; set; }
        public DragDropEffects Effects { get; set; }
    }

    public class DragRecordOverEventArgs : RecordDragDropEventArgs
    {
    }

    public class DropRecordEventArgs : RecordDragDropEventArgs
    {
    }

    public class CompleteRecordDragDropEventArgs : RecordDragDropEventArgs
    {
    }

    public class StartRecordDragEventArgs : RoutedEventArgs
    {
        public object[] Records { get; set; }
        public DataObject Data { get; set; } = new DataObject();
        public DragDropEffects AllowedEffects { get; set; } = DragDropEffects.Move;
    }

    public delegate void DragRecordOverEventHandler(object sender, DragRecordOverEventArgs e);
    public delegate void DropRecordEventHandler(object sender, DropRecordEventArgs e);
    public delegate void CompleteRecordDragDropEventHandler(object sender, CompleteRecordDragDropEventArgs e);
    public delegate void StartRecordDragEventHandler(object sender, StartRecordDragEventArgs e);

    public class FilterEditorEventArgs : RoutedEventArgs
    {
        public FrameworkElement FilterControl { get; set; }
    }

    public delegate void FilterEditorEventHandler(object sender, FilterEditorEventArgs e);

    public partial class DataViewBase
    {
        public static readonly RoutedEvent RowDoubleClickEvent =
            EventManager.RegisterRoutedEvent(nameof(RowDoubleClick), RoutingStrategy.Direct, typeof(RowDoubleClickEventHandler), typeof(DataViewBase));

        public static readonly DependencyProperty AllowDragDropProperty =
            DependencyProperty.Register(nameof(AllowDragDrop), typeof(bool), typeof(DataViewBase), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowGroupPanelProperty =
            DependencyProperty.Register(nameof(ShowGroupPanel), typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));

        public event RowDoubleClickEventHandler RowDoubleClick
        {
            add => AddHandler(RowDoubleClickEvent, value);
            remove => RemoveHandler(RowDoubleClickEvent, value);
        }

        public bool AllowDragDrop
        {
            get => (bool)GetValue(AllowDragDropProperty);
            set => SetValue(AllowDragDropProperty, value);
        }

        public bool ShowGroupPanel
        {
            get => (bool)GetValue(ShowGroupPanelProperty);
            set => SetValue(ShowGroupPanelProperty, value);
        }

        public event FocusedRowHandleChangedEventHandler FocusedRowHandleChanged;

        public event DragRecordOverEventHandler DragRecordOver;
        public event DropRecordEventHandler DropRecord;
        public event CompleteRecordDragDropEventHandler CompleteRecordDragDrop;
        public event StartRecordDragEventHandler StartRecordDrag;
        public event FilterEditorEventHandler FilterEditorCreated;

        /// <summary>A double click on a row raises RowDoubleClick with that row's handle.</summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var row = ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) as DataGridRow;
            var handle = row == null ? -1 : row.GetIndex();
            RaiseEvent(new RowDoubleClickEventArgs(new GridViewHitInfo(handle), RowDoubleClickEvent, this));
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            FocusedRowHandleChanged?.Invoke(this, new FocusedRowHandleChangedEventArgs(null, this, SelectedIndex));
            Grid?.CopyViewSelectionToSelectedItems();
            Grid?.RaiseSelectionChanged(CollectionChangeAction.Refresh);
        }

        /// <summary>Selecting cells (SelectionMode Cell) changes no selected rows, so it raises the grid's SelectionChanged here.</summary>
        protected override void OnSelectedCellsChanged(SelectedCellsChangedEventArgs e)
        {
            base.OnSelectedCellsChanged(e);
            if (SelectionUnit == DataGridSelectionUnit.Cell)
                Grid?.RaiseSelectionChanged(CollectionChangeAction.Refresh);
        }

        /// <summary>Drag start: asks StartRecordDrag for the data, then runs the drag; the drop raises DropRecord and CompleteRecordDragDrop.</summary>
        protected override void OnPreviewMouseMove(MouseEventArgs e)
        {
            base.OnPreviewMouseMove(e);
            if (!AllowDragDrop || e.LeftButton != MouseButtonState.Pressed || SelectedItems.Count == 0)
                return;
            var start = new StartRecordDragEventArgs { Records = SelectedItems.Cast<object>().ToArray() };
            start.Data.SetData(typeof(DevExpress.Xpf.Core.RecordDragDropData), new DevExpress.Xpf.Core.RecordDragDropData(start.Records));
            StartRecordDrag?.Invoke(this, start);
            if (start.Handled)
                return;
            var effects = DragDrop.DoDragDrop(this, start.Data, start.AllowedEffects);
            CompleteRecordDragDrop?.Invoke(this, new CompleteRecordDragDropEventArgs { Data = start.Data, Effects = effects });
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
            if (!AllowDragDrop)
                return;
            var args = new DragRecordOverEventArgs { Data = e.Data, TargetRecord = TargetOf(e), Effects = e.Effects, DropPosition = DropPosition.Append };
            DragRecordOver?.Invoke(this, args);
            e.Effects = args.Effects;
            e.Handled = true;
        }

        protected override void OnDrop(DragEventArgs e)
        {
            base.OnDrop(e);
            if (!AllowDragDrop)
                return;
            DropRecord?.Invoke(this, new DropRecordEventArgs { Data = e.Data, TargetRecord = TargetOf(e), Effects = e.Effects, DropPosition = DropPosition.Append });
            e.Handled = true;
        }

        private object TargetOf(DragEventArgs e)
        {
            var row = ItemsControl.ContainerFromElement(this, e.OriginalSource as DependencyObject) as DataGridRow;
            return row?.Item;
        }

        internal void RaiseFilterEditorCreated(FrameworkElement filterControl) =>
            FilterEditorCreated?.Invoke(this, new FilterEditorEventArgs { FilterControl = filterControl });
    }

    public partial class TableView
    {
        public static readonly DependencyProperty AutoWidthProperty =
            DependencyProperty.Register(nameof(AutoWidth), typeof(bool), typeof(TableView),
                new PropertyMetadata(false, (d, e) => ((TableView)d).ColumnWidth = (bool)e.NewValue ? new DataGridLength(1, DataGridLengthUnitType.Star) : DataGridLength.Auto));

        public static readonly DependencyProperty ShowDataNavigatorProperty =
            DependencyProperty.Register(nameof(ShowDataNavigator), typeof(bool), typeof(TableView), new PropertyMetadata(false));

        public bool AutoWidth
        {
            get => (bool)GetValue(AutoWidthProperty);
            set => SetValue(AutoWidthProperty, value);
        }

        public bool ShowDataNavigator
        {
            get => (bool)GetValue(ShowDataNavigatorProperty);
            set => SetValue(ShowDataNavigatorProperty, value);
        }

        /// <summary>Items added to a row cell's context menu.</summary>
        public ObservableCollection<object> RowCellMenuCustomizations { get; } = new ObservableCollection<object>();
    }

    public class TreeListNodeEventArgs : RoutedEventArgs
    {
        public object Row { get; set; }
    }

    public delegate void TreeListNodeEventHandler(object sender, TreeListNodeEventArgs e);

    public partial class TreeListView
    {
        public event TreeListNodeEventHandler NodeCollapsed;
        public event TreeListNodeEventHandler NodeExpanded;

        internal void RaiseNodeCollapsed(object row) => NodeCollapsed?.Invoke(this, new TreeListNodeEventArgs { Row = row });

        internal void RaiseNodeExpanded(object row) => NodeExpanded?.Invoke(this, new TreeListNodeEventArgs { Row = row });
    }
}
