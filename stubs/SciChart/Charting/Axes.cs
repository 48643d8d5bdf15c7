// Stand-in for SciChart: chart axes (numeric, date-time, time-span) holding their visible range and
// mapping data values to pixels and back over the axis length.
using System;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using SciChart.Charting.Visuals.Axes.LabelProviders;
using SciChart.Data.Model;

namespace SciChart.Charting.Visuals.Axes
{
    public enum AxisAlignment
    {
        Default,
        Left,
        Right,
        Top,
        Bottom,
    }

    public enum AutoRange
    {
        Once,
        Always,
        Never,
    }

    public enum VisibleRangeLimitMode
    {
        MinMax,
        Min,
        Max,
    }

    /// <summary>The title element of an axis.</summary>
    public class AxisTitle : ContentControl
    {
        public static readonly DependencyProperty OrientationProperty =
            DependencyProperty.Register(nameof(Orientation), typeof(Orientation), typeof(AxisTitle), new PropertyMetadata(Orientation.Horizontal));

        public Orientation Orientation { get => (Orientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }
    }

    public class VisibleRangeChangedEventArgs : EventArgs
    {
        public VisibleRangeChangedEventArgs(IRange oldRange, IRange newRange)
        {
            OldVisibleRange = oldRange;
            NewVisibleRange = newRange;
        }

        public IRange OldVisibleRange { get; }
        public IRange NewVisibleRange { get; }
    }

    /// <summary>Maps data values to pixel coordinates along one axis and back (linear).</summary>
    public interface ICoordinateCalculator<T> where T : IComparable
    {
        double ViewportDimension { get; }
        double GetCoordinate(T dataValue);
        T GetDataValue(double pixelCoordinate);
    }

    /// <summary>Linear mapping of [min, max] onto [0, size]; y axes run bottom-up.</summary>
    public sealed class LinearCoordinateCalculator : ICoordinateCalculator<double>
    {
        private readonly double _min;
        private readonly double _max;
        private readonly bool _flip;

        public LinearCoordinateCalculator(double min, double max, double viewportDimension, bool flip)
        {
            _min = min;
            _max = max;
            ViewportDimension = viewportDimension;
            _flip = flip;
        }

        public double ViewportDimension { get; }

        public double GetCoordinate(double dataValue)
        {
            if (_max == _min || ViewportDimension <= 0) return 0;
            double c = (dataValue - _min) / (_max - _min) * ViewportDimension;
            return _flip ? ViewportDimension - c : c;
        }

        public double GetDataValue(double pixelCoordinate)
        {
            if (ViewportDimension <= 0) return _min;
            double p = _flip ? ViewportDimension - pixelCoordinate : pixelCoordinate;
            return _min + p / ViewportDimension * (_max - _min);
        }
    }

    public interface IAxis
    {
        string Id { get; set; }
        IRange VisibleRange { get; set; }
        IRange VisibleRangeLimit { get; set; }
        IRange GrowBy { get; set; }
        AutoRange AutoRange { get; set; }
        AxisAlignment AxisAlignment { get; set; }
        bool IsXAxis { get; set; }
        bool IsHorizontalAxis { get; }
        object AxisTitle { get; set; }
        ILabelProvider LabelProvider { get; set; }
        string TextFormatting { get; set; }
        Visibility Visibility { get; set; }
        double ActualWidth { get; }
        double ActualHeight { get; }
        ICoordinateCalculator<double> GetCurrentCoordinateCalculator();
        IComparable GetDataValue(double pixelCoordinate);
        double GetCoordinate(IComparable value);
        IRange GetUndefinedRange();
        event EventHandler<VisibleRangeChangedEventArgs> VisibleRangeChanged;
        bool DrawMajorGridLines { get; set; }
        bool DrawMinorGridLines { get; set; }
        AxisInfo HitTest(Point atPoint);
    }

    /// <summary>What an axis shows at a point: the data value there.</summary>
    public class AxisInfo
    {
        public string AxisId { get; set; }
        public IComparable DataValue { get; set; }
    }

    /// <summary>Common axis: the visible range (clipped to VisibleRangeLimit) and the pixel mapping.</summary>
    public abstract class AxisBase : Control, IAxis
    {
        public static readonly DependencyProperty IdProperty =
            DependencyProperty.Register(nameof(Id), typeof(string), typeof(AxisBase), new PropertyMetadata(DefaultAxisId));

        public static readonly DependencyProperty VisibleRangeProperty =
            DependencyProperty.Register(nameof(VisibleRange), typeof(IRange), typeof(AxisBase),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) => ((AxisBase)d).OnVisibleRangeChanged((IRange)e.OldValue, (IRange)e.NewValue),
                    (d, v) => ((AxisBase)d).ClipToLimit((IRange)v)));

