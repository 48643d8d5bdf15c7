// Stand-in for GongSolutions.WPF.DragDrop: attached properties that route WPF drag and drop to IDragSource /
// IDropTarget handlers (the handler, else the element's DataContext).
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GongSolutions.Wpf.DragDrop.Utilities;

namespace GongSolutions.Wpf.DragDrop
{
    public class DragInfo : IDragInfo
    {
        public DragInfo(object sourceItem, UIElement visualSource, MouseButtonEventArgs mouseButtonEventArgs)
        {
            SourceItem = sourceItem;
            VisualSource = visualSource;
            MouseButtonEventArgs = mouseButtonEventArgs;
            Data = sourceItem;
            Effects = DragDropEffects.None;
        }

        public object Data { get; set; }
        public DragDropEffects Effects { get; set; }
        public object SourceItem { get; }
        public UIElement VisualSource { get; }
        public MouseButtonEventArgs MouseButtonEventArgs { get; }
    }

    public class DropInfo : IDropInfo
    {
        public DropInfo(object data, IDragInfo dragInfo, UIElement visualTarget, DragEventArgs e)
        {
            Data = data;
            DragInfo = dragInfo;
            VisualTarget = visualTarget;
            var hit = e != null ? visualTarget.InputHitTest(e.GetPosition(visualTarget)) as DependencyObject : null;
            VisualTargetItem = hit?.GetVisualAncestor<ListBoxItem>() as UIElement
                               ?? hit?.GetVisualAncestor<TreeViewItem>() as UIElement
                               ?? hit?.GetVisualAncestor<ContentControl>();
            TargetItem = (VisualTargetItem as FrameworkElement)?.DataContext ?? (hit as FrameworkElement)?.DataContext;
            TargetCollection = (visualTarget as ItemsControl)?.ItemsSource ?? (visualTarget as ItemsControl)?.Items;
            Effects = DragDropEffects.None;
        }

        public object Data { get; }
        public IDragInfo DragInfo { get; }
        public DragDropEffects Effects { get; set; }
        public object TargetItem { get; }
        public UIElement VisualTarget { get; }
        public UIElement VisualTargetItem { get; }
        public IEnumerable TargetCollection { get; }
    }

    public static class DragDrop
    {
        private const string DataFormat = "GongSolutions.Wpf.DragDrop";

        public static readonly DependencyProperty IsDragSourceProperty =
            DependencyProperty.RegisterAttached("IsDragSource", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDragSourceChanged));

        public static readonly DependencyProperty IsDropTargetProperty =
            DependencyProperty.RegisterAttached("IsDropTarget", typeof(bool), typeof(DragDrop), new PropertyMetadata(false, OnIsDropTargetChanged));

        public static readonly DependencyProperty DragHandlerProperty =
            DependencyProperty.RegisterAttached("DragHandler", typeof(IDragSource), typeof(DragDrop), new PropertyMetadata(null));

        public static readonly DependencyProperty DropHandlerProperty =
            DependencyProperty.RegisterAttached("DropHandler", typeof(IDropTarget), typeof(DragDrop), new PropertyMetadata(null));

        public static bool GetIsDragSource(UIElement element) => (bool)element.GetValue(IsDragSourceProperty);
        public static void SetIsDragSource(UIElement element, bool value) => element.SetValue(IsDragSourceProperty, value);
        public static bool GetIsDropTarget(UIElement element) => (bool)element.GetValue(IsDropTargetProperty);
        public static void SetIsDropTarget(UIElement element, bool value) => element.SetValue(IsDropTargetProperty, value);
        public static IDragSource GetDragHandler(UIElement element) => (IDragSource)element.GetValue(DragHandlerProperty);
        public static void SetDragHandler(UIElement element, IDragSource value) => element.SetValue(DragHandlerProperty, value);
        public static IDropTarget GetDropHandler(UIElement element) => (IDropTarget)element.GetValue(DropHandlerProperty);
        public static void SetDropHandler(UIElement element, IDropTarget value) => element.SetValue(DropHandlerProperty, value);

        private static Point? _dragStart;
        private static MouseButtonEventArgs _pressArgs;
        private static IDragInfo _currentDrag;

