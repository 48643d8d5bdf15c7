// Stand-in for DevExpress.Xpf.Charts: a side-by-side bar series holding its points, label and scale types.
using System;
using System.Collections.ObjectModel;
using System.Windows;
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
        public string DisplayName { get; set; }
        public bool LabelsVisibility { get; set; }
        public ScaleType ArgumentScaleType { get; set; }
        public ScaleType ValueScaleType { get; set; }
        public ObservableCollection<SeriesPoint> Points { get; } = new ObservableCollection<SeriesPoint>();
        public bool? CrosshairEnabled { get; set; }
        public SeriesLabel Label { get; set; }

        /// <summary>Raised when the series is asked to replay its show animation.</summary>
        public event EventHandler Animated;

        public void Animate()
        {
            Animated?.Invoke(this, EventArgs.Empty);
        }
    }

    public abstract class XYSeries2D : Series
    {
        public Brush Brush { get; set; }
    }

    public abstract class BarSeries2D : XYSeries2D
    {
    }

    public class BarSideBySideSeries2D : BarSeries2D
    {
    }
}
