// Stand-in for DevExpress WPF: the ribbon group, bar link, in-place editor and grid cell editor visuals a text lookup walks through, and FrameworkElementExtensions.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace DevExpress.Xpf.Ribbon
{
    /// <summary>The visual that shows a RibbonPageGroup (its DataContext).</summary>
    public class RibbonPageGroupControl : ContentControl
    {
    }
}

namespace DevExpress.Xpf.Bars
{
    /// <summary>A link placing a bar item into a bar; Item is the linked item.</summary>
    public class BarItemLink : FrameworkContentElement
    {
        public static readonly DependencyProperty ItemProperty =
            DependencyProperty.Register(nameof(Item), typeof(BarItem), typeof(BarItemLink), new PropertyMetadata(null));

        public BarItem Item
        {
            get => (BarItem)GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }
    }

    public class BarButtonItemLink : BarItemLink
    {
    }

    /// <summary>The visual that shows a bar button item link.</summary>
    public class BarButtonItemLinkControl : ContentControl
    {
        public static readonly DependencyProperty LinkProperty =
            DependencyProperty.Register(nameof(Link), typeof(BarItemLink), typeof(BarButtonItemLinkControl), new PropertyMetadata(null));

        public BarItemLink Link
        {
            get => (BarItemLink)GetValue(LinkProperty);
            set => SetValue(LinkProperty, value);
        }
    }
}

namespace DevExpress.Xpf.Editors
{
    /// <summary>An editor shown in place (in a grid cell); DisplayText is the text it shows.</summary>
    public class InplaceBaseEdit : Control
    {
        public static readonly DependencyProperty DisplayTextProperty =
            DependencyProperty.Register(nameof(DisplayText), typeof(string), typeof(InplaceBaseEdit), new PropertyMetadata(null));

        public string DisplayText
        {
            get => (string)GetValue(DisplayTextProperty);
            set => SetValue(DisplayTextProperty, value);
        }
    }
}

namespace DevExpress.Xpf.Grid
{
    /// <summary>The cell visual holding a cell's in-place editor, for the column it belongs to.</summary>
    public class LightweightCellEditor : ContentControl
    {
        public static readonly DependencyProperty ColumnProperty =
            DependencyProperty.Register(nameof(Column), typeof(GridColumn), typeof(LightweightCellEditor), new PropertyMetadata(null));

        public GridColumn Column
        {
            get => (GridColumn)GetValue(ColumnProperty);
            set => SetValue(ColumnProperty, value);
        }

        /// <summary>The field name of the cell's column; null without a column.</summary>
        public string FieldName => Column?.FieldName;
    }

    public partial class GridColumn
    {
        /// <summary>The binding of the cell values, used in place of FieldName when set.</summary>
        public BindingBase Binding { get; set; }
    }
}

namespace DevExpress.Xpf.Core
{
    public static class FrameworkElementExtensions
    {
        /// <summary>The element's parent in the visual tree; null at the root.</summary>
        public static DependencyObject GetVisualParent(DependencyObject element)
        {
            return element == null ? null : VisualTreeHelper.GetParent(element);
        }
    }
}
