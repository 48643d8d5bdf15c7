// Stand-in for SciChart: chart annotations (lines, boxes, labels, custom content) placed in data coordinates.
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.Events;

namespace SciChart.Charting.Visuals.Events
{
    public class AnnotationDragDeltaEventArgs : EventArgs
    {
        public AnnotationDragDeltaEventArgs(bool isPrimaryDrag, bool isResize, double horizontalOffset, double verticalOffset)
        {
            IsPrimaryDrag = isPrimaryDrag;
            IsResize = isResize;
            HorizontalOffset = horizontalOffset;
            VerticalOffset = verticalOffset;
        }

        public bool IsPrimaryDrag { get; }
        public bool IsResize { get; }
        public double HorizontalOffset { get; }
        public double VerticalOffset { get; }
    }
}

namespace SciChart.Charting.Visuals.Annotations
{
    public enum AnnotationCoordinateMode
    {
        Absolute,
        Relative,
        RelativeX,
        RelativeY,
    }

    public enum AnnotationCanvas
    {
        AboveChart,
        BelowChart,
        YAxis,
        XAxis,
    }

    public enum LabelPlacement
    {
        Auto,
        Axis,
        Left,
        Top,
        Right,
        Bottom,
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight,
    }

    public enum HorizontalAnchorPoint
    {
        Left,
        Center,
        Right,
    }

    public enum VerticalAnchorPoint
    {
        Top,
        Center,
        Bottom,
    }

    public interface IAnnotation
    {
        IComparable X1 { get; set; }
        IComparable X2 { get; set; }
        IComparable Y1 { get; set; }
        IComparable Y2 { get; set; }
        string XAxisId { get; set; }
        string YAxisId { get; set; }
        IAxis XAxis { get; set; }
        IAxis YAxis { get; set; }
        bool IsSelected { get; set; }
        bool IsEditable { get; set; }
        bool IsHidden { get; set; }
        AnnotationCoordinateMode CoordinateMode { get; set; }
        AnnotationCanvas AnnotationCanvas { get; set; }
        object DataContext { get; set; }
        event EventHandler Selected;
        event EventHandler Unselected;
        event EventHandler DragStarted;
        event EventHandler DragEnded;
        event EventHandler<AnnotationDragDeltaEventArgs> DragDelta;
        void Show();
        void Hide();
    }

    /// <summary>
    /// An annotation anchored at X1/Y1 (and X2/Y2) in data coordinates of its axes; Relative modes give
    /// fractions (0..1) of the viewport instead. Selection and dragging raise the events callers listen to.
    /// </summary>
    public abstract class AnnotationBase : ContentControl, IAnnotation
    {
        public static readonly DependencyProperty X1Property = Register(nameof(X1), typeof(IComparable), null);
        public static readonly DependencyProperty X2Property = Register(nameof(X2), typeof(IComparable), null);
        public static readonly DependencyProperty Y1Property = Register(nameof(Y1), typeof(IComparable), null);
        public static readonly DependencyProperty Y2Property = Register(nameof(Y2), typeof(IComparable), null);
        public static readonly DependencyProperty XAxisIdProperty = Register(nameof(XAxisId), typeof(string), AxisBase.DefaultAxisId);
        public static readonly DependencyProperty YAxisIdProperty = Register(nameof(YAxisId), typeof(string), AxisBase.DefaultAxisId);
        public static readonly DependencyProperty IsEditableProperty = Register(nameof(IsEditable), typeof(bool), false);
        public static readonly DependencyProperty IsHiddenProperty = Register(nameof(IsHidden), typeof(bool), false);
        public static readonly DependencyProperty CoordinateModeProperty = Register(nameof(CoordinateMode), typeof(AnnotationCoordinateMode), AnnotationCoordinateMode.Absolute);
        public static readonly DependencyProperty AnnotationCanvasProperty = Register(nameof(AnnotationCanvas), typeof(AnnotationCanvas), AnnotationCanvas.AboveChart);
        public static readonly DependencyProperty HorizontalAnchorPointProperty = Register(nameof(HorizontalAnchorPoint), typeof(HorizontalAnchorPoint), HorizontalAnchorPoint.Left);
        public static readonly DependencyProperty VerticalAnchorPointProperty = Register(nameof(VerticalAnchorPoint), typeof(VerticalAnchorPoint), VerticalAnchorPoint.Top);

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(AnnotationBase),
                new PropertyMetadata(false, (d, e) => ((AnnotationBase)d).OnIsSelectedChanged((bool)e.NewValue)));

        private static DependencyProperty Register(string name, Type type, object defaultValue) =>
            DependencyProperty.Register(name, type, typeof(AnnotationBase),
                new PropertyMetadata(defaultValue, (d, e) => ((AnnotationBase)d).OnPositionChanged()));

