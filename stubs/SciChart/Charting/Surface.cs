// Stand-in for SciChart: the chart surface. It holds series, axes, annotations and a modifier as dependency
// properties, draws the series and annotations over its whole area, and passes mouse input to the modifier.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using SciChart.Charting.ChartModifiers;
using SciChart.Charting.Model;
using SciChart.Charting.HistoryManagers;
using SciChart.Charting.Services;
using SciChart.Charting.ViewportManagers;
using SciChart.Charting.Visuals.Annotations;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.RenderableSeries;
using SciChart.Core.Framework;
using SciChart.Core.Utility.Mouse;
using SciChart.Data.Model;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals
{
    /// <summary>Loads the chart libraries and applies the runtime licence.</summary>
    public static class SciChart2DInitializer
    {
        /// <summary>
        /// The licence check of the stand-in: it has no licensing service, so every key is refused and the
        /// returned task faults with the refusal.
        /// </summary>
        public static Task LoadLibrariesAndLicenseAsync(string licenseKey) =>
            Task.FromException(new InvalidOperationException(
                "SciChart licence refused: the licence key could not be validated."));
    }

    public class SciChartSurface : Control, ISuspendable, IDisposable
    {
        public static readonly DependencyProperty RenderableSeriesProperty =
            DependencyProperty.Register(nameof(RenderableSeries), typeof(ObservableCollection<IRenderableSeries>), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnCollectionChanged(e.OldValue, e.NewValue)));

        public static readonly DependencyProperty AnnotationsProperty =
            DependencyProperty.Register(nameof(Annotations), typeof(AnnotationCollection), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnAnnotationsChanged((AnnotationCollection)e.OldValue, (AnnotationCollection)e.NewValue)));

        public static readonly DependencyProperty XAxesProperty =
            DependencyProperty.Register(nameof(XAxes), typeof(AxisCollection), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnAxesChanged(e.OldValue, e.NewValue, true)));

        public static readonly DependencyProperty YAxesProperty =
            DependencyProperty.Register(nameof(YAxes), typeof(AxisCollection), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnAxesChanged(e.OldValue, e.NewValue, false)));

        public static readonly DependencyProperty ChartModifierProperty =
            DependencyProperty.Register(nameof(ChartModifier), typeof(ChartModifierBase), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnChartModifierChanged((ChartModifierBase)e.OldValue, (ChartModifierBase)e.NewValue)));

        public static readonly DependencyProperty ViewportManagerProperty =
            DependencyProperty.Register(nameof(ViewportManager), typeof(IViewportManager), typeof(SciChartSurface),
                new PropertyMetadata(null, (d, e) => ((SciChartSurface)d).OnViewportManagerChanged((IViewportManager)e.OldValue, (IViewportManager)e.NewValue)));

        public static readonly DependencyProperty YAxesPanelProperty =
            DependencyProperty.Register(nameof(YAxesPanel), typeof(ItemsPanelTemplate), typeof(SciChartSurface), new PropertyMetadata(null));

        public static readonly DependencyProperty ZoomHistoryManagerProperty =
            DependencyProperty.Register(nameof(ZoomHistoryManager), typeof(ZoomHistoryManager), typeof(SciChartSurface), new PropertyMetadata(null));

        private readonly MainGrid _rootGrid = new MainGrid();
        private readonly Canvas _annotationCanvas = new Canvas { ClipToBounds = true };
        private int _suspendCount;
        private AnnotationBase _dragged;
        private Point _lastDragPoint;

        public SciChartSurface()
        {
            RenderableSeries = new ObservableCollection<IRenderableSeries>();
            Annotations = new AnnotationCollection();
            XAxes = new AxisCollection();
            YAxes = new AxisCollection();
            ViewportManager = new DefaultViewportManager();
            Grid.SetColumn(_annotationCanvas, 2);
            _rootGrid.Children.Add(_annotationCanvas);
            AddVisualChild(_rootGrid);
            ClipToBounds = true;
            Focusable = true;
            Background = Brushes.Transparent;
        }

        public ObservableCollection<IRenderableSeries> RenderableSeries { get => (ObservableCollection<IRenderableSeries>)GetValue(RenderableSeriesProperty); set => SetValue(RenderableSeriesProperty, value); }
        public AnnotationCollection Annotations { get => (AnnotationCollection)GetValue(AnnotationsProperty); set => SetValue(AnnotationsProperty, value); }
        public AxisCollection XAxes { get => (AxisCollection)GetValue(XAxesProperty); set => SetValue(XAxesProperty, value); }
        public AxisCollection YAxes { get => (AxisCollection)GetValue(YAxesProperty); set => SetValue(YAxesProperty, value); }
        public ChartModifierBase ChartModifier { get => (ChartModifierBase)GetValue(ChartModifierProperty); set => SetValue(ChartModifierProperty, value); }
        public IViewportManager ViewportManager { get => (IViewportManager)GetValue(ViewportManagerProperty); set => SetValue(ViewportManagerProperty, value); }
        public ItemsPanelTemplate YAxesPanel { get => (ItemsPanelTemplate)GetValue(YAxesPanelProperty); set => SetValue(YAxesPanelProperty, value); }
        public ZoomHistoryManager ZoomHistoryManager { get => (ZoomHistoryManager)GetValue(ZoomHistoryManagerProperty); set => SetValue(ZoomHistoryManagerProperty, value); }

        /// <summary>The first x axis; setting it makes it the only x axis.</summary>
        public IAxis XAxis
        {
            get => XAxes?.FirstOrDefault();
            set => ReplaceAxes(XAxes, value);
        }

        /// <summary>The first y axis; setting it makes it the only y axis.</summary>
        public IAxis YAxis
        {
            get => YAxes?.FirstOrDefault();
            set => ReplaceAxes(YAxes, value);
        }

        /// <summary>The element that hit-test points are relative to: the plot area, which is the whole surface here.</summary>
        public object GridLinesPanel => this;

        public bool IsSuspended => _suspendCount > 0;

        /// <summary>Raised after each drawing pass.</summary>
        public event EventHandler Rendered;

        public IUpdateSuspender SuspendUpdates()
        {
            _suspendCount++;
            return new UpdateSuspender(this);
        }

        public void ResumeUpdates(IUpdateSuspender suspender)
        {
            DecrementSuspend();
            if (_suspendCount == 0) InvalidateElement();
        }

        public void DecrementSuspend()
        {
            if (_suspendCount > 0) _suspendCount--;
        }

        /// <summary>Asks for a redraw (on the UI thread).</summary>
        public void InvalidateElement()
        {
            if (Dispatcher.CheckAccess()) InvalidateVisual();
            else Dispatcher.BeginInvoke(new Action(InvalidateVisual));
        }

        /// <summary>An axis or modifier of the surface takes the surface's DataContext for its bindings, unless it has its own.</summary>
        internal void ShareDataContext(FrameworkElement element)
        {
            if (element.ReadLocalValue(DataContextProperty) == DependencyProperty.UnsetValue)
                element.SetBinding(DataContextProperty, new System.Windows.Data.Binding(nameof(DataContext)) { Source = this });
        }

        public void ZoomExtents()
        {
            ZoomExtentsX();
            ZoomExtentsY();
        }

        public void ZoomExtentsX()
        {
            ResolveAxes();
            SaveZoomState();
            foreach (var axis in XAxes.ToList())
            {
                var r = ViewportManager?.CalculateNewXRange(axis);
                if (r != null && r.IsDefined) axis.VisibleRange = r;
            }
        }

        public void ZoomExtentsY()
        {
            ResolveAxes();
            var info = new RenderPassInfo(RenderSize);
            foreach (var axis in YAxes.ToList())
            {
                var r = ViewportManager?.CalculateNewYRange(axis, info);
                if (r != null && r.IsDefined) axis.VisibleRange = r;
            }
        }

        /// <summary>A bitmap of the surface as it is drawn now.</summary>
        public BitmapSource ExportToBitmapSource()
        {
            int w = Math.Max(1, (int)Math.Ceiling(ActualWidth));
            int h = Math.Max(1, (int)Math.Ceiling(ActualHeight));
            var bitmap = new RenderTargetBitmap(w, h, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(this);
            bitmap.Freeze();
            return bitmap;
        }

        /// <summary>The surface's root grid (a <see cref="MainGrid"/>).</summary>
        public Grid RootGrid => _rootGrid;

        /// <summary>Prepares the surface after it is loaded: links axes, series and annotations and redraws.</summary>
        public void OnLoad()
        {
            NotifyAxes();
            ViewportManager?.AttachSciChartSurface(this);
            ChartModifier?.OnAttached();
        }

        /// <summary>Re-reads the axis collections (which are x, which y, which surface) and redraws.</summary>
        public void NotifyAxes()
        {
            foreach (var axis in XAxes ?? new AxisCollection()) AttachAxis(axis, true);
            foreach (var axis in YAxes ?? new AxisCollection()) AttachAxis(axis, false);
            ResolveAxes();
            InvalidateElement();
        }

        /// <summary>Detaches the modifier, viewport manager and data listeners.</summary>
        public void Dispose()
        {
            if (ChartModifier != null) ChartModifier.ParentSurface = null;
            ViewportManager?.DetachSciChartSurface();
            OnCollectionChanged(RenderableSeries, null);
            OnAnnotationsChanged(Annotations, null);
            OnAxesChanged(XAxes, null, true);
            OnAxesChanged(YAxes, null, false);
        }

        protected override int VisualChildrenCount => 1;
        protected override Visual GetVisualChild(int index) => _rootGrid;

        protected override Size MeasureOverride(Size constraint)
        {
            _rootGrid.Measure(constraint);
            return new Size(double.IsInfinity(constraint.Width) ? 200 : constraint.Width,
                            double.IsInfinity(constraint.Height) ? 150 : constraint.Height);
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            _rootGrid.Arrange(new Rect(arrangeBounds));
            PlaceCustomAnnotations(arrangeBounds);
            return arrangeBounds;
        }

        protected override void OnRender(DrawingContext dc)
        {
            var size = RenderSize;
            dc.DrawRectangle(Background ?? Brushes.Transparent, null, new Rect(size));
            if (IsSuspended) return;
            ResolveAxes();
            AutoRangeAxes(size);
            using (var context = new WpfRenderContext2D(dc, size))
            {
                foreach (var annotation in VisibleAnnotations().Where(a => a.AnnotationCanvas == AnnotationCanvas.BelowChart))
                    annotation.Render(dc, size);
                foreach (var series in RenderableSeries ?? Enumerable.Empty<IRenderableSeries>())
                    series.Draw(context);
                foreach (var annotation in VisibleAnnotations().Where(a => a.AnnotationCanvas != AnnotationCanvas.BelowChart))
                    annotation.Render(dc, size);
            }
            PlaceCustomAnnotations(size);
            Dispatcher.BeginInvoke(new Action(() =>
            {
                Rendered?.Invoke(this, EventArgs.Empty);
                ChartModifier?.RaiseParentSurfaceRendered();
            }), System.Windows.Threading.DispatcherPriority.Render);
        }

        protected override void OnMouseDown(MouseButtonEventArgs e)
        {
            base.OnMouseDown(e);
            var p = e.GetPosition(this);
            if (e.ChangedButton == MouseButton.Left)
            {
                var hit = VisibleAnnotations().LastOrDefault(a => a.IsPointWithinBounds(p, RenderSize));
                foreach (var a in VisibleAnnotations().Where(a => a != hit && a.IsSelected)) a.IsSelected = false;
                if (hit != null)
                {
                    hit.IsSelected = true;
                    if (hit.IsEditable)
                    {
                        _dragged = hit;
                        _lastDragPoint = p;
                        CaptureMouse();
                        hit.RaiseDragStarted();
                        e.Handled = true;
                        return;
                    }
                }
            }
            var args = ToModifierArgs(p, e.ChangedButton);
            if (e.ClickCount == 2) ChartModifier?.OnModifierDoubleClick(args);
            else ChartModifier?.OnModifierMouseDown(args);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            var p = e.GetPosition(this);
            if (_dragged != null)
            {
                double dx = p.X - _lastDragPoint.X, dy = p.Y - _lastDragPoint.Y;
                _lastDragPoint = p;
                _dragged.MoveBy(dx, dy, RenderSize);
                _dragged.RaiseDragDelta(dx, dy);
                return;
            }
            ChartModifier?.OnModifierMouseMove(ToModifierArgs(p, null));
        }

        protected override void OnMouseUp(MouseButtonEventArgs e)
        {
            base.OnMouseUp(e);
            if (_dragged != null)
            {
                var dragged = _dragged;
                _dragged = null;
                ReleaseMouseCapture();
                dragged.RaiseDragEnded();
                return;
            }
            ChartModifier?.OnModifierMouseUp(ToModifierArgs(e.GetPosition(this), e.ChangedButton));
        }

        protected override void OnMouseWheel(MouseWheelEventArgs e)
        {
            base.OnMouseWheel(e);
            var args = ToModifierArgs(e.GetPosition(this), null);
            args.Delta = e.Delta;
            ChartModifier?.OnModifierMouseWheel(args);
        }

        protected override void OnMouseLeave(MouseEventArgs e)
        {
            base.OnMouseLeave(e);
            ChartModifier?.RaiseParentSurfaceMouseLeave();
        }

        private ModifierMouseArgs ToModifierArgs(Point p, MouseButton? changed)
        {
            var buttons = MouseButtons.None;
            if (changed == MouseButton.Left || (changed == null && Mouse.LeftButton == MouseButtonState.Pressed)) buttons |= MouseButtons.Left;
            if (changed == MouseButton.Right || (changed == null && Mouse.RightButton == MouseButtonState.Pressed)) buttons |= MouseButtons.Right;
            if (changed == MouseButton.Middle || (changed == null && Mouse.MiddleButton == MouseButtonState.Pressed)) buttons |= MouseButtons.Middle;
            var modifier = MouseModifier.None;
            if ((Keyboard.Modifiers & ModifierKeys.Shift) != 0) modifier |= MouseModifier.Shift;
            if ((Keyboard.Modifiers & ModifierKeys.Control) != 0) modifier |= MouseModifier.Ctrl;
            if ((Keyboard.Modifiers & ModifierKeys.Alt) != 0) modifier |= MouseModifier.Alt;
            return new ModifierMouseArgs(p, buttons, modifier, 0, true, this);
        }

        private IEnumerable<AnnotationBase> VisibleAnnotations() =>
            (Annotations ?? Enumerable.Empty<IAnnotation>()).OfType<AnnotationBase>().Where(a => !a.IsHidden);

        /// <summary>Links series and annotations to their axes by id (first axis when the id is not found).</summary>
        private void ResolveAxes()
        {
            foreach (var series in RenderableSeries ?? Enumerable.Empty<IRenderableSeries>())
            {
                series.XAxis = FindAxis(XAxes, series.XAxisId);
                series.YAxis = FindAxis(YAxes, series.YAxisId);
                if (series is BaseRenderableSeries brs) brs.ParentSurface = this;
            }
            foreach (var annotation in (Annotations ?? Enumerable.Empty<IAnnotation>()))
            {
                annotation.XAxis = FindAxis(XAxes, annotation.XAxisId);
                annotation.YAxis = FindAxis(YAxes, annotation.YAxisId);
                if (annotation is AnnotationBase ab) ab.ParentSurface = this;
            }
        }

        private static IAxis FindAxis(AxisCollection axes, string id) =>
            axes == null ? null : axes.FirstOrDefault(a => a.Id == id) ?? axes.FirstOrDefault();

        /// <summary>Axes with AutoRange Always follow the data; Once only until they hold a defined range.</summary>
        private void AutoRangeAxes(Size size)
        {
            if (ViewportManager == null) return;
            foreach (var axis in XAxes ?? new AxisCollection())
            {
                if (NeedsAutoRange(axis)) SetIfChanged(axis, ViewportManager.CalculateNewXRange(axis));
            }
            var info = new RenderPassInfo(size);
            foreach (var axis in YAxes ?? new AxisCollection())
            {
                if (NeedsAutoRange(axis)) SetIfChanged(axis, ViewportManager.CalculateNewYRange(axis, info));
            }
        }

        private bool NeedsAutoRange(IAxis axis) =>
            axis.AutoRange == AutoRange.Always ||
            (axis.AutoRange == AutoRange.Once && (axis.VisibleRange == null || !axis.VisibleRange.IsDefined));

        private static void SetIfChanged(IAxis axis, IRange range)
        {
            if (range != null && range.IsDefined && !Equals(range, axis.VisibleRange)) axis.VisibleRange = range;
        }

        private void SaveZoomState()
        {
            ZoomHistoryManager?.SaveState(XAxes.Concat(YAxes).ToDictionary(a => a.Id ?? string.Empty, a => a.VisibleRange, StringComparer.Ordinal));
        }

        private void PlaceCustomAnnotations(Size size)
        {
            foreach (var custom in VisibleAnnotations().OfType<CustomAnnotation>())
            {
                if (!_annotationCanvas.Children.Contains(custom)) continue;
                custom.Measure(size);
                var at = custom.GetAnchoredPosition(size);
                Canvas.SetLeft(custom, at.X);
                Canvas.SetTop(custom, at.Y);
            }
        }

        private static void ReplaceAxes(AxisCollection axes, IAxis axis)
        {
            if (axes == null) return;
            axes.Clear();
            if (axis != null) axes.Add(axis);
        }

        private void OnCollectionChanged(object oldValue, object newValue)
        {
            if (oldValue is INotifyCollectionChanged oldC) oldC.CollectionChanged -= OnSeriesCollectionChanged;
            if (newValue is INotifyCollectionChanged newC) newC.CollectionChanged += OnSeriesCollectionChanged;
            InvalidateElement();
        }

        private void OnSeriesCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null)
                foreach (var s in e.NewItems.OfType<BaseRenderableSeries>()) s.ParentSurface = this;
            InvalidateElement();
        }

        private void OnAnnotationsChanged(AnnotationCollection oldValue, AnnotationCollection newValue)
        {
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= OnAnnotationCollectionChanged;
                foreach (var a in oldValue.OfType<CustomAnnotation>()) _annotationCanvas.Children.Remove(a);
            }
            if (newValue != null)
            {
                newValue.CollectionChanged += OnAnnotationCollectionChanged;
                AddAnnotations(newValue);
            }
            InvalidateElement();
        }

        private void OnAnnotationCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                _annotationCanvas.Children.Clear();
                AddAnnotations(Annotations);
            }
            if (e.OldItems != null)
                foreach (var a in e.OldItems.OfType<CustomAnnotation>()) _annotationCanvas.Children.Remove(a);
            if (e.NewItems != null) AddAnnotations(e.NewItems.OfType<IAnnotation>());
            InvalidateElement();
        }

        private void AddAnnotations(IEnumerable<IAnnotation> annotations)
        {
            foreach (var a in annotations.OfType<AnnotationBase>())
            {
                a.ParentSurface = this;
                if (a is CustomAnnotation custom && custom.Parent == null && !_annotationCanvas.Children.Contains(custom))
                    _annotationCanvas.Children.Add(custom);
            }
        }

        private void OnAxesChanged(object oldValue, object newValue, bool isX)
        {
            if (oldValue is AxisCollection oldAxes) oldAxes.CollectionChanged -= OnAxisCollectionChanged;
            if (newValue is AxisCollection newAxes)
            {
                newAxes.CollectionChanged += OnAxisCollectionChanged;
                foreach (var axis in newAxes) AttachAxis(axis, isX);
            }
            InvalidateElement();
        }

        private void OnAxisCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            bool isX = ReferenceEquals(sender, XAxes);
            if (e.NewItems != null)
                foreach (IAxis axis in e.NewItems) AttachAxis(axis, isX);
            InvalidateElement();
        }

        private void AttachAxis(IAxis axis, bool isX)
        {
            if (axis is AxisBase ab)
            {
                ab.IsXAxis = isX;
                ab.ParentSurface = this;
                // The axes are not in the element tree here: their bindings take the surface's DataContext.
                ShareDataContext(ab);
            }
            else
            {
                axis.IsXAxis = isX;
            }
        }

        private void OnChartModifierChanged(ChartModifierBase oldValue, ChartModifierBase newValue)
        {
            if (oldValue != null)
            {
                oldValue.ParentSurface = null;
                RemoveLogicalChild(oldValue);
            }
            if (newValue != null)
            {
                AddLogicalChild(newValue);
                newValue.ParentSurface = this;
            }
        }

        private void OnViewportManagerChanged(IViewportManager oldValue, IViewportManager newValue)
        {
            oldValue?.DetachSciChartSurface();
            newValue?.AttachSciChartSurface(this);
        }
    }

    /// <summary>
    /// A scrollbar over an axis: the thumb shows the axis' visible range within its limit (or within the data
    /// of the surface); dragging the thumb moves the visible range.
    /// </summary>
    public class SciChartScrollbar : Control
    {
        public static readonly DependencyProperty AxisProperty =
            DependencyProperty.Register(nameof(Axis), typeof(IAxis), typeof(SciChartScrollbar),
                new PropertyMetadata(null, (d, e) => ((SciChartScrollbar)d).OnAxisChanged((IAxis)e.OldValue, (IAxis)e.NewValue)));

        private Point? _dragStart;

        public SciChartScrollbar()
        {
            MinHeight = 12;
            Background = Brushes.Gainsboro;
            Foreground = Brushes.SteelBlue;
        }

        public IAxis Axis { get => (IAxis)GetValue(AxisProperty); set => SetValue(AxisProperty, value); }

        private DoubleRange TotalRange()
        {
            var axis = Axis;
            if (axis == null || axis.VisibleRange == null) return null;
            var total = axis.VisibleRangeLimit != null && axis.VisibleRangeLimit.IsDefined
                ? axis.VisibleRangeLimit.AsDoubleRange()
                : axis.VisibleRange.AsDoubleRange();
            var visible = axis.VisibleRange.AsDoubleRange();
            return new DoubleRange(Math.Min(total.Min, visible.Min), Math.Max(total.Max, visible.Max));
        }

        protected override void OnRender(DrawingContext dc)
        {
            dc.DrawRectangle(Background, null, new Rect(RenderSize));
            var total = TotalRange();
            if (total == null || total.Diff <= 0) return;
            var visible = Axis.VisibleRange.AsDoubleRange();
            double x0 = (visible.Min - total.Min) / total.Diff * ActualWidth;
            double x1 = (visible.Max - total.Min) / total.Diff * ActualWidth;
            dc.DrawRectangle(Foreground, null, new Rect(new Point(x0, 0), new Point(Math.Max(x0 + 4, x1), ActualHeight)));
        }

        protected override void OnMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonDown(e);
            _dragStart = e.GetPosition(this);
            CaptureMouse();
            e.Handled = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (!_dragStart.HasValue || ActualWidth <= 0) return;
            var total = TotalRange();
            if (total == null || total.Diff <= 0) return;
            var p = e.GetPosition(this);
            double delta = (p.X - _dragStart.Value.X) / ActualWidth * total.Diff;
            _dragStart = p;
            var visible = Axis.VisibleRange.AsDoubleRange();
            delta = Math.Max(total.Min - visible.Min, Math.Min(total.Max - visible.Max, delta));
            Axis.VisibleRange = ((IRange)Axis.VisibleRange.Clone()).SetMinMax(visible.Min + delta, visible.Max + delta);
        }

        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnMouseLeftButtonUp(e);
            _dragStart = null;
            ReleaseMouseCapture();
        }

        private void OnAxisChanged(IAxis oldAxis, IAxis newAxis)
        {
            if (oldAxis != null) oldAxis.VisibleRangeChanged -= OnRangeChanged;
            if (newAxis != null) newAxis.VisibleRangeChanged += OnRangeChanged;
            InvalidateVisual();
        }

        private void OnRangeChanged(object sender, VisibleRangeChangedEventArgs e) => InvalidateVisual();
    }
}

namespace SciChart.Charting.HistoryManagers
{
    /// <summary>Remembers the axes' visible ranges before each zoom so they can be restored (undo/redo).</summary>
    public class ZoomHistoryManager
    {
        private readonly Stack<Dictionary<string, IRange>> _undo = new Stack<Dictionary<string, IRange>>();
        private readonly Stack<Dictionary<string, IRange>> _redo = new Stack<Dictionary<string, IRange>>();

        public bool CanUndo => _undo.Count > 0;
        public bool CanRedo => _redo.Count > 0;

        public void SaveState(Dictionary<string, IRange> ranges)
        {
            _undo.Push(ranges.ToDictionary(kv => kv.Key, kv => (IRange)kv.Value?.Clone()));
            _redo.Clear();
        }

        public Dictionary<string, IRange> Undo(Dictionary<string, IRange> current)
        {
            if (!CanUndo) return null;
            _redo.Push(current);
            return _undo.Pop();
        }

        public Dictionary<string, IRange> Redo(Dictionary<string, IRange> current)
        {
            if (!CanRedo) return null;
            _undo.Push(current);
            return _redo.Pop();
        }
    }
}
