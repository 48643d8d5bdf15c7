// Stand-in for SciChart: a 2D render context over a WPF DrawingContext, with pens and brushes.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace SciChart.Drawing.Common
{
    public interface IPathColor : IDisposable
    {
        Color Color { get; }
    }

    public interface IPen2D : IPathColor
    {
        float StrokeThickness { get; }
        bool Antialiased { get; }
    }

    public interface IBrush2D : IPathColor
    {
    }

    public interface IRenderContext2D : IDisposable
    {
        Size ViewportSize { get; }
        IPen2D CreatePen(Color color, bool antiAliasing, float strokeThickness, double opacity = 1.0);
        IBrush2D CreateBrush(Color color, double opacity = 1.0);
        void DrawEllipse(IPen2D strokePen, IBrush2D fillBrush, Point center, double width, double height);
        void DrawLine(IPen2D pen, Point pt1, Point pt2);
        void DrawLines(IPen2D pen, IEnumerable<Point> points);
    }

    public sealed class WpfPen2D : IPen2D
    {
        public WpfPen2D(Color color, float strokeThickness, bool antialiased, double opacity)
        {
            Color = color;
            StrokeThickness = strokeThickness;
            Antialiased = antialiased;
            var brush = new SolidColorBrush(color) { Opacity = opacity };
            brush.Freeze();
            Pen = new Pen(brush, strokeThickness);
            Pen.Freeze();
        }

        public Color Color { get; }
        public float StrokeThickness { get; }
        public bool Antialiased { get; }
        public Pen Pen { get; }
        public void Dispose() { }
    }

    public sealed class WpfBrush2D : IBrush2D
    {
        public WpfBrush2D(Color color, double opacity)
        {
            Color = color;
            Brush = new SolidColorBrush(color) { Opacity = opacity };
            Brush.Freeze();
        }

        public Color Color { get; }
        public Brush Brush { get; }
        public void Dispose() { }
    }

    /// <summary>Draws onto a WPF <see cref="DrawingContext"/>.</summary>
    public sealed class WpfRenderContext2D : IRenderContext2D
    {
        private readonly DrawingContext _dc;

        public WpfRenderContext2D(DrawingContext dc, Size viewportSize)
        {
            _dc = dc;
            ViewportSize = viewportSize;
        }

        public Size ViewportSize { get; }

        public IPen2D CreatePen(Color color, bool antiAliasing, float strokeThickness, double opacity = 1.0) =>
            new WpfPen2D(color, strokeThickness, antiAliasing, opacity);

        public IBrush2D CreateBrush(Color color, double opacity = 1.0) => new WpfBrush2D(color, opacity);

        public void DrawEllipse(IPen2D strokePen, IBrush2D fillBrush, Point center, double width, double height) =>
            _dc.DrawEllipse((fillBrush as WpfBrush2D)?.Brush, (strokePen as WpfPen2D)?.Pen, center, width / 2, height / 2);

        public void DrawLine(IPen2D pen, Point pt1, Point pt2) => _dc.DrawLine((pen as WpfPen2D)?.Pen, pt1, pt2);

        public void DrawLines(IPen2D pen, IEnumerable<Point> points)
        {
            var wpfPen = (pen as WpfPen2D)?.Pen;
            Point? last = null;
            foreach (var p in points)
            {
                if (last.HasValue && !double.IsNaN(p.Y) && !double.IsNaN(last.Value.Y)) _dc.DrawLine(wpfPen, last.Value, p);
                last = p;
            }
        }

        public void Dispose() { }
    }
}