        public static readonly DependencyProperty VisibleRangeLimitProperty =
            DependencyProperty.Register(nameof(VisibleRangeLimit), typeof(IRange), typeof(AxisBase),
                new PropertyMetadata(null, (d, e) => d.CoerceValue(VisibleRangeProperty)));

        public static readonly DependencyProperty VisibleRangeLimitModeProperty =
            DependencyProperty.Register(nameof(VisibleRangeLimitMode), typeof(VisibleRangeLimitMode), typeof(AxisBase),
                new PropertyMetadata(VisibleRangeLimitMode.MinMax, (d, e) => d.CoerceValue(VisibleRangeProperty)));

        public static readonly DependencyProperty GrowByProperty =
            DependencyProperty.Register(nameof(GrowBy), typeof(IRange), typeof(AxisBase), new PropertyMetadata(null));

        public static readonly DependencyProperty AutoRangeProperty =
            DependencyProperty.Register(nameof(AutoRange), typeof(AutoRange), typeof(AxisBase), new PropertyMetadata(AutoRange.Once));

        public static readonly DependencyProperty AxisAlignmentProperty =
            DependencyProperty.Register(nameof(AxisAlignment), typeof(AxisAlignment), typeof(AxisBase), new PropertyMetadata(AxisAlignment.Default));

