// Stand-in for SciChart: renderable series (a data series drawn against an x and a y axis) and hit testing.
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SciChart.Charting.Model.ChartData;
using SciChart.Charting.Model.DataSeries;
using SciChart.Charting.Visuals.Axes;
using SciChart.Charting.Visuals.PointMarkers;
using SciChart.Data.Model;
using SciChart.Data.Numerics;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals.RenderableSeries
{
    /// <summary>How column spacing is given: in pixels or as a fraction of the column width.</summary>
    public enum SpacingMode
    {
        Absolute,
        Relative,
    }

    public enum LineDrawMode
    {
        Gaps,
        ClosedLine,
    }

    /// <summary>Result of hit-testing a series at a pixel point.</summary>
    public class HitTestInfo
    {
        public static readonly HitTestInfo Empty = new HitTestInfo();

        public bool IsHit { get; set; }
        public bool IsWithinDataBounds { get; set; }
        public int DataSeriesIndex { get; set; } = -1;
        public IComparable XValue { get; set; }
        public IComparable YValue { get; set; }
        public Point HitTestPoint { get; set; }
        public string DataSeriesName { get; set; }
        public IPointMetadata Metadata { get; set; }
        public IRenderableSeries RenderableSeries { get; set; }
    }

    public interface IHitTestProvider
    {
        HitTestInfo HitTest(Point rawPoint, bool interpolate = false);
        HitTestInfo HitTest(Point rawPoint, double hitTestRadius, bool interpolate = false);
    }

    public interface IRenderableSeries
    {
        IDataSeries DataSeries { get; set; }
        string XAxisId { get; set; }
        string YAxisId { get; set; }
        IAxis XAxis { get; set; }
        IAxis YAxis { get; set; }
        bool IsSelected { get; set; }
        bool IsVisible { get; set; }
        Color Stroke { get; set; }
        int StrokeThickness { get; set; }
        BasePointMarker PointMarker { get; set; }
        IHitTestProvider HitTestProvider { get; }
        SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo);
        void Draw(IRenderContext2D context);
        object DataContext { get; set; }
    }

    /// <summary>
    /// Nearest data point to a pixel point, by x (the series' x axis maps pixels to data); a hit when the point
    /// lies within the radius of the pixel point.
    /// </summary>
    public class DefaultHitTestProvider : IHitTestProvider
    {
        public const double DefaultHitTestRadius = 7.07;
        private readonly IRenderableSeries _series;

        public DefaultHitTestProvider(IRenderableSeries series)
        {
            _series = series;
        }

        public HitTestInfo HitTest(Point rawPoint, bool interpolate = false) =>
            HitTest(rawPoint, DefaultHitTestRadius, interpolate);

        public HitTestInfo HitTest(Point rawPoint, double hitTestRadius, bool interpolate = false)
        {
            var ds = _series.DataSeries;
            var xAxis = _series.XAxis;
            var yAxis = _series.YAxis;
            if (ds == null || !ds.HasValues || xAxis == null || yAxis == null)
            {
                return new HitTestInfo { RenderableSeries = _series };
            }
            var xCalc = xAxis.GetCurrentCoordinateCalculator();
            var yCalc = yAxis.GetCurrentCoordinateCalculator();
            int best = -1;
            double bestDist = double.MaxValue;
            for (int i = 0; i < ds.Count; i++)
            {
                double px = xCalc.GetCoordinate(RangeFactory.ToDouble(ds.XValues[i]));
                double dx = Math.Abs(px - rawPoint.X);
                if (dx < bestDist)
                {
                    bestDist = dx;
                    best = i;
                }
            }
            double bx = xCalc.GetCoordinate(RangeFactory.ToDouble(ds.XValues[best]));
            double by = yCalc.GetCoordinate(RangeFactory.ToDouble(ds.YValues[best]));
            double distance = interpolate ? Math.Abs(bx - rawPoint.X) : (new Point(bx, by) - rawPoint).Length;
            var xRange = ds.XRange;
            return new HitTestInfo
            {
                IsHit = distance <= hitTestRadius,
                IsWithinDataBounds = xRange.IsDefined &&
                                     RangeFactory.ToDouble(xRange.Min) <= xCalc.GetDataValue(rawPoint.X) &&
                                     xCalc.GetDataValue(rawPoint.X) <= RangeFactory.ToDouble(xRange.Max),
                DataSeriesIndex = best,
                XValue = (IComparable)ds.XValues[best],
                YValue = (IComparable)ds.YValues[best],
                HitTestPoint = new Point(bx, by),
                DataSeriesName = ds.SeriesName,
                Metadata = ds.Metadata.Count > best ? ds.Metadata[best] : null,
                RenderableSeries = _series,
            };
        }
    }

    public abstract class BaseRenderableSeries : Control, IRenderableSeries
    {
        public static readonly DependencyProperty DataSeriesProperty =
            DependencyProperty.Register(nameof(DataSeries), typeof(IDataSeries), typeof(BaseRenderableSeries),
                new PropertyMetadata(null, (d, e) => ((BaseRenderableSeries)d).OnDataSeriesChanged((IDataSeries)e.OldValue, (IDataSeries)e.NewValue)));

        public static readonly DependencyProperty XAxisIdProperty =
            DependencyProperty.Register(nameof(XAxisId), typeof(string), typeof(BaseRenderableSeries), new PropertyMetadata(AxisBase.DefaultAxisId));

        public static readonly DependencyProperty YAxisIdProperty =
            DependencyProperty.Register(nameof(YAxisId), typeof(string), typeof(BaseRenderableSeries), new PropertyMetadata(AxisBase.DefaultAxisId));

        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.Register(nameof(IsSelected), typeof(bool), typeof(BaseRenderableSeries),
                new PropertyMetadata(false, (d, e) => ((BaseRenderableSeries)d).OnIsSelectedChanged()));

        public new static readonly DependencyProperty IsVisibleProperty =
            DependencyProperty.Register(nameof(IsVisible), typeof(bool), typeof(BaseRenderableSeries),
                new PropertyMetadata(true, (d, e) => ((BaseRenderableSeries)d).OnIsVisibleChanged()));

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(nameof(Stroke), typeof(Color), typeof(BaseRenderableSeries), new PropertyMetadata(Colors.SteelBlue));

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(int), typeof(BaseRenderableSeries), new PropertyMetadata(1));

        public static readonly DependencyProperty PointMarkerProperty =
            DependencyProperty.Register(nameof(PointMarker), typeof(BasePointMarker), typeof(BaseRenderableSeries), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedPointMarkerProperty =
            DependencyProperty.Register(nameof(SelectedPointMarker), typeof(BasePointMarker), typeof(BaseRenderableSeries), new PropertyMetadata(null));

        public static readonly DependencyProperty AntiAliasingProperty =
            DependencyProperty.Register(nameof(AntiAliasing), typeof(bool), typeof(BaseRenderableSeries), new PropertyMetadata(true));

        public static readonly DependencyProperty ResamplingModeProperty =
            DependencyProperty.Register(nameof(ResamplingMode), typeof(ResamplingMode), typeof(BaseRenderableSeries), new PropertyMetadata(ResamplingMode.Auto));

        public static readonly DependencyProperty DrawNaNAsProperty =
            DependencyProperty.Register(nameof(DrawNaNAs), typeof(LineDrawMode), typeof(BaseRenderableSeries), new PropertyMetadata(LineDrawMode.Gaps));

        protected BaseRenderableSeries()
        {
            HitTestProvider = new DefaultHitTestProvider(this);
        }

        public IDataSeries DataSeries { get => (IDataSeries)GetValue(DataSeriesProperty); set => SetValue(DataSeriesProperty, value); }
        public string XAxisId { get => (string)GetValue(XAxisIdProperty); set => SetValue(XAxisIdProperty, value); }
        public string YAxisId { get => (string)GetValue(YAxisIdProperty); set => SetValue(YAxisIdProperty, value); }
        public bool IsSelected { get => (bool)GetValue(IsSelectedProperty); set => SetValue(IsSelectedProperty, value); }
        public new bool IsVisible { get => (bool)GetValue(IsVisibleProperty); set => SetValue(IsVisibleProperty, value); }
        public Color Stroke { get => (Color)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public int StrokeThickness { get => (int)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }
        public BasePointMarker PointMarker { get => (BasePointMarker)GetValue(PointMarkerProperty); set => SetValue(PointMarkerProperty, value); }
        public BasePointMarker SelectedPointMarker { get => (BasePointMarker)GetValue(SelectedPointMarkerProperty); set => SetValue(SelectedPointMarkerProperty, value); }
        public bool AntiAliasing { get => (bool)GetValue(AntiAliasingProperty); set => SetValue(AntiAliasingProperty, value); }
        public ResamplingMode ResamplingMode { get => (ResamplingMode)GetValue(ResamplingModeProperty); set => SetValue(ResamplingModeProperty, value); }
        public LineDrawMode DrawNaNAs { get => (LineDrawMode)GetValue(DrawNaNAsProperty); set => SetValue(DrawNaNAsProperty, value); }

        /// <summary>Axes resolved by id when the series is placed on a surface.</summary>
        public IAxis XAxis { get; set; }
        public IAxis YAxis { get; set; }

        public IHitTestProvider HitTestProvider { get; }

        /// <summary>The surface drawing this series; told to redraw when the data changes.</summary>
        public UIElement ParentSurface { get; set; }

        public event EventHandler SelectionChanged;

        /// <summary>Raised when the series is shown or hidden (<see cref="IsVisible"/>).</summary>
        public new event EventHandler IsVisibleChanged;

        private void OnIsVisibleChanged()
        {
            InvalidateParent();
            IsVisibleChanged?.Invoke(this, EventArgs.Empty);
        }

        public SeriesInfo GetSeriesInfo(HitTestInfo hitTestInfo) => new SeriesInfo(this, hitTestInfo);

        /// <summary>Draws the series as a polyline through its points (gaps at NaN), then its point markers.</summary>
        public virtual void Draw(IRenderContext2D context)
        {
            var ds = DataSeries;
            if (!IsVisible || ds == null || !ds.HasValues || XAxis == null || YAxis == null) return;
            var xCalc = XAxis.GetCurrentCoordinateCalculator();
            var yCalc = YAxis.GetCurrentCoordinateCalculator();
            var points = Enumerable.Range(0, ds.Count)
                .Select(i => new Point(xCalc.GetCoordinate(RangeFactory.ToDouble(ds.XValues[i])),
                                       yCalc.GetCoordinate(RangeFactory.ToDouble(ds.YValues[i]))))
                .ToList();
            using (var pen = context.CreatePen(Stroke, AntiAliasing, StrokeThickness, Opacity))
            {
                DrawLines(context, pen, points);
            }
            var marker = IsSelected && SelectedPointMarker != null ? SelectedPointMarker : PointMarker;
            if (marker != null)
            {
                marker.BeginBatch(context, null, null);
                for (int i = 0; i < points.Count; i++) marker.MoveTo(context, points[i].X, points[i].Y, i);
                marker.EndBatch(context);
            }
        }

        protected virtual void DrawLines(IRenderContext2D context, IPen2D pen, System.Collections.Generic.IList<Point> points) =>
            context.DrawLines(pen, points);

        protected void InvalidateParent() => ParentSurface?.InvalidateVisual();

        private void OnDataSeriesChanged(IDataSeries oldSeries, IDataSeries newSeries)
        {
            if (oldSeries != null) oldSeries.DataSeriesChanged -= OnDataChanged;
            if (newSeries != null) newSeries.DataSeriesChanged += OnDataChanged;
            InvalidateParent();
        }

        private void OnDataChanged(object sender, DataSeriesChangedEventArgs e)
        {
            if (Dispatcher.CheckAccess()) InvalidateParent();
            else Dispatcher.BeginInvoke(new Action(InvalidateParent));
        }

        private void OnIsSelectedChanged()
        {
            SelectionChanged?.Invoke(this, EventArgs.Empty);
            InvalidateParent();
        }
    }

    public class FastLineRenderableSeries : BaseRenderableSeries
    {
        public static readonly DependencyProperty IsDigitalLineProperty =
            DependencyProperty.Register(nameof(IsDigitalLine), typeof(bool), typeof(FastLineRenderableSeries), new PropertyMetadata(false));

        /// <summary>Draws steps (horizontal then vertical) instead of straight joins.</summary>
        public bool IsDigitalLine { get => (bool)GetValue(IsDigitalLineProperty); set => SetValue(IsDigitalLineProperty, value); }

        protected override void DrawLines(IRenderContext2D context, IPen2D pen, System.Collections.Generic.IList<Point> points)
        {
            if (!IsDigitalLine)
            {
                base.DrawLines(context, pen, points);
                return;
            }
            var steps = new System.Collections.Generic.List<Point>();
            for (int i = 0; i < points.Count; i++)
            {
                if (i > 0) steps.Add(new Point(points[i].X, points[i - 1].Y));
                steps.Add(points[i]);
            }
            context.DrawLines(pen, steps);
        }
    }
}

