// Stand-in for SciChart: data series that really store x/y values (and per-point metadata) and report changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using SciChart.Core.Framework;
using SciChart.Data.Model;

namespace SciChart.Charting.Model.DataSeries
{
    /// <summary>Metadata attached to one data point.</summary>
    public interface IPointMetadata : INotifyPropertyChanged
    {
        bool IsSelected { get; set; }
    }

    [Flags]
    public enum DataSeriesUpdate
    {
        None = 0,
        DataChanged = 1,
        DataSeriesCleared = 2,
    }

    /// <summary>What a change did to the series' points.</summary>
    public enum DataSeriesAction
    {
        None,
        Append,
        Insert,
        Update,
        Remove,
        Clear,
    }

    public class DataSeriesChangedEventArgs : EventArgs
    {
        public DataSeriesChangedEventArgs(DataSeriesUpdate dataSeriesUpdate)
            : this(dataSeriesUpdate, DataSeriesAction.None, 0, 0)
        {
        }

        public DataSeriesChangedEventArgs(DataSeriesUpdate dataSeriesUpdate, DataSeriesAction action, int startIndex, int count)
        {
            DataSeriesUpdate = dataSeriesUpdate;
            DataSeriesAction = action;
            StartIndex = startIndex;
            Count = count;
        }

        public DataSeriesUpdate DataSeriesUpdate { get; }
        public DataSeriesAction DataSeriesAction { get; }
        /// <summary>Index of the first point the change touched.</summary>
        public int StartIndex { get; }
        /// <summary>Number of points the change touched.</summary>
        public int Count { get; }
    }

    public interface IDataSeries : ISuspendable
    {
        string SeriesName { get; set; }
        int Count { get; }
        bool HasValues { get; }
        bool HasMetadata { get; }
        bool AcceptsUnsortedData { get; set; }
        int? FifoCapacity { get; set; }
        IList XValues { get; }
        IList YValues { get; }
        IList<IPointMetadata> Metadata { get; }
        IRange XRange { get; }
        IRange YRange { get; }
        IComparable XMin { get; }
        IComparable XMax { get; }
        IComparable YMin { get; }
        IComparable YMax { get; }
        Type XType { get; }
        Type YType { get; }
        object SyncRoot { get; }
        event EventHandler<DataSeriesChangedEventArgs> DataSeriesChanged;
        void Clear();
        void Clear(bool generateEvent);
        void RemoveAt(int index);
        void RemoveRange(int startIndex, int count);
        IndexRange GetIndicesRange(IRange visibleRange);
        IndexRange GetIndicesRange(IRange visibleRange, SearchMode lowerSearchMode, SearchMode upperSearchMode);
        int FindIndex(IComparable x, SearchMode searchMode = SearchMode.Exact);
        IRange GetWindowedYRange(IRange xRange);
        void InvalidateParentSurface();
        IDataSeries Clone();
    }

    public interface IDataSeries<TX, TY> : IDataSeries
        where TX : IComparable
        where TY : IComparable
    {
        new IList<TX> XValues { get; }
        new IList<TY> YValues { get; }
    }

    public interface IXyDataSeries<TX, TY> : IDataSeries<TX, TY>
        where TX : IComparable
        where TY : IComparable
    {
        void Append(TX x, TY y);
        void Append(TX x, TY y, IPointMetadata metadata);
        void Append(IEnumerable<TX> x, IEnumerable<TY> y);
        void Append(IEnumerable<TX> x, IEnumerable<TY> y, IEnumerable<IPointMetadata> metadata);
        void Insert(int index, TX x, TY y, IPointMetadata metadata = null);
        void Update(int index, TY y);
        void Update(int index, TY y, IPointMetadata metadata);
    }

    public interface IXyDataSeries : IDataSeries
    {
    }