        public static readonly DependencyProperty AxisTitleProperty =
            DependencyProperty.Register(nameof(AxisTitle), typeof(object), typeof(AxisBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TitleStyleProperty =
            DependencyProperty.Register(nameof(TitleStyle), typeof(Style), typeof(AxisBase), new PropertyMetadata(null));

        public static readonly DependencyProperty LabelProviderProperty =
            DependencyProperty.Register(nameof(LabelProvider), typeof(ILabelProvider), typeof(AxisBase), new PropertyMetadata(null));

        public static readonly DependencyProperty TextFormattingProperty =
            DependencyProperty.Register(nameof(TextFormatting), typeof(string), typeof(AxisBase), new PropertyMetadata(null));

        public static readonly DependencyProperty DrawMajorGridLinesProperty =
            DependencyProperty.Register(nameof(DrawMajorGridLines), typeof(bool), typeof(AxisBase), new PropertyMetadata(true));

        public static readonly DependencyProperty DrawMinorGridLinesProperty =
            DependencyProperty.Register(nameof(DrawMinorGridLines), typeof(bool), typeof(AxisBase), new PropertyMetadata(true));

        public static readonly DependencyProperty DrawMajorTicksProperty =
            DependencyProperty.Register(nameof(DrawMajorTicks), typeof(bool), typeof(AxisBase), new PropertyMetadata(true));

        public static readonly DependencyProperty DrawLabelsProperty =
            DependencyProperty.Register(nameof(DrawLabels), typeof(bool), typeof(AxisBase), new PropertyMetadata(true));

        public const string DefaultAxisId = "DefaultAxisId";

        private bool _isXAxis;

        public string Id { get => (string)GetValue(IdProperty); set => SetValue(IdProperty, value); }
        public IRange VisibleRange { get => (IRange)GetValue(VisibleRangeProperty); set => SetValue(VisibleRangeProperty, value); }
        public IRange VisibleRangeLimit { get => (IRange)GetValue(VisibleRangeLimitProperty); set => SetValue(VisibleRangeLimitProperty, value); }
        public VisibleRangeLimitMode VisibleRangeLimitMode { get => (VisibleRangeLimitMode)GetValue(VisibleRangeLimitModeProperty); set => SetValue(VisibleRangeLimitModeProperty, value); }
        public IRange GrowBy { get => (IRange)GetValue(GrowByProperty); set => SetValue(GrowByProperty, value); }
        public AutoRange AutoRange { get => (AutoRange)GetValue(AutoRangeProperty); set => SetValue(AutoRangeProperty, value); }
        public AxisAlignment AxisAlignment { get => (AxisAlignment)GetValue(AxisAlignmentProperty); set => SetValue(AxisAlignmentProperty, value); }
        public object AxisTitle { get => GetValue(AxisTitleProperty); set => SetValue(AxisTitleProperty, value); }
        public Style TitleStyle { get => (Style)GetValue(TitleStyleProperty); set => SetValue(TitleStyleProperty, value); }
        public ILabelProvider LabelProvider { get => (ILabelProvider)GetValue(LabelProviderProperty); set => SetValue(LabelProviderProperty, value); }
        public string TextFormatting { get => (string)GetValue(TextFormattingProperty); set => SetValue(TextFormattingProperty, value); }
        public bool DrawMajorGridLines { get => (bool)GetValue(DrawMajorGridLinesProperty); set => SetValue(DrawMajorGridLinesProperty, value); }

        /// <summary>The data value at the point (its x for a horizontal axis, else its y).</summary>
        public AxisInfo HitTest(Point atPoint)
        {
            return new AxisInfo { AxisId = Id, DataValue = GetDataValue(IsHorizontalAxis ? atPoint.X : atPoint.Y) };
        }
        public bool DrawMinorGridLines { get => (bool)GetValue(DrawMinorGridLinesProperty); set => SetValue(DrawMinorGridLinesProperty, value); }
        public bool DrawMajorTicks { get => (bool)GetValue(DrawMajorTicksProperty); set => SetValue(DrawMajorTicksProperty, value); }
        public bool DrawLabels { get => (bool)GetValue(DrawLabelsProperty); set => SetValue(DrawLabelsProperty, value); }

        /// <summary>True for an axis placed in the surface's x-axis slot.</summary>
        public bool IsXAxis { get => _isXAxis; set => _isXAxis = value; }

        public bool IsHorizontalAxis => AxisAlignment == AxisAlignment.Top || AxisAlignment == AxisAlignment.Bottom ||
                                        (AxisAlignment == AxisAlignment.Default && IsXAxis);

        /// <summary>The surface the axis belongs to; its size gives the axis length when the axis has none yet.</summary>
        public FrameworkElement ParentSurface { get; set; }

        public event EventHandler<VisibleRangeChangedEventArgs> VisibleRangeChanged;

        public ICoordinateCalculator<double> GetCurrentCoordinateCalculator()
        {
            var range = VisibleRange ?? GetUndefinedRange();
            var d = range.AsDoubleRange();
            double size = IsHorizontalAxis
                ? (ActualWidth > 0 ? ActualWidth : ParentSurface?.ActualWidth ?? 0)
                : (ActualHeight > 0 ? ActualHeight : ParentSurface?.ActualHeight ?? 0);
            return new LinearCoordinateCalculator(d.Min, d.Max, size, !IsHorizontalAxis);
        }

        public IComparable GetDataValue(double pixelCoordinate) =>
            FromDouble(GetCurrentCoordinateCalculator().GetDataValue(pixelCoordinate));

        public double GetCoordinate(IComparable value) =>
            GetCurrentCoordinateCalculator().GetCoordinate(RangeFactory.ToDouble(value));

        public abstract IRange GetUndefinedRange();

        /// <summary>Converts a double (ticks for time axes) back into the axis' own value type.</summary>
        protected abstract IComparable FromDouble(double value);

        public string FormatLabel(IComparable value) =>
            LabelProvider != null ? LabelProvider.FormatLabel(value) : FormatDefault(value);

        protected virtual string FormatDefault(IComparable value) =>
            string.IsNullOrEmpty(TextFormatting)
                ? Convert.ToString(value, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, "{0:" + TextFormatting + "}", value);

        private object ClipToLimit(IRange range)
        {
            var limit = VisibleRangeLimit;
            if (range == null || limit == null || !limit.IsDefined || !range.IsDefined) return range;
            var clipped = (IRange)range.Clone();
            if (VisibleRangeLimitMode != VisibleRangeLimitMode.Max && clipped.Min.CompareTo(limit.Min) < 0) clipped.Min = limit.Min;
            if (VisibleRangeLimitMode != VisibleRangeLimitMode.Min && clipped.Max.CompareTo(limit.Max) > 0) clipped.Max = limit.Max;
            return clipped.Min.CompareTo(clipped.Max) <= 0 ? clipped : range;
        }

        private void OnVisibleRangeChanged(IRange oldRange, IRange newRange)
        {
            VisibleRangeChanged?.Invoke(this, new VisibleRangeChangedEventArgs(oldRange, newRange));
            ParentSurface?.InvalidateVisual();
        }
    }

    public class NumericAxis : AxisBase
    {
        public static readonly DependencyProperty MajorDeltaProperty =
            DependencyProperty.Register(nameof(MajorDelta), typeof(double), typeof(NumericAxis), new PropertyMetadata(double.NaN));

        public static readonly DependencyProperty MinorDeltaProperty =
            DependencyProperty.Register(nameof(MinorDelta), typeof(double), typeof(NumericAxis), new PropertyMetadata(double.NaN));

        public NumericAxis()
        {
            VisibleRange = new DoubleRange(0, 10);
        }

        public double MajorDelta { get => (double)GetValue(MajorDeltaProperty); set => SetValue(MajorDeltaProperty, value); }
        public double MinorDelta { get => (double)GetValue(MinorDeltaProperty); set => SetValue(MinorDeltaProperty, value); }

        public override IRange GetUndefinedRange() => new DoubleRange(0, 10);
        protected override IComparable FromDouble(double value) => value;
    }

    public class DateTimeAxis : AxisBase
    {
        public static readonly DependencyProperty SubDayTextFormattingProperty =
            DependencyProperty.Register(nameof(SubDayTextFormatting), typeof(string), typeof(DateTimeAxis), new PropertyMetadata(null));

        public static readonly DependencyProperty MajorDeltaProperty =
            DependencyProperty.Register(nameof(MajorDelta), typeof(TimeSpan), typeof(DateTimeAxis), new PropertyMetadata(TimeSpan.Zero));

        public static readonly DependencyProperty MinorDeltaProperty =
            DependencyProperty.Register(nameof(MinorDelta), typeof(TimeSpan), typeof(DateTimeAxis), new PropertyMetadata(TimeSpan.Zero));

        public DateTimeAxis()
        {
            IsXAxis = true;
        }

        public string SubDayTextFormatting { get => (string)GetValue(SubDayTextFormattingProperty); set => SetValue(SubDayTextFormattingProperty, value); }
        public TimeSpan MajorDelta { get => (TimeSpan)GetValue(MajorDeltaProperty); set => SetValue(MajorDeltaProperty, value); }
        public TimeSpan MinorDelta { get => (TimeSpan)GetValue(MinorDeltaProperty); set => SetValue(MinorDeltaProperty, value); }

        public override IRange GetUndefinedRange() => new DateRange(DateTime.Today, DateTime.Today.AddDays(1));

        protected override IComparable FromDouble(double value) =>
            new DateTime((long)Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, value)));
    }

    public class TimeSpanAxis : AxisBase
    {
        public static readonly DependencyProperty MajorDeltaProperty =
            DependencyProperty.Register(nameof(MajorDelta), typeof(TimeSpan), typeof(TimeSpanAxis), new PropertyMetadata(TimeSpan.Zero));

        public static readonly DependencyProperty MinorDeltaProperty =
            DependencyProperty.Register(nameof(MinorDelta), typeof(TimeSpan), typeof(TimeSpanAxis), new PropertyMetadata(TimeSpan.Zero));

        public TimeSpanAxis()
        {
            IsXAxis = true;
        }

        public TimeSpan MajorDelta { get => (TimeSpan)GetValue(MajorDeltaProperty); set => SetValue(MajorDeltaProperty, value); }
        public TimeSpan MinorDelta { get => (TimeSpan)GetValue(MinorDeltaProperty); set => SetValue(MinorDeltaProperty, value); }

        public override IRange GetUndefinedRange() => new TimeSpanRange(TimeSpan.Zero, TimeSpan.FromMinutes(1));
        protected override IComparable FromDouble(double value) => TimeSpan.FromTicks((long)value);
    }

}