namespace SciChart.Charting.Model.ChartData
{
    using System;
    using System.Windows;
    using System.Windows.Media;
    using SciChart.Charting.Model.DataSeries;
    using SciChart.Charting.Visuals.RenderableSeries;

    /// <summary>The values of one data point of one series, e.g. for tooltips.</summary>
    public class SeriesInfo
    {
        public SeriesInfo(IRenderableSeries renderableSeries, HitTestInfo hitTestInfo)
        {
            RenderableSeries = renderableSeries;
            XValue = hitTestInfo.XValue;
            YValue = hitTestInfo.YValue;
            DataSeriesIndex = hitTestInfo.DataSeriesIndex;
            PointMetadata = hitTestInfo.Metadata;
            SeriesName = renderableSeries?.DataSeries?.SeriesName;
            IsHit = hitTestInfo.IsHit;
            XyCoordinate = hitTestInfo.HitTestPoint;
        }

        public IRenderableSeries RenderableSeries { get; }
        public IComparable XValue { get; }
        public IComparable YValue { get; }
        public int DataSeriesIndex { get; }
        public IPointMetadata PointMetadata { get; }
        public string SeriesName { get; }
        public bool IsHit { get; }
        public Point XyCoordinate { get; }
        public Color Stroke => RenderableSeries?.Stroke ?? Colors.Transparent;
    }

}

namespace SciChart.Data.Numerics
{
    /// <summary>How a series thins out its points before drawing.</summary>
    public enum ResamplingMode
    {
        None,
        MinMax,
        Auto,
    }
}
