/*
 * Shows and edits a scaled decimal value as a TimeSpan, reading the decimal in the base Unit, from
 * milliseconds to days. TimeSpanValue and Value are kept in step both ways: setting TimeSpanValue
 * converts and writes Value, and OnValueChanged converts Value back. The constructor uses
 * DisplayType and ValueMax to build Mask, DisplayTypeString and the DisplayRange text.
 * ToDisplayValue formats values as minutes:seconds.tenths or hours:minutes.
 */
using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Enums;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
  public class DataObjectValueTimeSpan : DataObjectValueScaled
  {
    #region Fields

    public TimeSpanDisplayType DisplayType { get; }
    public string DisplayUnit => DisplayType.GetUnit();
    public string DisplayUnitWithBrackets => DisplayType.GetUnitWithBrackets();




    private TimeSpan? _timeSpanValue;

    public TimeSpan? TimeSpanValue
    {
      get { return _timeSpanValue; }
      set
      {
        // Value is written only when the field really changed, which stops the TimeSpanValue to
        // Value round trip once the converted value comes back equal.
        var isChanged = this.RaiseAndSetIfChanged(ref _timeSpanValue, value);
        if (isChanged)
        {
          Value = ToValue(value);
        }
      }
    }

    public string TimeSpanValueAsString
    {
      // A null TimeSpanValue gives an empty string.
      get { return TimeSpanValue.ToString(); }
      // This setter goes through TimeSpanValue, so Value is updated too; TimeSpan.Parse throws on
      // text it cannot read.
      set { TimeSpanValue = ToTimeSpanValue(value); }
    }

    public string Mask { get; }

    public string DisplayTypeString { get; }

    /// <summary>
    /// Recomputed on every read; null when the bound is unset or Unit is not one of the five time
    /// units.
    /// </summary>
    public TimeSpan? MinValue => ToTimeSpanValue(ValueMin);

    public TimeSpan? MaxValue => ToTimeSpanValue(ValueMax);

    public bool Validate(TimeSpan? value, out string errorText)
    {
      string errorTextLocal;
      // Converts to the base unit first, so the check runs on the same decimal scale as Value and
      // its bounds.
      var result = base.Validate(ToValue(value), out errorTextLocal);
      errorText = errorTextLocal;
      return result;
    }

    public DataObjectValueTimeSpan(
      string id,
      TimeSpanDisplayType displayType,
      IDataObjectValueConverter<decimal?> dataObjectValueConverter,
      decimal scaleFactor,
      decimal? valueDefault,
      decimal? valueMin = null,
      decimal? valueMax = null,
      UnitTypeBase? unit = null)
      : base(id, dataObjectValueConverter, scaleFactor, valueDefault, valueMin, valueMax, unit.GetValueOrDefault())
    {
      // Must be set before GetMaxTimeSpanDigits, which switches on it.
      DisplayType = displayType;
      var maxTimeSpanDigits = GetMaxTimeSpanDigits();

      // The digit count is placed right after mm or hh; with a ValueMax of 6000 seconds in MMSS01
      // it is 3.
      Mask = DisplayType switch
      {
        TimeSpanDisplayType.Undefined => string.Empty,
        TimeSpanDisplayType.MMSS01 => $@"mm{maxTimeSpanDigits}\:ss\.f1 \mi\n:\s",
        TimeSpanDisplayType.HHMM => $@"hh{maxTimeSpanDigits}\:mm  \h:\mi\n",
        _ => throw new ArgumentOutOfRangeException(nameof(displayType), displayType, null)
      };

      DisplayTypeString = DisplayType switch
      {
        TimeSpanDisplayType.Undefined => string.Empty,
        TimeSpanDisplayType.MMSS01 => "min:s",
        TimeSpanDisplayType.HHMM => "h:min",
        _ => throw new ArgumentOutOfRangeException()
      };

      // Runs last because GetRange reads DisplayTypeString and the min and max display texts.
      DisplayRange = GetRange();
    }

    #endregion

    #region Methods

    protected override void OnValueChanged()
    {
      // Keeps TimeSpanValue in step before the base change handling runs.
      TimeSpanValue = ToTimeSpanValue(Value);

      base.OnValueChanged();
    }

    protected override DataObjectValue<decimal?> CloneWithInitialPropertiesImpl() => new DataObjectValueTimeSpan(ID, DisplayType, DataObjectValueConverter, ScaleFactor, ValueDefault, ValueMin, ValueMax, Unit);

    protected override string GetDisplayValueMin() => ToDisplayValue(ToTimeSpanValue(ValueMin));

    protected override string GetDisplayValueMax() => ToDisplayValue(ToTimeSpanValue(ValueMax));

    /// <summary>
    /// A null value gives null rather than text; 90.5 seconds in MMSS01 gives 01:30.5 min:s.
    /// </summary>
    protected override string GetDisplayValueWithUnit(decimal? value, CultureInfo cultureInfo)  => value == null? null : $"{ToDisplayValue(ToTimeSpanValue(value))} {DisplayTypeString}";

    private TimeSpan ToTimeSpanValue(string value) => TimeSpan.Parse(value);

    private TimeSpan? ToTimeSpanValue(decimal? value)
    {
      if (!value.HasValue)
      {
        return null;
      }

      // Unit comes from the base, where a missing unit became its default; any unit outside these
      // five yields null. For Second, 90.5 gives 1 minute 30.5 seconds.
      return Unit switch
      {
        UnitTypeBase.Millisecond => TimeSpan.FromMilliseconds((double)value.Value),
        UnitTypeBase.Second      => TimeSpan.FromSeconds((double)value.Value),
        UnitTypeBase.Minute      => TimeSpan.FromMinutes((double)value.Value),
        UnitTypeBase.Hour        => TimeSpan.FromHours((double)value.Value),
        UnitTypeBase.Day         => TimeSpan.FromDays((double)value.Value),
        _                        => null
      };
    }

    private decimal? ToValue(TimeSpan? timeSpanValue)
    {
      if (!timeSpanValue.HasValue)
      {
        return null;
      }

      // Inverse of ToTimeSpanValue for the same five units; any other unit gives null.
      return Unit switch
      {
        UnitTypeBase.Millisecond => (decimal)timeSpanValue.Value.TotalMilliseconds,
        UnitTypeBase.Second      => (decimal)timeSpanValue.Value.TotalSeconds,
        UnitTypeBase.Minute      => (decimal)timeSpanValue.Value.TotalMinutes,
        UnitTypeBase.Hour        => (decimal)timeSpanValue.Value.TotalHours,
        UnitTypeBase.Day         => (decimal)timeSpanValue.Value.TotalDays,
        _                        => null
      };
    }

    private string GetMaxTimeSpanDigits()
    {
      // Counts the digits of the largest whole minutes or hours: 6000 seconds is 100 minutes, so
      // MMSS01 gives 3. Without ValueMax it falls back to the digit count of UInt32.MaxValue,
      // which is 10.
      TimeSpan? maxValue = ToTimeSpanValue(ValueMax);

      TimeSpan timeSpanValue = TimeSpan.Zero;

      if (maxValue != null)
      {
        timeSpanValue = maxValue.Value;

        return DisplayType switch
        {
          TimeSpanDisplayType.Undefined => string.Empty,
          TimeSpanDisplayType.MMSS01    => ((uint)timeSpanValue.TotalMinutes).ToString().Length.ToString(),
          TimeSpanDisplayType.HHMM      => ((uint)timeSpanValue.TotalHours).ToString().Length.ToString(),
          _                             => throw new ArgumentOutOfRangeException()
        };
      }

      return UInt32.MaxValue.ToString().Length.ToString();
    }

    private string ToDisplayValue(TimeSpan? timeSpanValue)
    {
      if (!timeSpanValue.HasValue)
      {
        return string.Empty;
      }

      // Totals are floored so minutes or hours past 59 or 23 stay in the first field: 3725 seconds
      // in HHMM gives 01:02, and 6000 seconds in MMSS01 gives 100:00.0. Only tenths of a second
      // are shown.
      return DisplayType switch
      {
        TimeSpanDisplayType.Undefined => string.Empty,
        TimeSpanDisplayType.MMSS01 => $"{Math.Floor(timeSpanValue.Value.TotalMinutes):00}:{timeSpanValue.Value.Seconds:00}.{timeSpanValue.Value.Milliseconds / 100:0}",
        TimeSpanDisplayType.HHMM => $"{Math.Floor(timeSpanValue.Value.TotalHours):00}:{timeSpanValue.Value.Minutes:00}",
        _                        => timeSpanValue?.ToString(Mask)
      };
    }

    private string GetRange()
    {
      // Null when neither bound is set, and a single missing bound shows as empty text. ValueMin 0
      // and ValueMax 6000 seconds in MMSS01 give 00:00.0 – 100:00.0 [min:s].
      return ValueMin == null && ValueMax == null ? null : $"{GetDisplayValueMin()} – {GetDisplayValueMax()}" + $" [{DisplayTypeString}]";
    }

    #endregion
  }
}
