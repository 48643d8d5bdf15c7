// Stand-in for SciChart: point markers drawn at each data point of a line series.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SciChart.Drawing.Common;

namespace SciChart.Charting.Visuals.PointMarkers
{
    public interface IPointMarker : IDisposable
    {
        void BeginBatch(IRenderContext2D context, Color? strokeColor, Color? fillColor);
        void MoveTo(IRenderContext2D context, double x, double y, int index);
        void EndBatch(IRenderContext2D context);
    }

    /// <summary>
    /// Collects the marker centres of one draw pass (BeginBatch, MoveTo per point, EndBatch) and draws them
    /// with <see cref="Draw"/>.
    /// </summary>
    public abstract class BasePointMarker : Control, IPointMarker
    {
        public static readonly DependencyProperty FillProperty =
            DependencyProperty.Register(nameof(Fill), typeof(Color), typeof(BasePointMarker), new PropertyMetadata(Colors.Transparent));

        public static readonly DependencyProperty StrokeProperty =
            DependencyProperty.Register(nameof(Stroke), typeof(Color), typeof(BasePointMarker), new PropertyMetadata(Colors.Black));

        public static readonly DependencyProperty StrokeThicknessProperty =
            DependencyProperty.Register(nameof(StrokeThickness), typeof(double), typeof(BasePointMarker), new PropertyMetadata(1.0));

        public static readonly DependencyProperty AntiAliasingProperty =
            DependencyProperty.Register(nameof(AntiAliasing), typeof(bool), typeof(BasePointMarker), new PropertyMetadata(true));

        public static readonly DependencyProperty PointMarkerTemplateProperty =
            DependencyProperty.Register(nameof(PointMarkerTemplate), typeof(ControlTemplate), typeof(BasePointMarker), new PropertyMetadata(null));

        private readonly List<Point> _centers = new List<Point>();

        protected BasePointMarker()
        {
            Width = 7;
            Height = 7;
        }

        public Color Fill { get => (Color)GetValue(FillProperty); set => SetValue(FillProperty, value); }
        public Color Stroke { get => (Color)GetValue(StrokeProperty); set => SetValue(StrokeProperty, value); }
        public double StrokeThickness { get => (double)GetValue(StrokeThicknessProperty); set => SetValue(StrokeThicknessProperty, value); }
        public bool AntiAliasing { get => (bool)GetValue(AntiAliasingProperty); set => SetValue(AntiAliasingProperty, value); }
        public ControlTemplate PointMarkerTemplate { get => (ControlTemplate)GetValue(PointMarkerTemplateProperty); set => SetValue(PointMarkerTemplateProperty, value); }

        /// <summary>The viewport of the current pass; points outside it are not drawn.</summary>
        protected Size ViewportSize { get; private set; }

        public virtual void BeginBatch(IRenderContext2D context, Color? strokeColor, Color? fillColor)
        {
            _centers.Clear();
            ViewportSize = context.ViewportSize;
        }

        public virtual void MoveTo(IRenderContext2D context, double x, double y, int index)
        {
            if (IsInBounds(x, y)) _centers.Add(new Point(x, y));
        }

        public virtual void EndBatch(IRenderContext2D context)
        {
            Draw(context, _centers);
            _centers.Clear();
        }

        /// <summary>True when a marker centred at (x, y) is at least partly inside the viewport.</summary>
        protected bool IsInBounds(double x, double y) =>
            !double.IsNaN(x) && !double.IsNaN(y) &&
            x >= -Width && y >= -Height && x <= ViewportSize.Width + Width && y <= ViewportSize.Height + Height;

        public abstract void Draw(IRenderContext2D context, IEnumerable<Point> centers);

        public virtual void Dispose() { }
    }

    public class EllipsePointMarker : BasePointMarker
    {
        public override void Draw(IRenderContext2D context, IEnumerable<Point> centers)
        {
            using (var pen = context.CreatePen(Stroke, AntiAliasing, (float)StrokeThickness, Opacity))
            using (var brush = context.CreateBrush(Fill))
            {
                foreach (var c in centers) context.DrawEllipse(pen, brush, c, Width, Height);
            }
        }
    }

    public class TrianglePointMarker : BasePointMarker
    {
        public override void Draw(IRenderContext2D context, IEnumerable<Point> centers)
        {
            using (var pen = context.CreatePen(Stroke, AntiAliasing, (float)StrokeThickness, Opacity))
            {
                foreach (var c in centers)
                {
                    var top = new Point(c.X, c.Y - Height / 2);
                    var left = new Point(c.X - Width / 2, c.Y + Height / 2);
                    var right = new Point(c.X + Width / 2, c.Y + Height / 2);
                    context.DrawLines(pen, new[] { top, right, left, top });
                }
            }
        }
    }

    /// <summary>A marker whose look comes from <see cref="BasePointMarker.PointMarkerTemplate"/>; drawn as a sprite of Width x Height.</summary>
    public class SpritePointMarker : BasePointMarker
    {
        public override void Draw(IRenderContext2D context, IEnumerable<Point> centers)
        {
            using (var pen = context.CreatePen(Stroke, AntiAliasing, (float)StrokeThickness, Opacity))
            using (var brush = context.CreateBrush(Fill))
            {
                foreach (var c in centers) context.DrawEllipse(pen, brush, c, Width, Height);
            }
        }
    }
}