        public IComparable X1 { get => (IComparable)GetValue(X1Property); set => SetValue(X1Property, value); }
        public IComparable X2 { get => (IComparable)GetValue(X2Property); set => SetValue(X2Property, value); }
        public IComparable Y1 { get => (IComparable)GetValue(Y1Property); set => SetValue(Y1Property, value); }
        public IComparable Y2 { get => (IComparable)GetValue(Y2Property); set => SetValue(Y2Property, value); }
        public string XAxisId { get => (string)GetValue(XAxisIdProperty); set => SetValue(XAxisIdProperty, value); }
        public string YAxisId { get => (string)GetValue(YAxisIdProperty); set => SetValue(YAxisIdProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
        public bool IsEditable { get => (bool)GetValue(IsEditableProperty); set => SetValue(IsEditableProperty, value); }
        public bool IsHidden { get => (bool)GetValue(IsHiddenProperty); set => SetValue(IsHiddenProperty, value); }
        public AnnotationCoordinateMode CoordinateMode { get => (AnnotationCoordinateMode)GetValue(CoordinateModeProperty); set => SetValue(CoordinateModeProperty, value); }
        public AnnotationCanvas AnnotationCanvas { get => (AnnotationCanvas)GetValue(AnnotationCanvasProperty); set => SetValue(AnnotationCanvasProperty, value); }
        public HorizontalAnchorPoint HorizontalAnchorPoint { get => (HorizontalAnchorPoint)GetValue(HorizontalAnchorPointProperty); set => SetValue(HorizontalAnchorPointProperty, value); }
        public VerticalAnchorPoint VerticalAnchorPoint { get => (VerticalAnchorPoint)GetValue(VerticalAnchorPointProperty); set => SetValue(VerticalAnchorPointProperty, value); }

        public IAxis XAxis { get; set; }
        public IAxis YAxis { get; set; }

        public void Show() => IsHidden = false;
        public void Hide() => IsHidden = true;

        /// <summary>The surface showing the annotation; redrawn when the annotation moves.</summary>
        public UIElement ParentSurface { get; set; }

        public event EventHandler Selected;
        public event EventHandler Unselected;
        public event EventHandler DragStarted;
        public event EventHandler DragEnded;
        public event EventHandler<AnnotationDragDeltaEventArgs> DragDelta;

        /// <summary>Pixel x of a value in this annotation's coordinate mode (NaN without an axis).</summary>
        public double ToPixelX(IComparable x, double viewportWidth)
        {
            if (x == null) return double.NaN;
            if (CoordinateMode == AnnotationCoordinateMode.Relative || CoordinateMode == AnnotationCoordinateMode.RelativeX)
                return SciChart.Data.Model.RangeFactory.ToDouble(x) * viewportWidth;
            return XAxis?.GetCoordinate(x) ?? double.NaN;
        }

        /// <summary>Pixel y of a value in this annotation's coordinate mode (NaN without an axis).</summary>
        public double ToPixelY(IComparable y, double viewportHeight)
        {
            if (y == null) return double.NaN;
            if (CoordinateMode == AnnotationCoordinateMode.Relative || CoordinateMode == AnnotationCoordinateMode.RelativeY)
                return SciChart.Data.Model.RangeFactory.ToDouble(y) * viewportHeight;
            return YAxis?.GetCoordinate(y) ?? double.NaN;
        }

        /// <summary>True when the pixel point is on the annotation (within a few pixels of its drawn shape).</summary>
        public abstract bool IsPointWithinBounds(Point point, Size viewport);

        /// <summary>Draws the annotation's shape onto the surface.</summary>
        public virtual void Render(DrawingContext dc, Size viewport) { }

        /// <summary>Moves the annotation by a pixel offset (x only for vertical lines, y only for horizontal ones).</summary>
        public virtual void MoveBy(double horizontalOffset, double verticalOffset, Size viewport)
        {
            if (horizontalOffset != 0 && XAxis != null && X1 != null) X1 = XAxis.GetDataValue(XAxis.GetCoordinate(X1) + horizontalOffset);
            if (horizontalOffset != 0 && XAxis != null && X2 != null) X2 = XAxis.GetDataValue(XAxis.GetCoordinate(X2) + horizontalOffset);
            if (verticalOffset != 0 && YAxis != null && Y1 != null) Y1 = YAxis.GetDataValue(YAxis.GetCoordinate(Y1) + verticalOffset);
            if (verticalOffset != 0 && YAxis != null && Y2 != null) Y2 = YAxis.GetDataValue(YAxis.GetCoordinate(Y2) + verticalOffset);
        }

        internal void RaiseDragStarted() => DragStarted?.Invoke(this, EventArgs.Empty);
        internal void RaiseDragEnded() => DragEnded?.Invoke(this, EventArgs.Empty);
        internal void RaiseDragDelta(double dx, double dy) => DragDelta?.Invoke(this, new AnnotationDragDeltaEventArgs(true, false, dx, dy));

        protected virtual void OnPositionChanged() => ParentSurface?.InvalidateVisual();

        private void OnIsSelectedChanged(bool selected)
        {
            if (selected) Selected?.Invoke(this, EventArgs.Empty);
            else Unselected?.Invoke(this, EventArgs.Empty);
            ParentSurface?.InvalidateVisual();
        }
    }

    /// <summary>A text label shown beside a line annotation.</summary>
    public class AnnotationLabel : Control
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(nameof(Text), typeof(string), typeof(AnnotationLabel), new PropertyMetadata(null));

        public static readonly DependencyProperty LabelPlacementProperty =
            DependencyProperty.Register(nameof(LabelPlacement), typeof(LabelPlacement), typeof(AnnotationLabel), new PropertyMetadata(LabelPlacement.Auto));

        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(AnnotationLabel), new PropertyMetadata(default(CornerRadius)));