namespace SciChart.Charting.Model
{
    using SciChart.Charting.Visuals.Axes;

    public class AxisCollection : ObservableCollection<IAxis>
    {
        public AxisCollection() { }

        public AxisCollection(System.Collections.Generic.IEnumerable<IAxis> axes) : base(axes) { }

        public IAxis GetAxisById(string id) =>
            System.Linq.Enumerable.FirstOrDefault(this, a => a.Id == id);

        public IAxis Default => System.Linq.Enumerable.FirstOrDefault(this);
    }
}

namespace SciChart.Charting.Visuals.Axes.LabelProviders
{
    public interface ILabelProvider
    {
        string FormatLabel(IComparable dataValue);
        string FormatCursorLabel(IComparable dataValue);
    }

    public abstract class LabelProviderBase : ILabelProvider
    {
        public abstract string FormatLabel(IComparable dataValue);
        public abstract string FormatCursorLabel(IComparable dataValue);
    }

    /// <summary>Formats numbers with the current culture (an optional format string).</summary>
    public class NumericLabelProvider : LabelProviderBase
    {
        public string TextFormatting { get; set; }

        public override string FormatLabel(IComparable dataValue) =>
            string.IsNullOrEmpty(TextFormatting)
                ? Convert.ToString(dataValue, CultureInfo.CurrentCulture)
                : string.Format(CultureInfo.CurrentCulture, "{0:" + TextFormatting + "}", dataValue);

        public override string FormatCursorLabel(IComparable dataValue) => FormatLabel(dataValue);
    }
}
