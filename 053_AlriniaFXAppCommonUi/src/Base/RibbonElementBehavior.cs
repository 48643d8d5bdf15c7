using System.Windows;
using System.Windows.Media;

namespace Alrinia.FX.App.Common.Ui.Base
{
    /// <summary>
    /// Attached properties for ribbon elements: the glyph an item binds its LargeGlyph to, and the
    /// enabled state set from a view model (on a group through IsEnabledItemSource, on an item through IsEnabled).
    /// </summary>
    public static class RibbonElementBehavior
    {
        public static readonly DependencyProperty GlyphSourceProperty =
            DependencyProperty.RegisterAttached("GlyphSource", typeof(ImageSource), typeof(RibbonElementBehavior),
                new PropertyMetadata(null));

        public static ImageSource GetGlyphSource(DependencyObject element) => (ImageSource)element.GetValue(GlyphSourceProperty);

        public static void SetGlyphSource(DependencyObject element, ImageSource value) => element.SetValue(GlyphSourceProperty, value);

        public static readonly DependencyProperty IsEnabledProperty =
            DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(RibbonElementBehavior),
                new PropertyMetadata(true, (d, e) => SetElementEnabled(d, (bool)e.NewValue)));

        public static bool GetIsEnabled(DependencyObject element) => (bool)element.GetValue(IsEnabledProperty);

        public static void SetIsEnabled(DependencyObject element, bool value) => element.SetValue(IsEnabledProperty, value);

        /// <summary>
        /// The source that decides whether the element is enabled; a bool source enables or disables it.
        /// </summary>
        public static readonly DependencyProperty IsEnabledItemSourceProperty =
            DependencyProperty.RegisterAttached("IsEnabledItemSource", typeof(object), typeof(RibbonElementBehavior),
                new PropertyMetadata(null, (d, e) =>
                {
                    if (e.NewValue is bool enabled)
                    {
                        SetElementEnabled(d, enabled);
                    }
                }));

        public static object GetIsEnabledItemSource(DependencyObject element) => element.GetValue(IsEnabledItemSourceProperty);

        public static void SetIsEnabledItemSource(DependencyObject element, object value) => element.SetValue(IsEnabledItemSourceProperty, value);

        private static void SetElementEnabled(DependencyObject d, bool enabled)
        {
            switch (d)
            {
                case UIElement uiElement:
                    uiElement.IsEnabled = enabled;
                    break;
                case ContentElement contentElement:
                    contentElement.IsEnabled = enabled;
                    break;
            }
        }
    }
}
