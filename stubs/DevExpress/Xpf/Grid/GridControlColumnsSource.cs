// Stand-in for DevExpress.Xpf.Grid: columns made from a view model's list of column descriptions, each by the template its selector picks.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Grid
{
    public partial class GridControl
    {
        public static readonly DependencyProperty ColumnsSourceProperty =
            DependencyProperty.Register(nameof(ColumnsSource), typeof(IEnumerable), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).OnColumnsSourceChanged((IEnumerable)e.OldValue, (IEnumerable)e.NewValue)));

        public static readonly DependencyProperty ColumnGeneratorTemplateSelectorProperty =
            DependencyProperty.Register(nameof(ColumnGeneratorTemplateSelector), typeof(DataTemplateSelector), typeof(GridControl),
                new PropertyMetadata(null, (d, e) => ((GridControl)d).GenerateColumns()));

        private readonly List<FrameworkElement> _generatedColumnHosts = new List<FrameworkElement>();

        /// <summary>One column per item; a change of the list makes the columns anew.</summary>
        public IEnumerable ColumnsSource
        {
            get => (IEnumerable)GetValue(ColumnsSourceProperty);
            set => SetValue(ColumnsSourceProperty, value);
        }

        /// <summary>Picks each item's template; the template holds a ContentControl whose content is the GridColumn.</summary>
        public DataTemplateSelector ColumnGeneratorTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(ColumnGeneratorTemplateSelectorProperty);
            set => SetValue(ColumnGeneratorTemplateSelectorProperty, value);
        }

        private void OnColumnsSourceChanged(IEnumerable oldSource, IEnumerable newSource)
        {
            if (oldSource is INotifyCollectionChanged oldNotify)
                oldNotify.CollectionChanged -= OnColumnsSourceCollectionChanged;
            if (newSource is INotifyCollectionChanged newNotify)
                newNotify.CollectionChanged += OnColumnsSourceCollectionChanged;
            GenerateColumns();
        }

        private void OnColumnsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => GenerateColumns();

        /// <summary>
        /// The template's ContentControl stays a logical child of the grid with the item as its DataContext, so the
        /// column's bindings read the item and can find the grid as an ancestor.
        /// </summary>
        private void GenerateColumns()
        {
            foreach (var host in _generatedColumnHosts)
                RemoveLogicalChild(host);
            _generatedColumnHosts.Clear();
            Columns.Clear();
            if (ColumnsSource == null || ColumnGeneratorTemplateSelector == null)
                return;
            foreach (var item in ColumnsSource)
            {
                var template = ColumnGeneratorTemplateSelector.SelectTemplate(item, View);
                if (!(template?.LoadContent() is ContentControl { Content: GridColumn column } host))
                    continue;
                AddLogicalChild(host);
                _generatedColumnHosts.Add(host);
                host.DataContext = item;
                Columns.Add(column);
            }
        }
    }
}