    /// <summary>
    /// X/Y values with optional metadata per point. With <see cref="FifoCapacity"/> set, the oldest points drop
    /// out once the capacity is reached.
    /// </summary>
    public class XyDataSeries<TX, TY> : IXyDataSeries<TX, TY>, IXyDataSeries
        where TX : IComparable
        where TY : IComparable
    {
        private readonly List<TX> _x = new List<TX>();
        private readonly List<TY> _y = new List<TY>();
        private readonly List<IPointMetadata> _metadata = new List<IPointMetadata>();
        private int _suspendCount;
        private bool _changedWhileSuspended;

        public XyDataSeries() { }

        public XyDataSeries(int fifoCapacity)
        {
            FifoCapacity = fifoCapacity;
        }

        /// <summary>A series holding the given points (in the given order).</summary>
        public XyDataSeries(IEnumerable<TX> xValues, IEnumerable<TY> yValues)
        {
            AcceptsUnsortedData = true;
            Append(xValues, yValues);
            AcceptsUnsortedData = false;
        }

        public string SeriesName { get; set; }
        public int Count => _x.Count;
        public bool HasValues => _x.Count > 0;
        /// <summary>True when at least one point carries metadata.</summary>
        public bool HasMetadata => _metadata.Any(m => m != null);
        public bool AcceptsUnsortedData { get; set; }
        public int? FifoCapacity { get; set; }
        public object SyncRoot { get; } = new object();
        public Type XType => typeof(TX);
        public Type YType => typeof(TY);
        public bool IsSuspended => _suspendCount > 0;

        public IList<TX> XValues => _x;
        public IList<TY> YValues => _y;
        public IList<IPointMetadata> Metadata => _metadata;
        IList IDataSeries.XValues => _x;
        IList IDataSeries.YValues => _y;

        public event EventHandler<DataSeriesChangedEventArgs> DataSeriesChanged;

        public IComparable XMin => HasValues ? _x.Min() : null;
        public IComparable XMax => HasValues ? _x.Max() : null;
        public IComparable YMin => YValid().Any() ? YValid().Min() : null;
        public IComparable YMax => YValid().Any() ? YValid().Max() : null;

        public IRange XRange => HasValues ? RangeFactory.NewRange(XMin, XMax) : EmptyRange(typeof(TX));

        public IRange YRange
        {
            get
            {
                return new SciChart.Data.Model.DoubleValues.DoubleValues(_y.Select(ToDouble)).GetMinMax();
            }
        }

        public void Append(TX x, TY y) => Append(x, y, null);

        public void Append(TX x, TY y, IPointMetadata metadata)
        {
            int index;
            lock (SyncRoot)
            {
                AddOne(x, y, metadata);
                TrimToCapacity();
                index = _x.Count - 1;
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Append, index, 1);
        }

        public void Append(IEnumerable<TX> x, IEnumerable<TY> y) => Append(x, y, null);

        public void Append(IEnumerable<TX> x, IEnumerable<TY> y, IEnumerable<IPointMetadata> metadata)
        {
            var xs = x.ToList();
            var ys = y.ToList();
            if (xs.Count != ys.Count)
            {
                throw new InvalidOperationException("Append: the x and y sequences must have the same length.");
            }
            var ms = metadata?.ToList();
            int start;
            lock (SyncRoot)
            {
                for (int i = 0; i < xs.Count; i++)
                {
                    AddOne(xs[i], ys[i], ms != null && i < ms.Count ? ms[i] : null);
                }
                TrimToCapacity();
                start = Math.Max(0, _x.Count - xs.Count);
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Append, start, xs.Count);
        }

        public void Insert(int index, TX x, TY y, IPointMetadata metadata = null)
        {
            lock (SyncRoot)
            {
                _x.Insert(index, x);
                _y.Insert(index, y);
                _metadata.Insert(index, metadata);
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Insert, index, 1);
        }

        public void Update(int index, TY y)
        {
            lock (SyncRoot)
            {
                _y[index] = y;
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Update, index, 1);
        }

        public void Update(int index, TY y, IPointMetadata metadata)
        {
            lock (SyncRoot)
            {
                _y[index] = y;
                _metadata[index] = metadata;
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Update, index, 1);
        }

        public void RemoveAt(int index)
        {
            lock (SyncRoot)
            {
                _x.RemoveAt(index);
                _y.RemoveAt(index);
                _metadata.RemoveAt(index);
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Remove, index, 1);
        }

        public void RemoveRange(int startIndex, int count)
        {
            lock (SyncRoot)
            {
                _x.RemoveRange(startIndex, count);
                _y.RemoveRange(startIndex, count);
                _metadata.RemoveRange(startIndex, count);
            }
            OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.Remove, startIndex, count);
        }

        public void Clear() => Clear(true);

        /// <summary>Removes all points; DataSeriesChanged is raised only when <paramref name="generateEvent"/> is true.</summary>
        public void Clear(bool generateEvent)
        {
            lock (SyncRoot)
            {
                _x.Clear();
                _y.Clear();
                _metadata.Clear();
            }
            if (generateEvent)
            {
                OnChanged(DataSeriesUpdate.DataSeriesCleared, DataSeriesAction.Clear, 0, 0);
            }
        }

        public IndexRange GetIndicesRange(IRange visibleRange) =>
            GetIndicesRange(visibleRange, SearchMode.RoundDown, SearchMode.RoundUp);

        /// <summary>
        /// Indices of the points whose x lies within <paramref name="visibleRange"/> (x values sorted ascending).
        /// Undefined (Min &gt; Max) when no point lies within it.
        /// </summary>
        public IndexRange GetIndicesRange(IRange visibleRange, SearchMode lowerSearchMode, SearchMode upperSearchMode)
        {
            if (!HasValues || visibleRange == null) return new IndexRange(0, -1);
            double min = RangeFactory.ToDouble(visibleRange.Min);
            double max = RangeFactory.ToDouble(visibleRange.Max);
            int first = _x.FindIndex(v => ToDouble(v) >= min);
            int last = _x.FindLastIndex(v => ToDouble(v) <= max);
            if (lowerSearchMode == SearchMode.RoundDown && first > 0 && (first < 0 || ToDouble(_x[first]) > min)) first--;
            if (upperSearchMode == SearchMode.RoundUp && last >= 0 && last < _x.Count - 1 && ToDouble(_x[last]) < max) last++;
            if (first < 0 || last < 0) return new IndexRange(0, -1);
            return new IndexRange(first, last);
        }

