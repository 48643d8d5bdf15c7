/*
 * Orders data object values of the integral, floating-point, decimal and string types through one
 * comparer instance. Each Compare overload boxes its arguments and hands them to CompareImpl,
 * which puts a null or empty nullable value before any value and otherwise uses the type's own
 * CompareTo. The float and double overloads first test the two values against an absolute
 * tolerance set in the constructor, return 0 when they are that close, and only otherwise fall
 * through to the exact ordering.
 */
using System;
using System.Collections.Generic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Comparer
{
    public class DataObjectValueComparer :
        IComparer<byte?>, IComparer<byte>
        , IComparer<sbyte?>, IComparer<sbyte>
        , IComparer<short?>, IComparer<short>
        , IComparer<ushort?>, IComparer<ushort>
        , IComparer<int?>, IComparer<int>
        , IComparer<uint?>, IComparer<uint>
        , IComparer<long?>, IComparer<long>
        , IComparer<ulong?>, IComparer<ulong>
        , IComparer<float?>, IComparer<float>
        , IComparer<double?>, IComparer<double>
        , IComparer<decimal?>, IComparer<decimal>
        , IComparer<string>
    {
        /// <summary>
        /// Absolute tolerance, held in double precision, under which float and double values count
        /// as equal.
        /// </summary>
        private readonly double _floatingPointDifference;

        public DataObjectValueComparer(double floatingPointDifference = 1e-13)
        {
            _floatingPointDifference = floatingPointDifference;
        }

        public int Compare(byte x, byte y) 
            => CompareImpl(x, y);

        public int Compare(byte? x, byte? y)
            => CompareImpl(x, y);

        public int Compare(short? x, short? y)
            => CompareImpl(x, y);

        public int Compare(short x, short y)
            => CompareImpl(x, y);

        public int Compare(int? x, int? y)
            => CompareImpl(x, y);
        
        public int Compare(int x, int y)
            => CompareImpl(x, y);

        public int Compare(long? x, long? y)
            => CompareImpl(x, y);

        public int Compare(long x, long y)
            => CompareImpl(x, y);

        public int Compare(ulong? x, ulong? y)
            => CompareImpl(x, y);

        public int Compare(ulong x, ulong y)
            => CompareImpl(x, y);

        public int Compare(float? x, float? y)
        {
            // With the default tolerance, 0.1 + 0.2 and 0.3 differ by about 5.6e-17, so this
            // returns 0 where CompareImpl alone would return 1.
            if (FloatingPointDifferenceEqual(x, y, _floatingPointDifference))
            {
                return 0;
            }
            return CompareImpl(x, y);
        }

        public int Compare(float x, float y)
        {
            if (FloatingPointDifferenceEqual(x, y, _floatingPointDifference))
            {
                return 0;
            }
            return CompareImpl(x, y);
        }

        public int Compare(double? x, double? y)
        {
            if (FloatingPointDifferenceEqual(x, y, _floatingPointDifference))
            {
                return 0;
            }
            return CompareImpl(x, y);
        }

        public int Compare(double x, double y)
        {
            if (FloatingPointDifferenceEqual(x, y, _floatingPointDifference))
            {
                return 0;
            }
            return CompareImpl(x, y);
        }

        public int Compare(decimal? x, decimal? y)
            => CompareImpl(x, y);

        public int Compare(decimal x, decimal y)
            => CompareImpl(x, y);

        public int Compare(ushort? x, ushort? y)
            => CompareImpl(x, y);

        public int Compare(ushort x, ushort y)
            => CompareImpl(x, y);

        public int Compare(uint? x, uint? y)
            => CompareImpl(x, y);

        public int Compare(uint x, uint y)
            => CompareImpl(x, y);

        public int Compare(sbyte? x, sbyte? y)
            => CompareImpl(x, y);

        public int Compare(sbyte x, sbyte y)
            => CompareImpl(x, y);

        public int Compare(string x, string y)
            => CompareImpl(x, y);

        /// <summary>
        /// CompareTo(object) needs both values to have the same runtime type, which each overload
        /// ensures by passing two values of one declared type.
        /// </summary>
        private static int CompareImpl(IComparable x, IComparable y)
        {
            // An empty nullable boxes to null. A null x sorts first, and two nulls compare equal.
            if (x == null) return y == null ? 0 : -1;

            // For a null y, the built-in CompareTo of these types returns a positive value, so
            // null sorts first whichever side it is on.
            return x.CompareTo(y);
        }

        private static bool FloatingPointDifferenceEqual(double? d, double? d1, double difference)
        {
            // Exactly one missing value is never equal, so CompareImpl then places the null first.
            if ((!d.HasValue && d1.HasValue) || (d.HasValue && !d1.HasValue))
            {
                return false;
            }
            // Two missing values return false here, but CompareImpl still yields 0 for them.
            if (!d.HasValue) return false;

            // The tolerance is absolute, not relative: near 1e10, neighbouring doubles are about
            // 1.9e-6 apart, so with the default only identical values match.
            return Math.Abs(d.Value - d1.Value) <= difference;
        }
    }
}
