// Stand-in for DevExpress.Xpf.Bars: the bar manager host and a clickable bar button item.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace DevExpress.Xpf.Bars
{
    /// <summary>Hosts the bars and menus of its content.</summary>
    public class BarManager : ContentControl
    {
    }

    public enum GlyphSize
    {
        Default,
        Small,
        Large,
        Custom
    }

    public class ItemClickEventArgs : RoutedEventArgs
    {
        public ItemClickEventArgs(BarItem item) : base(BarButtonItem.ItemClickEvent, item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>A button in a bar or ribbon: a click raises ItemClick and runs Command.</summary>
    public class BarButtonItem : BarItem
    {
        public static readonly RoutedEvent ItemClickEvent =
            EventManager.RegisterRoutedEvent(nameof(ItemClick), RoutingStrategy.Bubble, typeof(ItemClickEventHandler), typeof(BarButtonItem));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(nameof(Command), typeof(ICommand), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(nameof(CommandParameter), typeof(object), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty LargeGlyphProperty =
            DependencyProperty.Register(nameof(LargeGlyph), typeof(ImageSource), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty GlyphProperty =
            DependencyProperty.Register(nameof(Glyph), typeof(ImageSource), typeof(BarButtonItem), new PropertyMetadata(null));

        public static readonly DependencyProperty LargeGlyphSizeProperty =
            DependencyProperty.Register(nameof(LargeGlyphSize), typeof(GlyphSize), typeof(BarButtonItem), new PropertyMetadata(GlyphSize.Default));

        public event ItemClickEventHandler ItemClick
        {
            add => AddHandler(ItemClickEvent, value);
            remove => RemoveHandler(ItemClickEvent, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public ImageSource LargeGlyph
        {
            get => (ImageSource)GetValue(LargeGlyphProperty);
            set => SetValue(LargeGlyphProperty, value);
        }

        public ImageSource Glyph
        {
            get => (ImageSource)GetValue(GlyphProperty);
            set => SetValue(GlyphProperty, value);
        }

        public GlyphSize LargeGlyphSize
        {
            get => (GlyphSize)GetValue(LargeGlyphSizeProperty);
            set => SetValue(LargeGlyphSizeProperty, value);
        }

        /// <summary>Clicks the item: raises ItemClick, then runs Command when it can run.</summary>
        public void PerformClick()
        {
            RaiseEvent(new ItemClickEventArgs(this));
            var command = Command;
            if (command != null && command.CanExecute(CommandParameter))
                command.Execute(CommandParameter);
        }
    }
}
