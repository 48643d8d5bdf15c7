// Stand-in for DevExpress.Xpf.Ribbon: ribbon page categories, pages and page groups (items controls of bar items).
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using DevExpress.Xpf.Bars;

namespace DevExpress.Xpf.Ribbon
{
    /// <summary>A captioned items control: the common part of categories, pages and groups.</summary>
    public abstract class RibbonCaptionedItemsControl : ItemsControl
    {
        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register(nameof(Caption), typeof(object), typeof(RibbonCaptionedItemsControl), new PropertyMetadata(null));

        public object Caption
        {
            get => GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }
    }

    /// <summary>A category of ribbon pages (contextual tabs).</summary>
    public class RibbonPageCategory : RibbonCaptionedItemsControl
    {
    }

    /// <summary>The category holding the ribbon's always-shown pages.</summary>
    public class RibbonDefaultPageCategory : RibbonPageCategory
    {
    }

    /// <summary>One tab of the ribbon, holding page groups.</summary>
    public class RibbonPage : RibbonCaptionedItemsControl
    {
        static RibbonPage()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(RibbonPage), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }
    }

    /// <summary>A captioned group of bar items within a page.</summary>
    public class RibbonPageGroup : RibbonCaptionedItemsControl
    {
        static RibbonPageGroup()
        {
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            panel.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal);
            ItemsPanelProperty.OverrideMetadata(typeof(RibbonPageGroup), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }

        /// <summary>A bar item (not a visual) is shown by a button, which leaves the keyboard focus where it is.</summary>
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new Button { Focusable = false };
        }

        /// <summary>
        /// The button of a bar button item shows its content, follows its enabled state, runs its
        /// command and raises its ItemClick.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is Button button && item is BarButtonItem barButtonItem)
            {
                button.SetBinding(ContentControl.ContentProperty, new Binding(nameof(BarButtonItem.Content)) { Source = barButtonItem });
                button.SetBinding(UIElement.IsEnabledProperty, new Binding(nameof(BarButtonItem.IsEnabled)) { Source = barButtonItem });
                button.SetBinding(ButtonBase.CommandProperty, new Binding(nameof(BarButtonItem.Command)) { Source = barButtonItem });
                button.SetBinding(ButtonBase.CommandParameterProperty, new Binding(nameof(BarButtonItem.CommandParameter)) { Source = barButtonItem });
                button.Click -= OnItemButtonClick;
                button.Click += OnItemButtonClick;
            }
        }

        private void OnItemButtonClick(object sender, RoutedEventArgs e)
        {
            if (ItemContainerGenerator.ItemFromContainer((DependencyObject)sender) is BarButtonItem barButtonItem)
            {
                barButtonItem.RaiseEvent(new ItemClickEventArgs(barButtonItem));
            }
        }
    }
}
