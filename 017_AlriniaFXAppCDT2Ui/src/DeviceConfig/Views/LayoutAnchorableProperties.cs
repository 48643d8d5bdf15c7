/*
 * Defines an attached boolean IsVisible property with default true so XAML can drive visibility. A
 * change is copied onto the IsVisible of an AvalonDock LayoutAnchorable. On any other object the
 * value is only stored.
 */
using System.Windows;
using Xceed.Wpf.AvalonDock.Layout;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Views
{
    public class LayoutAnchorableProperties
    {
        public static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.RegisterAttached("IsVisible", typeof(bool), typeof(LayoutAnchorableProperties),
                                                new PropertyMetadata(true, OnIsVisibleChanged));

        public static bool GetIsVisible(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsVisibleProperty);
        }

        public static void SetIsVisible(DependencyObject dependencyObject, bool value)
        {
            dependencyObject.SetValue(IsVisibleProperty, value);
        }

        /// <summary>
        /// Runs only when the value actually changes, so a LayoutAnchorable left at the default
        /// true is never touched.
        /// </summary>
        private static void OnIsVisibleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is LayoutAnchorable layoutAnchorable)
            {
                layoutAnchorable.IsVisible = (bool)e.NewValue;
            }
        }
    }
}
