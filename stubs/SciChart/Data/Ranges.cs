// Stand-in for SciChart: value ranges (min/max pairs) used for axis visible ranges and selections.
using System;
using System.Globalization;

namespace SciChart.Data.Model
{
    /// <summary>A closed range [Min, Max] of comparable values.</summary>
    public interface IRange : ICloneable
    {
        IComparable Min { get; set; }
        IComparable Max { get; set; }
        IComparable Diff { get; }
        bool IsDefined { get; }
        bool IsZero { get; }
        DoubleRange AsDoubleRange();
        IRange SetMinMax(double min, double max);
        IRange Union(IRange range);
        IRange GrowBy(double minFraction, double maxFraction);
    }

    public interface IRange<T> : IRange where T : IComparable
    {
        new T Min { get; set; }
        new T Max { get; set; }
        new T Diff { get; }
    }

    /// <summary>Common part of the typed ranges: stores Min/Max and works through double conversion.</summary>
    public abstract class Range<T> : IRange<T> where T : IComparable
    {
        protected Range() { }

        protected Range(T min, T max)
        {
            Min = min;
            Max = max;
        }

        public T Min { get; set; }
        public T Max { get; set; }
        public abstract T Diff { get; }

        IComparable IRange.Min { get => Min; set => Min = (T)ConvertFrom(value); }
        IComparable IRange.Max { get => Max; set => Max = (T)ConvertFrom(value); }
        IComparable IRange.Diff => Diff;

        public virtual bool IsDefined => Min != null && Max != null && Min.CompareTo(Max) <= 0 &&
                                         !double.IsNaN(ToDouble(Min)) && !double.IsNaN(ToDouble(Max));

        public bool IsZero => ToDouble(Max) - ToDouble(Min) == 0;

        public DoubleRange AsDoubleRange() => new DoubleRange(ToDouble(Min), ToDouble(Max));

        public IRange SetMinMax(double min, double max)
        {
            Min = FromDouble(min);
            Max = FromDouble(max);
            return this;
        }

        public IRange Union(IRange range)
        {
            if (range == null || !range.IsDefined) return (IRange)Clone();
            if (!IsDefined) return (IRange)range.Clone();
            var other = range.AsDoubleRange();
            var copy = (Range<T>)Clone();
            return copy.SetMinMax(Math.Min(ToDouble(Min), other.Min), Math.Max(ToDouble(Max), other.Max));
        }

        /// <summary>Widens the range by the given fractions of its size below and above.</summary>
        public IRange GrowBy(double minFraction, double maxFraction)
        {
            double min = ToDouble(Min), max = ToDouble(Max);
            double diff = max - min;
            var copy = (Range<T>)Clone();
            return copy.SetMinMax(min - diff * minFraction, max + diff * maxFraction);
        }

        public abstract object Clone();

        protected abstract double ToDouble(T value);
        protected abstract T FromDouble(double value);

        private object ConvertFrom(IComparable value)
        {
            if (value is T typed) return typed;
            if (value == null) return default(T);
            return FromDouble(RangeFactory.ToDouble(value));
        }

        public override string ToString() =>
            string.Format(CultureInfo.InvariantCulture, "{0}: Min={1}, Max={2}", GetType().Name, Min, Max);

        public override bool Equals(object obj) =>
            obj is Range<T> other && other.GetType() == GetType() && Equals(Min, other.Min) && Equals(Max, other.Max);

        public override int GetHashCode() => HashCode.Combine(Min, Max);
    }

    public class DoubleRange : Range<double>
    {
        public DoubleRange() { }
        public DoubleRange(double min, double max) : base(min, max) { }

        /// <summary>From comparable bounds such as a data series' YMin/YMax; null gives NaN.</summary>
        public DoubleRange(IComparable min, IComparable max)
            : base(min == null ? double.NaN : Convert.ToDouble(min, CultureInfo.InvariantCulture),
                   max == null ? double.NaN : Convert.ToDouble(max, CultureInfo.InvariantCulture)) { }

        public static DoubleRange UndefinedRange => new DoubleRange(double.NaN, double.NaN);

        public override double Diff => Max - Min;
        public override object Clone() => new DoubleRange(Min, Max);
        protected override double ToDouble(double value) => value;
        protected override double FromDouble(double value) => value;
    }

    public class DateRange : Range<DateTime>
    {
        public DateRange() { }
        public DateRange(DateTime min, DateTime max) : base(min, max) { }

        public override DateTime Diff => new DateTime((Max - Min).Ticks);
        public override object Clone() => new DateRange(Min, Max);
        protected override double ToDouble(DateTime value) => value.Ticks;
        protected override DateTime FromDouble(double value) =>
            new DateTime((long)Math.Max(DateTime.MinValue.Ticks, Math.Min(DateTime.MaxValue.Ticks, value)));
    }

    public class TimeSpanRange : Range<TimeSpan>
    {
        public TimeSpanRange() { }
        public TimeSpanRange(TimeSpan min, TimeSpan max) : base(min, max) { }

        public override TimeSpan Diff => Max - Min;
        public override object Clone() => new TimeSpanRange(Min, Max);
        protected override double ToDouble(TimeSpan value) => value.Ticks;
        protected override TimeSpan FromDouble(double value) => TimeSpan.FromTicks((long)value);
    }

    /// <summary>A range of data-point indices; undefined when Min &gt; Max.</summary>
    public class IndexRange : Range<int>
    {
        public IndexRange() { }
        public IndexRange(int min, int max) : base(min, max) { }

        public override int Diff => Max - Min;
        public override bool IsDefined => Min <= Max && Min >= 0;
        public override object Clone() => new IndexRange(Min, Max);
        protected override double ToDouble(int value) => value;
        protected override int FromDouble(double value) => (int)Math.Round(value);
    }

    /// <summary>A range of whole numbers.</summary>
    public class IntegerRange : Range<int>
    {
        public IntegerRange() { }
        public IntegerRange(int min, int max) : base(min, max) { }

        public override int Diff => Max - Min;
        public override object Clone() => new IntegerRange(Min, Max);
        protected override double ToDouble(int value) => value;
        protected override int FromDouble(double value) => (int)Math.Round(value);
    }

    /// <summary>How an index search treats an x value that falls between two data points.</summary>
    public enum SearchMode
    {
        Exact,
        Nearest,
        RoundDown,
        RoundUp,
    }

    public static class RangeFactory
    {
        /// <summary>A new range of the same kind as <paramref name="range"/> holding min..max.</summary>
        public static IRange NewWithMinMax(IRange range, IComparable min, IComparable max)
        {
            var copy = (IRange)range.Clone();
            copy.Min = min;
            copy.Max = max;
            return copy;
        }

        public static IRange NewRange(IComparable min, IComparable max)
        {
            switch (min)
            {
                case DateTime d: return new DateRange(d, (DateTime)max);
                case TimeSpan t: return new TimeSpanRange(t, (TimeSpan)max);
                case int i: return new IndexRange(i, (int)max);
                default: return new DoubleRange(ToDouble(min), ToDouble(max));
            }
        }

        public static double ToDouble(object value) => SciChart.Core.Utility.ComparableUtil.ToDouble(value);
    }
}
