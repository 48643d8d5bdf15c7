// Stand-in for DevExpress.Xpf.Printing: a link that prints the rows of a grid view as a table.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using DevExpress.Xpf.Grid;

namespace DevExpress.Xpf.Printing
{
    public partial class PrintableControlLink : LinkBase
    {
        private readonly DataViewBase _view;

        public PrintableControlLink(DataViewBase view) : base(string.Empty)
        {
            _view = view ?? throw new ArgumentNullException(nameof(view));
        }

        public PrintableControlLink(DataViewBase view, string documentName) : base(documentName)
        {
            _view = view ?? throw new ArgumentNullException(nameof(view));
        }

        /// <summary>A header row with the column captions, then one row per shown (filtered) data row.</summary>
        protected override IEnumerable<FrameworkElement> CreateDetails()
        {
            var columns = _view.Columns.Where(c => c.Visibility == Visibility.Visible).ToList();
            yield return Row(columns.Select(c => Convert.ToString(c.Header, CultureInfo.CurrentCulture)).ToList(), true);
            foreach (var item in _view.Items)
            {
                if (item == CollectionView.NewItemPlaceholder)
                    continue;
                yield return Row(columns.Select(c => CellText(c, item)).ToList(), false);
            }
        }

        /// <summary>A bound column prints its binding's value, a template column the field kept as its SortMemberPath.</summary>
        private static string CellText(DataGridColumn column, object item)
        {
            var binding = column is DataGridBoundColumn bound ? bound.Binding as Binding
                : string.IsNullOrEmpty(column.SortMemberPath) ? null : new Binding(column.SortMemberPath);
            if (binding == null)
                return string.Empty;
            var reader = new ValueReader();
            BindingOperations.SetBinding(reader, ValueReader.ValueProperty, new Binding
            {
                Path = binding.Path,
                Source = item,
                Converter = binding.Converter,
                ConverterParameter = binding.ConverterParameter,
                StringFormat = binding.StringFormat,
                Mode = BindingMode.OneTime
            });
            return Convert.ToString(reader.Value, CultureInfo.CurrentCulture);
        }

        private static FrameworkElement Row(IList<string> texts, bool isHeader)
        {
            var grid = new System.Windows.Controls.Grid();
            for (var i = 0; i < texts.Count; i++)
            {
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
                var text = new TextBlock
                {
                    Text = texts[i],
                    TextWrapping = TextWrapping.Wrap,
                    Margin = new Thickness(2),
                    FontWeight = isHeader ? FontWeights.Bold : FontWeights.Normal
                };
                System.Windows.Controls.Grid.SetColumn(text, i);
                grid.Children.Add(text);
            }
            return new Border
            {
                Child = grid,
                BorderBrush = Brushes.Gray,
                BorderThickness = new Thickness(0, 0, 0, isHeader ? 1 : 0.5)
            };
        }

        private sealed class ValueReader : DependencyObject
        {
            public static readonly DependencyProperty ValueProperty =
                DependencyProperty.Register("Value", typeof(object), typeof(ValueReader));

            public object Value => GetValue(ValueProperty);
        }
    }
}