        private static void OnIsDragSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element)) return;
            element.PreviewMouseLeftButtonDown -= OnSourceMouseDown;
            element.PreviewMouseMove -= OnSourceMouseMove;
            if ((bool)e.NewValue)
            {
                element.PreviewMouseLeftButtonDown += OnSourceMouseDown;
                element.PreviewMouseMove += OnSourceMouseMove;
            }
        }

        private static void OnIsDropTargetChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element)) return;
            element.AllowDrop = (bool)e.NewValue;
            element.PreviewDragEnter -= OnDragEnter;
            element.PreviewDragOver -= OnDragOver;
            element.PreviewDragLeave -= OnDragLeave;
            element.PreviewDrop -= OnDrop;
            if ((bool)e.NewValue)
            {
                element.PreviewDragEnter += OnDragEnter;
                element.PreviewDragOver += OnDragOver;
                element.PreviewDragLeave += OnDragLeave;
                element.PreviewDrop += OnDrop;
            }
        }

        private static void OnSourceMouseDown(object sender, MouseButtonEventArgs e)
        {
            _dragStart = e.GetPosition((IInputElement)sender);
            _pressArgs = e;
        }

        /// <summary>Once the mouse moved past the system drag distance, asks the source and runs the WPF drag.</summary>
        private static void OnSourceMouseMove(object sender, MouseEventArgs e)
        {
            if (!_dragStart.HasValue || e.LeftButton != MouseButtonState.Pressed) return;
            var element = (UIElement)sender;
            var delta = e.GetPosition(element) - _dragStart.Value;
            if (System.Math.Abs(delta.X) < SystemParameters.MinimumHorizontalDragDistance &&
                System.Math.Abs(delta.Y) < SystemParameters.MinimumVerticalDragDistance) return;
            _dragStart = null;

            var handler = GetDragHandler(element) ?? (element as FrameworkElement)?.DataContext as IDragSource;
            if (handler == null) return;
            var origin = _pressArgs?.OriginalSource as DependencyObject;
            var container = origin?.GetVisualAncestor<ListBoxItem>() as FrameworkElement
                            ?? origin?.GetVisualAncestor<TreeViewItem>() as FrameworkElement
                            ?? origin as FrameworkElement;
            var dragInfo = new DragInfo(container?.DataContext, element, _pressArgs);
            if (!handler.CanStartDrag(dragInfo)) return;
            handler.StartDrag(dragInfo);
            if (dragInfo.Effects == DragDropEffects.None || dragInfo.Data == null) return;

            _currentDrag = dragInfo;
            try
            {
                var data = new DataObject(DataFormat, dragInfo.Data);
                var result = System.Windows.DragDrop.DoDragDrop(element, data, dragInfo.Effects);
                if (result == DragDropEffects.None) handler.DragCancelled();
            }
            finally
            {
                _currentDrag = null;
            }
        }

        private static DropInfo CreateDropInfo(object sender, DragEventArgs e)
        {
            object data = e.Data.GetDataPresent(DataFormat) ? e.Data.GetData(DataFormat) : e.Data;
            return new DropInfo(data, _currentDrag, (UIElement)sender, e);
        }

        private static IDropTarget TargetHandler(object sender) =>
            GetDropHandler((UIElement)sender) ?? (sender as FrameworkElement)?.DataContext as IDropTarget;

        private static void OnDragEnter(object sender, DragEventArgs e)
        {
            var handler = TargetHandler(sender);
            if (handler == null) return;
            var info = CreateDropInfo(sender, e);
            handler.DragEnter(info);
            handler.DragOver(info);
            e.Effects = info.Effects;
            e.Handled = true;
        }

        private static void OnDragOver(object sender, DragEventArgs e)
        {
            var handler = TargetHandler(sender);
            if (handler == null) return;
            var info = CreateDropInfo(sender, e);
            handler.DragOver(info);
            e.Effects = info.Effects;
            e.Handled = true;
        }

        private static void OnDragLeave(object sender, DragEventArgs e)
        {
            var handler = TargetHandler(sender);
            if (handler == null) return;
            handler.DragLeave(CreateDropInfo(sender, e));
            e.Handled = true;
        }

        /// <summary>Asks the target once more (DragOver), drops when it allows an effect, then tells the source.</summary>
        private static void OnDrop(object sender, DragEventArgs e)
        {
            var handler = TargetHandler(sender);
            if (handler == null) return;
            var info = CreateDropInfo(sender, e);
            handler.DragOver(info);
            if (info.Effects != DragDropEffects.None)
            {
                handler.Drop(info);
                var source = _currentDrag?.VisualSource;
                var sourceHandler = source != null ? GetDragHandler(source) ?? (source as FrameworkElement)?.DataContext as IDragSource : null;
                sourceHandler?.Dropped(info);
            }
            e.Effects = info.Effects;
            e.Handled = true;
        }
    }
}

namespace GongSolutions.Wpf.DragDrop.Utilities
{
    using System.Windows.Media;

    public static class VisualTreeExtensions
    {
        /// <summary>The nearest visual ancestor of type T (the element itself included), or null.</summary>
        public static T GetVisualAncestor<T>(this DependencyObject d) where T : class
        {
            while (d != null)
            {
                if (d is T typed) return typed;
                d = d is Visual || d is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetParent(d) : LogicalTreeHelper.GetParent(d);
            }
            return null;
        }
    }
}
