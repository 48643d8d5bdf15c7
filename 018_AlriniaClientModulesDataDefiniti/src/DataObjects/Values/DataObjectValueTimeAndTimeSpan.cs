/*
 * Turns a decimal count of seconds into either a calendar time or an operating time, depending on
 * its size. When Value changes, OnValueChanged clears the parts on null. Anything above
 * APPRTC_MINST becomes ValueTime, counted in seconds from 1970-01-01. Any other value is split
 * into 365-day years plus days, hours, minutes and seconds through DecimalToTimeSpan.
 * GetDisplayValueWithUnit repeats that split for display, and as side effects writes ValueString
 * and stores a bracketed unit pattern in _unitString before reading UnitString.
 */
using System;
using System.Globalization;
using Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Converter;
using Alrinia.Client.Modules.Logger.Common.Logic;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Base.DataObjects.Values
{
    public partial class DataObjectValueTimeAndTimeSpan : DataObjectValueDecimal
    {
        #region Fields

        /// <summary>
        /// Values above this count are taken as timestamps rather than operating times; see
        /// OnValueChanged.
        /// </summary>
        const int APPRTC_MINST = 946684800;
        /// <summary>
        /// A year here is a fixed 365 days (365 * 86400) with no leap days, matching the 365 used
        /// when UpdateOperationTime rebuilds the span.
        /// </summary>
        const int YEAR_IN_SECONDS = 31536000;
        const int DAY_IN_SECONDS = 86400;
        const int HOUR_IN_SECONDS = 3600;
        const int MINUTE_IN_SECONDS = 60;

        private bool _isDateTime;
        private int? _years;
        private int? _days;
        private int? _hours;
        private int? _minutes;
        private int? _seconds;
        private DateTime? _valueTime;
        private TimeSpan? _valueTimeSpan;
        private string _valueString;
        /// <summary>
        /// Epoch for UpdateRtcTime; it has unspecified DateTimeKind, so ValueTime carries no time
        /// zone.
        /// </summary>
        static DateTime UnixTime = new DateTime(1970, 1, 1);
        #endregion

        public DataObjectValueTimeAndTimeSpan(string id, IDataObjectValueConverter<decimal?> dataObjectValueConverter, decimal? valueDefault)
            : base(id, dataObjectValueConverter, valueDefault)
        {
        }

        #region Properties

        public DateTime? ValueTime
        {
            get => _valueTime;
            private set => this.RaiseAndSetIfChanged(ref _valueTime, value);
        }

        public TimeSpan? ValueTimeSpan
        {
            get => _valueTimeSpan;
            private set => this.RaiseAndSetIfChanged(ref _valueTimeSpan, value);
        }

        public string ValueString
        {
            get => _valueString;
            private set => this.RaiseAndSetIfChanged(ref _valueString, value);
        }

        public bool IsDateTime
        {
            get => _isDateTime;
            private set => this.RaiseAndSetIfChanged(ref _isDateTime, value);
        }

        /// <summary>
        /// Years to Seconds are filled by UpdateOperationTime; writing them through these public
        /// setters does not change Value or ValueTimeSpan.
        /// </summary>
        public int? Years
        {
            get => _years;
            set => this.RaiseAndSetIfChanged(ref _years, value);
        }

        public int? Days
        {
            get => _days;
            set => this.RaiseAndSetIfChanged(ref _days, value);
        }

        public int? Hours
        {
            get => _hours;
            set => this.RaiseAndSetIfChanged(ref _hours, value);
        }

        public int? Minutes
        {
            get => _minutes;
            set => this.RaiseAndSetIfChanged(ref _minutes, value);
        }

        public int? Seconds
        {
            get => _seconds;
            set => this.RaiseAndSetIfChanged(ref _seconds, value);
        }
        #endregion

        #region Methods

        /// <summary>
        /// display the value as operating time with its format as unit
        /// </summary>
        /// <param name="value">the value to convert to string</param>
        protected override string GetDisplayValueWithUnit(decimal? value, CultureInfo cultureInfo)
        {
            if (value == null) return "-";

            // The casts truncate toward zero, so years is whole and seconds keeps the remainder,
            // fractions included.
            var years = (int?)(value / YEAR_IN_SECONDS);
            var seconds = value - years * YEAR_IN_SECONDS;
            var ts = DecimalToTimeSpan(seconds);
            // TimeSpan.ToString puts whole days before a dot, as in 1.01:01:01; the dot becomes a
            // space, and a zero day is written as 0 when years are shown, so the text follows the
            // y d hh:mm:ss pattern.
            var timeString = (years > 0 && ts?.Days == 0 ? "0 " : "") + ts?.ToString().Replace('.', ' ');
            var yString = years > 0 ? "y " : "";
            // The d marker appears whenever years are shown or the span has whole days; for 3700
            // seconds only hh:mm:ss remains.
            var dString = string.Format("{0}{1}", yString, !string.IsNullOrEmpty(yString) || ts?.Days > 0 ? "d " : "");
            var format = $"{dString}hh:mm:ss";
            if (!string.IsNullOrEmpty(format))
                format = $"[{format}]";
            // For 31626061 seconds: years 1, remainder 90061 is 1 day 01:01:01, ValueString
            // becomes 1 1 01:01:01 and this field holds [y d hh:mm:ss].
            _unitString = format;

            // The years count is written first, only when it is above zero.
            ValueString = years > 0 ? $"{years} {timeString}" : timeString;

            return $"{ValueString} {UnitString}";
        }

        /// <summary>
        /// handle the value as timestamp if it is greater APPRTC_MINST
        /// </summary>
        protected override void OnValueChanged()
        {
            // Base handling runs first; the value then picks the reset, timestamp or
            // operating-time path.
            base.OnValueChanged();

            if (Value == null)
            {
                ResetValues();
                return;
            }

            // Set before either branch, so listeners see the mode matching the parts updated next.
            IsDateTime = Value > APPRTC_MINST;

            if (IsDateTime)
            {
                UpdateRtcTime(Value);
                return;
            }

            UpdateOperationTime(Value);
        }

        protected override DataObjectValue<decimal?> CloneWithInitialPropertiesImpl() => new DataObjectValueTimeAndTimeSpan(ID, DataObjectValueConverter, ValueDefault);

        private void UpdateOperationTime(decimal? value)
        {
            if (value == null) return;

            var temp = value;

            // Years are split off first because DecimalToTimeSpan would otherwise put them all
            // into Days.
            Years = (int?)(temp / YEAR_IN_SECONDS);
            temp = temp - Years * YEAR_IN_SECONDS;
            var ts = DecimalToTimeSpan(temp);
            Days = ts?.Days;
            Hours = ts?.Hours;
            Minutes = ts?.Minutes;
            Seconds = ts?.Seconds;

            // Rebuilds one span with 365 days per year: 31626061 seconds gives 366 days 01:01:01.
            // If the conversion returned null, Days is null, the sum is null and days falls back
            // to 0.
            var days = ((Years ?? 0) * 365 + Days) ?? 0;
            ValueTimeSpan = new TimeSpan(hours: (Hours ?? 0), days: days, minutes: Minutes ?? 0, seconds: Seconds ?? 0);
        }

        /// <summary>
        /// convert decimal(seconds) to timespan
        /// </summary>
        /// <param name="value"> time in decimals to covert </param>
        /// <returns>converted TimeSpan or null</returns>
        private static TimeSpan? DecimalToTimeSpan(decimal? value)
        {
            var _DECIMAL_TO_TIMESPAN_DAY_DIVIDERR = DAY_IN_SECONDS; // decimal (seconds) to day (days) 3600*24=86400
            var _DECIMAL_TO_TIMESPAN_HOUR_DIVIDERR = HOUR_IN_SECONDS; // decimal (seconds) to hour (hour) 3600
            var _DECIMAL_TO_TIMESPAN_MIN_DIVIDER = MINUTE_IN_SECONDS; // decimal (seconds) to minutes 60
            try
            {
                if (value.HasValue)
                {
                    // Each step divides, truncates to int and subtracts its share, so fractional
                    // seconds are dropped: 90061.7 gives 1 day, 1 hour, 1 minute, 1 second.
                    var decimalToTimeSpanDay = value / _DECIMAL_TO_TIMESPAN_DAY_DIVIDERR;
                    var day = (int)decimalToTimeSpanDay.Value;
                    value = value - (day * DAY_IN_SECONDS);

                    var decimalToTimeSpanHour = value / _DECIMAL_TO_TIMESPAN_HOUR_DIVIDERR;
                    var hour = (int)decimalToTimeSpanHour.Value;
                    value = value - (hour * HOUR_IN_SECONDS);

                    var decimalToTimeSpanMinutes = value / _DECIMAL_TO_TIMESPAN_MIN_DIVIDER;
                    var minutes = (int)decimalToTimeSpanMinutes.Value;
                    value = value - (minutes * MINUTE_IN_SECONDS);

                    var seconds = (int)value.Value;
                    return new TimeSpan(day, hour, minutes, seconds);
                }
                return null;
            }
            catch (Exception e)
            {
                // A decimal too large for int makes a cast throw OverflowException; that or any
                // other failure is logged and returned as null.
                Log.Error($"{nameof(DecimalToTimeSpan)} - Error converting {value}", e);
                return null;
            }
        }

        private void UpdateRtcTime(decimal? value)
        {
            if (value == null) return;
            // The decimal is cast to double, so very large values can lose precision.
            ValueTime = UnixTime.AddSeconds((double)value);
        }

        /// <summary>
        /// Runs on a null Value and clears the parts, ValueTime and ValueTimeSpan.
        /// </summary>
        private void ResetValues()
        {
            Years = null;
            Days = null;
            Hours = null;
            Minutes = null;
            Seconds = null;
            ValueTime = null;
            ValueTimeSpan = null;
        }

        #endregion
    }
}