        public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
        public LabelPlacement LabelPlacement { get => (LabelPlacement)GetValue(LabelPlacementProperty); set => SetValue(LabelPlacementProperty, value); }
        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }
    }

    /// <summary>A line annotation: stroke, optional labels.</summary>
    public abstract class LineAnnotationBase : AnnotationBase
    {
        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(nameof(Stroke), typeof(Brush), typeof(LineAnnotationBase), new PropertyMetadata(Brushes.Black));

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(LineAnnotationBase), new PropertyMetadata(1.0));

        public static readonly DependencyProperty ShowLabelProperty =
            DependencyProperty.Register(nameof(ShowLabel), typeof(bool), typeof(LineAnnotationBase), new PropertyMetadata(false));

        public static readonly DependencyProperty LabelPlacementProperty =
            DependencyProperty.Register(nameof(LabelPlacement), typeof(LabelPlacement), typeof(LineAnnotationBase), new PropertyMetadata(LabelPlacement.Auto));

        public static readonly DependencyProperty LabelValueProperty =
            DependencyProperty.Register(nameof(LabelValue), typeof(object), typeof(LineAnnotationBase), new PropertyMetadata(null));

        public static readonly DependencyProperty LabelsOrientationProperty =
            DependencyProperty.Register(nameof(LabelsOrientation), typeof(Orientation), typeof(LineAnnotationBase), new PropertyMetadata(Orientation.Horizontal));

        public static readonly DependencyProperty AnnotationLabelsProperty =
            DependencyProperty.Register(nameof(AnnotationLabels), typeof(ObservableCollection<AnnotationLabel>), typeof(LineAnnotationBase), new PropertyMetadata(null));

        protected LineAnnotationBase()
        {
            AnnotationLabels = new ObservableCollection<AnnotationLabel>();
        }

        public Brush Stroke { get => (Brush)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }
        public bool ShowLabel { get => (bool)GetValue(ShowLabelProperty); set => SetValue(ShowLabelProperty, value); }
        public LabelPlacement LabelPlacement { get => (LabelPlacement)GetValue(LabelPlacementProperty); set => SetValue(LabelPlacementProperty, value); }
        public object LabelValue { get => GetValue(LabelValueProperty); set => SetValue(LabelValueProperty, value); }
        public Orientation LabelsOrientation { get => (Orientation)GetValue(LabelsOrientationProperty); set => SetValue(LabelsOrientationProperty, value); }
        public ObservableCollection<AnnotationLabel> AnnotationLabels { get => (ObservableCollection<AnnotationLabel>)GetValue(AnnotationLabelsProperty); set => SetValue(AnnotationLabelsProperty, value); }

        protected Pen CreatePen() => new Pen(Stroke ?? Brushes.Black, StrokeThickness);

        protected void DrawLabelText(DrawingContext dc, string text, Point at)
        {
            if (string.IsNullOrEmpty(text)) return;
            var ft = new FormattedText(text, System.Globalization.CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(FontFamily, FontStyle, FontWeight, FontStretch), FontSize, Stroke ?? Brushes.Black, 1.0);
            dc.DrawText(ft, at);
        }

        protected void DrawLabels(DrawingContext dc, Point at)
        {
            if (ShowLabel) DrawLabelText(dc, Convert.ToString(LabelValue ?? X1 ?? Y1, System.Globalization.CultureInfo.CurrentCulture), at);
            double offset = 0;
            foreach (var label in AnnotationLabels)
            {
                offset += FontSize + 2;
                DrawLabelText(dc, label.Text, new Point(at.X, at.Y + offset));
            }
        }
    }

    /// <summary>A vertical line at X1 across the viewport.</summary>
    public class VerticalLineAnnotation : LineAnnotationBase
    {
        public override bool IsPointWithinBounds(Point point, Size viewport) =>
            Math.Abs(ToPixelX(X1, viewport.Width) - point.X) <= Math.Max(4, StrokeThickness);

        public override void Render(DrawingContext dc, Size viewport)
        {
            double x = ToPixelX(X1, viewport.Width);
            if (double.IsNaN(x)) return;
            dc.DrawLine(CreatePen(), new Point(x, 0), new Point(x, viewport.Height));
            DrawLabels(dc, new Point(x + 2, 2));
        }

        public override void MoveBy(double horizontalOffset, double verticalOffset, Size viewport) =>
            base.MoveBy(horizontalOffset, 0, viewport);
    }

    /// <summary>A horizontal line at Y1, from X1 (or the left edge) to the right edge.</summary>
    public class HorizontalLineAnnotation : LineAnnotationBase
    {
        public override bool IsPointWithinBounds(Point point, Size viewport) =>
            Math.Abs(ToPixelY(Y1, viewport.Height) - point.Y) <= Math.Max(4, StrokeThickness);

        public override void Render(DrawingContext dc, Size viewport)
        {
            double y = ToPixelY(Y1, viewport.Height);
            if (double.IsNaN(y)) return;
            double x = X1 != null ? Math.Max(0, ToPixelX(X1, viewport.Width)) : 0;
            if (double.IsNaN(x)) x = 0;
            dc.DrawLine(CreatePen(), new Point(x, y), new Point(viewport.Width, y));
            DrawLabels(dc, new Point(x + 2, y - FontSize - 2));
        }

        public override void MoveBy(double horizontalOffset, double verticalOffset, Size viewport) =>
            base.MoveBy(0, verticalOffset, viewport);
    }

    /// <summary>A filled rectangle between (X1, Y1) and (X2, Y2).</summary>
    public class BoxAnnotation : AnnotationBase
    {
        public static readonly DependencyProperty CornerRadiusProperty =
            DependencyProperty.Register(nameof(CornerRadius), typeof(CornerRadius), typeof(BoxAnnotation), new PropertyMetadata(default(CornerRadius)));

        public CornerRadius CornerRadius { get => (CornerRadius)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

        private Rect GetRect(Size viewport)
        {
            double x1 = ToPixelX(X1, viewport.Width), x2 = ToPixelX(X2, viewport.Width);
            double y1 = ToPixelY(Y1, viewport.Height), y2 = ToPixelY(Y2, viewport.Height);
            if (double.IsNaN(x1) || double.IsNaN(x2) || double.IsNaN(y1) || double.IsNaN(y2)) return Rect.Empty;
            return new Rect(new Point(x1, y1), new Point(x2, y2));
        }

        public override bool IsPointWithinBounds(Point point, Size viewport) => GetRect(viewport).Contains(point);

        public override void Render(DrawingContext dc, Size viewport)
        {
            var rect = GetRect(viewport);
            if (rect.IsEmpty) return;
            var pen = BorderBrush != null ? new Pen(BorderBrush, BorderThickness.Left) : null;
            dc.DrawRoundedRectangle(Background, pen, rect, CornerRadius.TopLeft, CornerRadius.TopLeft);
        }
    }

    /// <summary>Any content placed at X1/Y1 (aligned by the anchor points); the surface hosts it as a child element.</summary>
    public class CustomAnnotation : AnnotationBase
    {
        public override bool IsPointWithinBounds(Point point, Size viewport)
        {
            var at = GetAnchoredPosition(viewport);
            return new Rect(at, RenderSize).Contains(point);
        }

        /// <summary>Top-left pixel position of the content after applying the anchor points.</summary>
        public Point GetAnchoredPosition(Size viewport)
        {
            double x = ToPixelX(X1, viewport.Width), y = ToPixelY(Y1, viewport.Height);
            if (double.IsNaN(x)) x = 0;
            if (double.IsNaN(y)) y = 0;
            var size = DesiredSize;
            if (HorizontalAnchorPoint == HorizontalAnchorPoint.Center) x -= size.Width / 2;
            else if (HorizontalAnchorPoint == HorizontalAnchorPoint.Right) x -= size.Width;
            if (VerticalAnchorPoint == VerticalAnchorPoint.Center) y -= size.Height / 2;
            else if (VerticalAnchorPoint == VerticalAnchorPoint.Bottom) y -= size.Height;
            return new Point(x, y);
        }
    }

    public class AnnotationCollection : ObservableCollection<IAnnotation>
    {
        public AnnotationCollection() { }

        public AnnotationCollection(System.Collections.Generic.IEnumerable<IAnnotation> annotations) : base(annotations) { }
    }
}
