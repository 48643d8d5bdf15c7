// Stand-in for DevExpress.Xpf.Grid: grid columns, which bind a field of the row data and report their width.
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    /// <summary>A column width in device-independent units.</summary>
    public struct GridColumnWidth
    {
        public GridColumnWidth(double value)
        {
            Value = value;
        }

        public double Value { get; }

        public override string ToString()
        {
            return Value.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }

    public abstract class BaseColumn : FrameworkContentElement
    {
        private static readonly DependencyPropertyKey ActualHeaderWidthPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(ActualHeaderWidth), typeof(double), typeof(BaseColumn), new PropertyMetadata(0d));

        /// <summary>The width the column header has on screen.</summary>
        public static readonly DependencyProperty ActualHeaderWidthProperty = ActualHeaderWidthPropertyKey.DependencyProperty;

        private static readonly DependencyPropertyKey ActualWidthPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(ActualWidth), typeof(double), typeof(BaseColumn), new PropertyMetadata(0d));

        public static readonly DependencyProperty ActualWidthProperty = ActualWidthPropertyKey.DependencyProperty;

        public static readonly DependencyProperty HeaderProperty =
            DependencyProperty.Register(nameof(Header), typeof(object), typeof(BaseColumn),
                new PropertyMetadata(null, (d, e) => ((BaseColumn)d).SyncHeader()));

        public static readonly DependencyProperty WidthProperty =
            DependencyProperty.Register(nameof(Width), typeof(GridColumnWidth?), typeof(BaseColumn),
                new PropertyMetadata(null, (d, e) => ((BaseColumn)d).SyncWidth()));

        public static readonly DependencyProperty VisibleProperty =
            DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(BaseColumn),
                new PropertyMetadata(true, (d, e) => ((BaseColumn)d).SyncVisible()));

        private DataGridColumn _viewColumn;

        public double ActualHeaderWidth => (double)GetValue(ActualHeaderWidthProperty);

        public double ActualWidth => (double)GetValue(ActualWidthProperty);

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        /// <summary>The set width; null sizes the column automatically.</summary>
        public GridColumnWidth? Width
        {
            get => (GridColumnWidth?)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        /// <summary>Whether the column is shown.</summary>
        public bool Visible
        {
            get => (bool)GetValue(VisibleProperty);
            set => SetValue(VisibleProperty, value);
        }

        /// <summary>The column of the view that shows this column.</summary>
        internal DataGridColumn ViewColumn
        {
            get => _viewColumn;
            set
            {
                var descriptor = DependencyPropertyDescriptor.FromProperty(DataGridColumn.ActualWidthProperty, typeof(DataGridColumn));
                if (_viewColumn != null)
                    descriptor.RemoveValueChanged(_viewColumn, OnViewColumnWidthChanged);
                _viewColumn = value;
                if (_viewColumn == null)
                    return;
                descriptor.AddValueChanged(_viewColumn, OnViewColumnWidthChanged);
                SyncHeader();
                SyncWidth();
                SyncVisible();
            }
        }

        internal virtual object DisplayHeader => Header;

        private void OnViewColumnWidthChanged(object sender, System.EventArgs e)
        {
            SetValue(ActualWidthPropertyKey, _viewColumn.ActualWidth);
            SetValue(ActualHeaderWidthPropertyKey, _viewColumn.ActualWidth);
        }

        protected void SyncHeader()
        {
            if (_viewColumn != null)
                _viewColumn.Header = DisplayHeader;
        }

        private void SyncWidth()
        {
            if (_viewColumn != null)
                _viewColumn.Width = Width.HasValue ? new DataGridLength(Width.Value.Value) : DataGridLength.Auto;
        }

        private void SyncVisible()
        {
            if (_viewColumn != null)
                _viewColumn.Visibility = Visible ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    /// <summary>A column showing the row data's FieldName (a property path).</summary>
    public partial class GridColumn : BaseColumn
    {
        public static readonly DependencyProperty FieldNameProperty =
            DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(GridColumn),
                new PropertyMetadata(null, (d, e) => ((GridColumn)d).OnFieldNameChanged()));

        public string FieldName
        {
            get => (string)GetValue(FieldNameProperty);
            set => SetValue(FieldNameProperty, value);
        }

        /// <summary>The header shows Header, else the field name.</summary>
        internal override object DisplayHeader => Header ?? FieldName;

        /// <summary>A text column shows the new field at once.</summary>
        private void OnFieldNameChanged()
        {
            SyncHeader();
            if (ViewColumn is DataGridTextColumn textColumn && Binding == null)
                textColumn.Binding = new System.Windows.Data.Binding(FieldName ?? string.Empty);
        }
    }
}
