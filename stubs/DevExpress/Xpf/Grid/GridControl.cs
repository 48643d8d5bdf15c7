// Stand-in for DevExpress.Xpf.Grid: the grid control, which feeds its rows, columns, selection and filter to its view.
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
                var viewColumn = new DataGridTextColumn
                {
                    Binding = new Binding(column.FieldName ?? string.Empty)
                };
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
