/*
 * Computes a scale layout from a start and end value: an interval count plus the decimal places
 * needed so that the start and every interval step print exactly. Because the start and the step
 * are both exact at that precision, every tick start plus k times step is exact too. Convert
 * parses the first two bound values as decimals and runs CalculateLayout. Target then selects
 * whether the result is a format string such as "{0:F2}" or the interval count. Missing or
 * unparsable inputs fall back to 10 intervals and 0 decimals.
 */
using System.Globalization;
using System.Windows;
using System;
using System.Windows.Markup;
using System.Windows.Data;

namespace Alrinia.FX.App.CDT2.Ui.DeviceConfig.Converter;

public enum ScaleLayoutTarget
{
    StringFormat,
    IntervalCount
}

public class ScaleLabelFormatConverter : MarkupExtension, IMultiValueConverter
{
    private const int DefaultIntervalCount = 10;
    /// <summary>
    /// These bound the search. CalculateLayout counts down from MaxIntervalCount to
    /// MinIntervalCount, so higher counts win at equal precision.
    /// </summary>
    public int MinIntervalCount { get; set; } = 4;
    public int MaxIntervalCount { get; set; } = 10;
    public int MaxDecimals { get; set; } = 4;

    public ScaleLayoutTarget Target { get; set; }

    public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
    {
        int intervalCount;
        int decimals;

        if (values == null || values.Length < 2 ||
            !TryGetDecimal(values[0], out var start) ||
            !TryGetDecimal(values[1], out var end))
        {
            intervalCount = DefaultIntervalCount;
            decimals = 0;
        }
        else
        {
            (intervalCount, decimals) = CalculateLayout(start, end);
        }

        // Every Target other than IntervalCount yields the format string. The doubled braces are
        // escapes, so decimals = 2 produces "{0:F2}".
        return Target != ScaleLayoutTarget.IntervalCount
            ? string.Format(@"{{0:F{0}}}", decimals)
            : intervalCount;
    }

    public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
    {
        throw new NotSupportedException();
    }

    public override object ProvideValue(IServiceProvider serviceProvider)
    {
        return this;
    }

    /// <summary>
    /// Searches the lowest decimal count first, then the highest interval count. Example: start 0,
    /// end 2.5. With 0 decimals, no step from 0.25 to 0.625 is whole. With 1 decimal, 10 intervals
    /// give 0.25, which rounds to 0.2 and fails, and counts 9 to 6 also fail. 5 intervals give 0.5,
    /// so the result is (5, 1). A negative range, when end is below start, works the same way
    /// because only exactness is tested.
    /// </summary>
    private (int intervalCount, int decimals) CalculateLayout(decimal start, decimal end)
    {
        var range = end - start;
        // A zero range has no step to divide. The default count is kept and the decimals come from
        // the start value's own precision.
        if (range == decimal.Zero)
        {
            return (DefaultIntervalCount, GetDecimalPlaces(start));
        }

        for (var decimals = 0; decimals <= MaxDecimals; decimals++)
        {
            if (!IsExact(start, decimals))
            {
                continue;
            }

            for (var intervals = MaxIntervalCount; intervals >= MinIntervalCount; intervals--)
            {
                if (IsExact(range / intervals, decimals))
                {
                    return (intervals, decimals);
                }
            }
        }

        // Reached when no count from MinIntervalCount to MaxIntervalCount gives an exact step
        // within MaxDecimals, or when the start itself needs more than MaxDecimals.
        return (DefaultIntervalCount, MaxDecimals);
    }

    private static bool IsExact(decimal value, int decimals)
    {
        return decimal.Round(value, decimals) == value;
    }

    private int GetDecimalPlaces(decimal value)
    {
        // The loop stops below MaxDecimals because the fallback already returns MaxDecimals.
        for (var decimals = 0; decimals < MaxDecimals; decimals++)
        {
            if (IsExact(value, decimals))
            {
                return decimals;
            }
        }

        return MaxDecimals;
    }

    private static bool TryGetDecimal(object value, out decimal result)
    {
        result = default;

        // WPF passes DependencyProperty.UnsetValue for bindings that have not resolved yet.
        if (value == null || value == DependencyProperty.UnsetValue)
        {
            return false;
        }

        try
        {
            // Invariant culture makes string inputs such as "1.5" parse the same whatever the UI
            // culture is.
            result = System.Convert.ToDecimal(value, CultureInfo.InvariantCulture);
            return true;
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            return false;
        }
    }
}
