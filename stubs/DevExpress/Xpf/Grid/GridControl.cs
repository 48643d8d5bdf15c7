// Stand-in for DevExpress.Xpf.Grid: the grid control, which feeds its rows, columns (cell templates included), selection (mode and selected rows) and filter to its view.
using System.Collections;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DevExpress.Data.Filtering;

namespace DevExpress.Xpf.Grid
{
    public partial class GridControl : Decorator
    {
        public static readonly DependencyProperty ItemsSourceProperty =
            DependencyProperty.Register(nameof(ItemsSource), typeof(IEnumerable), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).ApplyFilter()));

        public static readonly DependencyProperty SelectedItemProperty =
            DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridControl),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty ViewProperty =
            DependencyProperty.Register(nameof(View), typeof(DataViewBase), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).OnViewChanged((DataViewBase)e.OldValue, (DataViewBase)e.NewValue)));

        public static readonly DependencyProperty FilterCriteriaProperty =
            DependencyProperty.Register(nameof(FilterCriteria), typeof(CriteriaOperator), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).ApplyFilter()));

        public GridControl()
        {
            Columns.CollectionChanged += (s, e) => RebuildColumns();
            View = new TableView();
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        /// <summary>The columns; without any, the view makes one per property of the rows.</summary>
        public ObservableCollection<GridColumn> Columns { get; } = new ObservableCollection<GridColumn>();

        /// <summary>The view that shows the rows (a TableView unless set).</summary>
        public DataViewBase View
        {
            get => (DataViewBase)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }

        /// <summary>Only rows that fit the criteria are shown; null shows all.</summary>
        public CriteriaOperator FilterCriteria
        {
            get => (CriteriaOperator)GetValue(FilterCriteriaProperty);
            set => SetValue(FilterCriteriaProperty, value);
        }

        /// <summary>XAML adds a column before setting its FieldName and CellTemplate, so the columns are built again once all is set.</summary>
        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            RebuildColumns();
        }

        private void OnViewChanged(DataViewBase oldView, DataViewBase newView)
        {
            if (oldView != null)
            {
                BindingOperations.ClearBinding(oldView, ItemsControl.ItemsSourceProperty);
                BindingOperations.ClearBinding(oldView, Selector.SelectedItemProperty);
                oldView.Grid = null;
            }
            Child = newView;
            if (newView == null)
                return;
            newView.Grid = this;
            newView.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(nameof(ItemsSource)) { Source = this, Mode = BindingMode.OneWay });
            newView.SetBinding(Selector.SelectedItemProperty, new Binding(nameof(SelectedItem)) { Source = this, Mode = BindingMode.TwoWay });
            RebuildColumns();
            ApplyFilter();
            ApplySelectionMode();
            CopyViewSelectionToSelectedItems();
        }

        private void RebuildColumns()
        {
            var view = View;
            if (view == null)
                return;
            view.Columns.Clear();
            view.AutoGenerateColumns = Columns.Count == 0;
            foreach (var column in Columns)
            {
                // A column with a CellTemplate shows it with the row as its data context.
                DataGridColumn viewColumn = column.CellTemplate != null
                    ? new DataGridTemplateColumn { CellTemplate = column.CellTemplate, SortMemberPath = column.FieldName }
                    : new DataGridTextColumn { Binding = column.Binding ?? new Binding(column.FieldName ?? string.Empty) };
                view.Columns.Add(viewColumn);
                column.ViewColumn = viewColumn;
            }
        }

        private void ApplyFilter()
        {
            var view = View;
            if (view == null)
                return;
            var criteria = FilterCriteria;
            view.Items.Filter = criteria == null ? null : new System.Predicate<object>(criteria.Fit);
        }
    }
}
