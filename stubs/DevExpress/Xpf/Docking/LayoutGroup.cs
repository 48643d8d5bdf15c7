// Stand-in for DevExpress.Xpf.Docking: groups that line up their items (panels or groups) in one direction.
using System;
using System.Windows;
using System.Windows.Controls;

namespace DevExpress.Xpf.Docking
{
    /// <summary>
    /// Lines up its items horizontally or vertically. Items are groups, panels, or data items that
    /// get a LayoutPanel container styled with ItemStyle. Each item's share of the length comes from
    /// its ItemWidth (horizontal) or ItemHeight (vertical).
    /// </summary>
    public class LayoutGroup : ItemsControl
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(LayoutGroup),
                new FrameworkPropertyMetadata(Orientation.Horizontal, FrameworkPropertyMetadataOptions.AffectsMeasure));

        public static readonly DependencyProperty ItemStyleProperty =
            DependencyProperty.Register(nameof(ItemStyle), typeof(Style), typeof(LayoutGroup), new PropertyMetadata(null));

        public static readonly DependencyProperty ItemWidthProperty =
            DependencyProperty.Register(nameof(ItemWidth), typeof(GridLength), typeof(LayoutGroup),
                new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        public static readonly DependencyProperty ItemHeightProperty =
            DependencyProperty.Register(nameof(ItemHeight), typeof(GridLength), typeof(LayoutGroup),
                new FrameworkPropertyMetadata(new GridLength(1, GridUnitType.Star), FrameworkPropertyMetadataOptions.BindsTwoWayByDefault | FrameworkPropertyMetadataOptions.AffectsParentMeasure));

        static LayoutGroup()
        {
            var panel = new FrameworkElementFactory(typeof(LayoutGroupItemsPanel));
            ItemsPanelProperty.OverrideMetadata(typeof(LayoutGroup), new FrameworkPropertyMetadata(new ItemsPanelTemplate(panel)));
        }

        public Orientation Orientation
        {
            get => (Orientation)GetValue(OrientationProperty);
            set => SetValue(OrientationProperty, value);
        }

        /// <summary>Style of the panels made for data items of ItemsSource.</summary>
        public Style ItemStyle
        {
            get => (Style)GetValue(ItemStyleProperty);
            set => SetValue(ItemStyleProperty, value);
        }

        /// <summary>Width share of this group inside a horizontal parent group.</summary>
        public GridLength ItemWidth
        {
            get => (GridLength)GetValue(ItemWidthProperty);
            set => SetValue(ItemWidthProperty, value);
        }

        /// <summary>Height share of this group inside a vertical parent group.</summary>
        public GridLength ItemHeight
        {
            get => (GridLength)GetValue(ItemHeightProperty);
            set => SetValue(ItemHeightProperty, value);
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is LayoutGroup || item is LayoutPanel;
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new LayoutPanel();
        }

        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            if (element is LayoutPanel panel && !ReferenceEquals(element, item) && ItemStyle != null)
                panel.Style = ItemStyle;
        }
    }

    /// <summary>A group of document panels.</summary>
    public class DocumentGroup : LayoutGroup
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new DocumentPanel();
        }
    }

    /// <summary>
    /// Lays out the items of a LayoutGroup along its orientation: pixel and auto lengths first,
    /// the rest shared by star weight.
    /// </summary>
    public class LayoutGroupItemsPanel : Panel
    {
        private Orientation GetOrientation()
        {
            return ItemsControl.GetItemsOwner(this) is LayoutGroup group ? group.Orientation : Orientation.Horizontal;
        }

        private static GridLength GetLength(UIElement child, Orientation orientation)
        {
            return (GridLength)child.GetValue(orientation == Orientation.Horizontal ? LayoutGroup.ItemWidthProperty : LayoutGroup.ItemHeightProperty);
        }

        private double[] Distribute(double available, Orientation orientation, Func<UIElement, double> autoLength)
        {
            var lengths = new double[InternalChildren.Count];
            double fixedTotal = 0, starTotal = 0;
            for (var i = 0; i < InternalChildren.Count; i++)
            {
                var child = InternalChildren[i];
                if (child.Visibility == Visibility.Collapsed)
                    continue;
                var length = GetLength(child, orientation);
                if (length.IsAbsolute)
                    fixedTotal += lengths[i] = length.Value;
                else if (length.IsAuto)
                    fixedTotal += lengths[i] = autoLength(child);
                else
                    starTotal += length.Value;
            }
            var rest = double.IsInfinity(available) ? 0 : Math.Max(0, available - fixedTotal);
            for (var i = 0; i < InternalChildren.Count; i++)
            {
                var child = InternalChildren[i];
                var length = GetLength(child, orientation);
                if (child.Visibility != Visibility.Collapsed && length.IsStar)
                    lengths[i] = starTotal > 0 ? rest * length.Value / starTotal : 0;
            }
            return lengths;
        }

        protected override Size MeasureOverride(Size availableSize)
        {
            var orientation = GetOrientation();
            var horizontal = orientation == Orientation.Horizontal;
            double along = 0, across = 0;
            foreach (UIElement child in InternalChildren)
            {
                child.Measure(availableSize);
                along += horizontal ? child.DesiredSize.Width : child.DesiredSize.Height;
                across = Math.Max(across, horizontal ? child.DesiredSize.Height : child.DesiredSize.Width);
            }
            var availableAlong = horizontal ? availableSize.Width : availableSize.Height;
            if (!double.IsInfinity(availableAlong))
                along = availableAlong;
            return horizontal ? new Size(along, across) : new Size(across, along);
        }

        protected override Size ArrangeOverride(Size finalSize)
        {
            var orientation = GetOrientation();
            var horizontal = orientation == Orientation.Horizontal;
            var lengths = Distribute(horizontal ? finalSize.Width : finalSize.Height, orientation,
                c => horizontal ? c.DesiredSize.Width : c.DesiredSize.Height);
            double offset = 0;
            for (var i = 0; i < InternalChildren.Count; i++)
            {
                var child = InternalChildren[i];
                var rect = horizontal
                    ? new Rect(offset, 0, lengths[i], finalSize.Height)
                    : new Rect(0, offset, finalSize.Width, lengths[i]);
                child.Arrange(rect);
                offset += lengths[i];
            }
            return finalSize;
        }
    }
}
