// Stand-in for DevExpress.Xpf.Charts: a side-by-side bar series holding its points, label and scale types, drawn as plain bars.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace DevExpress.Xpf.Charts
{
    public enum ScaleType
    {
        Auto,
        Qualitative,
        Numerical,
        DateTime
    }

    /// <summary>One argument/value pair of a series.</summary>
    public class SeriesPoint
    {
        public SeriesPoint(string argument, double value)
        {
            Argument = argument;
            Value = value;
        }

        public string Argument { get; set; }
        public double Value { get; set; }
    }

    /// <summary>Point label; TextPattern is a format such as "{V:n2} %".</summary>
    public class SeriesLabel
    {
        public string TextPattern { get; set; }
    }

    public abstract class Series : FrameworkElement
    {
        private bool _labelsVisibility;

        public string DisplayName { get; set; }

        public bool LabelsVisibility
        {
            get => _labelsVisibility;
            set
            {
                _labelsVisibility = value;
                InvalidateVisual();
            }
        }

        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public ObservableCollection<SeriesPoint> Points { get; } = new ObservableCollection<SeriesPoint>();
        public bool? CrosshairEnabled { get; set; }
        public SeriesLabel Label { get; set; }

        /// <summary>Raised when the series is asked to replay its show animation.</summary>
        public event EventHandler Animated;

        /// <summary>Also draws the series again, with all others of its diagram, as its new values may change the scale.</summary>
        public void Animate()
        {
            Animated?.Invoke(this, EventArgs.Empty);
            if (OwnerDiagram is Diagram diagram)
                diagram.RedrawSeries();
            else
                InvalidateVisual();
        }

        /// <summary>The diagram showing this series (the series is its own item container).</summary>
        internal Diagram OwnerDiagram => ItemsControl.ItemsControlFromItemContainer(this) as Diagram;

        /// <summary>The label of a value: the TextPattern with {V} as the value, else the value.</summary>
        protected string LabelText(double value)
        {
            var pattern = Label?.TextPattern;
            return pattern == null
                ? value.ToString(CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, Regex.Replace(pattern, @"\{V(?=[:}])", "{0"), value);
        }
    }

    public abstract class XYSeries2D : Series
    {
        public Brush Brush { get; set; }
    }

    /// <summary>Draws each point as a plain bar in an equal share of the width, its label above it and its argument
    /// below; the diagram's largest value fills the height.</summary>
    public abstract class BarSeries2D : XYSeries2D
    {
        private const double DefaultHeight = 300;

        protected override Size MeasureOverride(Size availableSize)
        {
            return new Size(0, DefaultHeight);
        }

        protected override void OnRender(DrawingContext drawingContext)
        {
            if (Points.Count == 0 || ActualWidth <= 0)
                return;
            double max = OwnerDiagram?.MaxValue ?? Points.Max(p => p.Value);
            double slot = ActualWidth / Points.Count;
            for (var i = 0; i < Points.Count; i++)
            {
                var point = Points[i];
                var argument = Text(point.Argument ?? string.Empty, slot);
                var label = Text(LabelsVisibility ? LabelText(point.Value) : string.Empty, slot);
                double bottom = Math.Max(label.Height, ActualHeight - argument.Height);
                double height = max > 0 ? (bottom - label.Height) * Math.Max(0, point.Value) / max : 0;
                drawingContext.DrawRectangle(Brush ?? Brushes.SteelBlue, null,
                    new Rect(slot * (i + 0.2), bottom - height, slot * 0.6, height));
                drawingContext.DrawText(label, new Point(slot * i, bottom - height - label.Height));
                drawingContext.DrawText(argument, new Point(slot * i, bottom));
            }
        }

        private FormattedText Text(string text, double width)
        {
            return new FormattedText(text, CultureInfo.CurrentCulture, FlowDirection.LeftToRight,
                new Typeface(TextElement.GetFontFamily(this), FontStyles.Normal, FontWeights.Normal, FontStretches.Normal),
                TextElement.GetFontSize(this), TextElement.GetForeground(this), VisualTreeHelper.GetDpi(this).PixelsPerDip)
            {
                MaxTextWidth = width,
                TextAlignment = TextAlignment.Center
            };
        }
    }

    public class BarSideBySideSeries2D : BarSeries2D
    {
    }
}