        /// <summary>Index of the point at <paramref name="x"/>; -1 in Exact mode when no point is there.</summary>
        public int FindIndex(IComparable x, SearchMode searchMode = SearchMode.Exact)
        {
            if (!HasValues) return -1;
            double target = RangeFactory.ToDouble(x);
            switch (searchMode)
            {
                case SearchMode.Exact:
                    return _x.FindIndex(v => ToDouble(v) == target);
                case SearchMode.RoundDown:
                    return _x.FindLastIndex(v => ToDouble(v) <= target);
                case SearchMode.RoundUp:
                    return _x.FindIndex(v => ToDouble(v) >= target);
                default:
                    int best = 0;
                    for (int i = 1; i < _x.Count; i++)
                    {
                        if (Math.Abs(ToDouble(_x[i]) - target) < Math.Abs(ToDouble(_x[best]) - target)) best = i;
                    }
                    return best;
            }
        }

        /// <summary>The y range of the points whose x lies within <paramref name="xRange"/>.</summary>
        public IRange GetWindowedYRange(IRange xRange)
        {
            var indices = GetIndicesRange(xRange, SearchMode.RoundUp, SearchMode.RoundDown);
            if (!indices.IsDefined) return DoubleRange.UndefinedRange;
            return new SciChart.Data.Model.DoubleValues.DoubleValues(
                _y.Skip(indices.Min).Take(indices.Max - indices.Min + 1).Select(ToDouble)).GetMinMax();
        }

        public IUpdateSuspender SuspendUpdates()
        {
            _suspendCount++;
            return new UpdateSuspender(this);
        }

        public void ResumeUpdates(IUpdateSuspender suspender)
        {
            DecrementSuspend();
            if (_suspendCount == 0 && _changedWhileSuspended)
            {
                _changedWhileSuspended = false;
                DataSeriesChanged?.Invoke(this, new DataSeriesChangedEventArgs(DataSeriesUpdate.DataChanged));
            }
        }

        public void DecrementSuspend()
        {
            if (_suspendCount > 0) _suspendCount--;
        }

        public void InvalidateParentSurface() => OnChanged(DataSeriesUpdate.DataChanged, DataSeriesAction.None, 0, 0);

        /// <summary>A copy of the series: same name and settings, its own copy of the points (metadata shared).</summary>
        public IDataSeries Clone()
        {
            var copy = new XyDataSeries<TX, TY>
            {
                SeriesName = SeriesName,
                AcceptsUnsortedData = true,
                FifoCapacity = FifoCapacity,
            };
            lock (SyncRoot)
            {
                copy._x.AddRange(_x);
                copy._y.AddRange(_y);
                copy._metadata.AddRange(_metadata);
            }
            copy.AcceptsUnsortedData = AcceptsUnsortedData;
            return copy;
        }

        private void AddOne(TX x, TY y, IPointMetadata metadata)
        {
            if (!AcceptsUnsortedData && _x.Count > 0 && x.CompareTo(_x[_x.Count - 1]) < 0)
            {
                throw new InvalidOperationException(
                    "Data has been appended to the series out of x order; set AcceptsUnsortedData to allow it.");
            }
            _x.Add(x);
            _y.Add(y);
            _metadata.Add(metadata);
        }

        private void TrimToCapacity()
        {
            if (FifoCapacity.HasValue && _x.Count > FifoCapacity.Value)
            {
                int excess = _x.Count - FifoCapacity.Value;
                _x.RemoveRange(0, excess);
                _y.RemoveRange(0, excess);
                _metadata.RemoveRange(0, excess);
            }
        }

        private IEnumerable<TY> YValid() => _y.Where(v => !double.IsNaN(ToDouble(v)));

        private void OnChanged(DataSeriesUpdate update, DataSeriesAction action, int startIndex, int count)
        {
            if (IsSuspended)
            {
                _changedWhileSuspended = true;
                return;
            }
            DataSeriesChanged?.Invoke(this, new DataSeriesChangedEventArgs(update, action, startIndex, count));
        }

        private static double ToDouble<T>(T value) => RangeFactory.ToDouble(value);

        private static IRange EmptyRange(Type type)
        {
            if (type == typeof(DateTime)) return new DateRange(DateTime.MaxValue, DateTime.MinValue);
            if (type == typeof(TimeSpan)) return new TimeSpanRange(TimeSpan.MaxValue, TimeSpan.MinValue);
            return DoubleRange.UndefinedRange;
        }
    }
}
