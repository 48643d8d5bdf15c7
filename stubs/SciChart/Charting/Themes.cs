// Stand-in for SciChart: parts of the surface's visual tree and theme switches callers reach into.
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace SciChart.Charting.Visuals
{
    /// <summary>
    /// The root grid of a chart surface: columns for an outer title, the left axis, the plot area, the right
    /// axis and an outer title; the plot area is column 2.
    /// </summary>
    public class MainGrid : Grid
    {
        public MainGrid()
        {
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        }
    }
}

namespace SciChart.Charting.Themes
{
    /// <summary>The panel a polar chart's plot area lives in.</summary>
    public class PolarPanel : Panel
    {
        protected override Size MeasureOverride(Size availableSize)
        {
            foreach (UIElement child in InternalChildren) child.Measure(availableSize);
            return new Size(double.IsInfinity(availableSize.Width) ? 0 : availableSize.Width,
                            double.IsInfinity(availableSize.Height) ? 0 : availableSize.Height);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            foreach (UIElement child in InternalChildren) child.Arrange(new Rect(finalSize));
            return finalSize;
        }
    }
}

namespace SciChart.Charting.Common.MarkupExtensions
{
    /// <summary>Global switches for the visual effects of chart elements.</summary>
    public static class EffectManager
    {
        /// <summary>Whether chart elements draw drop shadows (read by elements when they are created).</summary>
        public static bool EnableDropShadows { get; set; } = true;
    }
}

namespace SciChart.Charting.Common.Extensions
{
    /// <summary>Visual-tree searches from a chart element.</summary>
    public static class VisualTreeExtensions
    {
        /// <summary>All descendants of type T, depth first.</summary>
        public static IEnumerable<T> FindChildren<T>(this DependencyObject parent) where T : DependencyObject
        {
            if (parent == null) yield break;
            int count = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < count; i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typed) yield return typed;
                foreach (var descendant in FindChildren<T>(child)) yield return descendant;
            }
        }

        /// <summary>The first descendant of type T, or null.</summary>
        public static T FindChild<T>(this DependencyObject parent) where T : DependencyObject
        {
            foreach (var child in FindChildren<T>(parent)) return child;
            return null;
        }
    }
}
