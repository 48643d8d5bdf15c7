// Stand-in for DevExpress.Xpf.Bars: tool bars, their items and item links.
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Where a bar item sits in its bar.</summary>
    public enum BarItemAlignment
    {
        Default,
        Near,
        Far
    }

    /// <summary>An item that bars show through item links.</summary>
    public class BarItem : FrameworkContentElement
    {
        public static readonly DependencyProperty ContentProperty =
            DependencyProperty.Register(nameof(Content), typeof(object), typeof(BarItem), new PropertyMetadata(null));

        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    /// <summary>A tool bar: a horizontal row of item links.</summary>
    public class BarControl : ItemsControl
    {
        static BarControl()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(BarControl), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }
    }

    /// <summary>The visual of one item in a bar; shows its content next to the item it stands for.</summary>
    public class BarItemLinkInfo : ContentControl
    {
        public static readonly DependencyProperty ItemProperty =
            DependencyProperty.Register(nameof(Item), typeof(BarItem), typeof(BarItemLinkInfo), new PropertyMetadata(null));

        public BarItem Item
        {
            get => (BarItem)GetValue(ItemProperty);
            set => SetValue(ItemProperty, value);
        }
    }
}
