/*
 * Converts between a count of tenths of a second, limited to 35999, and "MM:SS.T" text for WPF
 * bindings. Convert formats the count, and ConvertBack parses the three fields back into a count.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace Alrinia.FX.App.Common.WPF.Ui.UserControls.Mmss
{
    public class MmssConverter : IValueConverter
    {
        /// <summary>
        /// Example: 12345 gives minutes 12345/600 = 20, remainder 345, seconds 34, tenths 5, so the
        /// result is "20:34.5". The limit 35999 is "59:59.9", so minutes never need more than two
        /// digits.
        /// </summary>
        public static string Convert(uint totalTenthSeconds)
        {
            if (totalTenthSeconds > 35999)
            {
                throw new InvalidOperationException(string.Format("MMSS01 value is limited to {0}.", 35999));
            }

            uint minutes = totalTenthSeconds / (60 * 10);                    // 10 tenth seconds per second
            uint remainderAfterMins = totalTenthSeconds % (60 * 10);

            uint seconds = remainderAfterMins / 10;                          // 10 tenth seconds per second                   
            uint remainderAfterSecs = remainderAfterMins % 10;

            uint tenthSeconds = remainderAfterSecs / 1;                      // 1 tenth second per tenth second 

            // Format to two-digit string: camWebUi format is 00:00.0 min:sec.tenthsec
            return minutes.ToString("D2") + ":" + seconds.ToString("D2") + "." + tenthSeconds.ToString("D1");
        }

        public Object Convert(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // A null binding value becomes a null target. Any other type, including a boxed int,
            // throws.
            if (value == null) // can not convert unknown values
            {
                return null;
            }

            uint typedValue;

            if (value is uint)
            {
                typedValue = (uint)value;
            }
            else
            {
                throw new InvalidOperationException("Value must be of type uint");
            }

            return Convert(typedValue);
        }

        public Object ConvertBack(Object value, Type targetType, Object parameter, CultureInfo culture)
        {
            // Non-string and empty input both give 0, because the as cast yields null.
            string typedValue = value as string;

            if (string.IsNullOrEmpty(typedValue))
            {
                return 0u;
            }

            // Colon and dot are both separators, so "20:34.5" splits into exactly three fields.
            // Extra separators or missing fields throw.
            string[] split = typedValue.Split(':', '.');

            if (split.Length != 3) // format error 
            {
                throw new InvalidOperationException("Split Length invalid");
            }

            uint minutes;
            // These parses use NumberStyles.Any with the current culture, not the culture
            // argument.
            if (!UInt32.TryParse(split[0], NumberStyles.Any, CultureInfo.CurrentCulture, out minutes))
            {
                throw new InvalidOperationException("Parsing minutes failed");
            }

            uint seconds;
            if (!UInt32.TryParse(split[1], NumberStyles.Any, CultureInfo.CurrentCulture, out seconds))
            {
                throw new InvalidOperationException("Parsing seconds failed");
            }

            uint tenthSeconds;
            if (!UInt32.TryParse(split[2], NumberStyles.Any, CultureInfo.CurrentCulture, out tenthSeconds))
            {
                throw new InvalidOperationException("Parsing tenthseconds failed");
            }

            // Minutes, seconds and tenths are range-checked, so the result stays within the 35999
            // limit.
            if (minutes > 59 || seconds > 59 || tenthSeconds > 9)
            {
                throw new InvalidOperationException(string.Format("MMSS01 value is limited to {0}.", 35999));
            }

            // Example: "20:34.5" gives 20*600 + 34*10 + 5 = 12345, the inverse of Convert.
            return (minutes * 60 * 10) + (seconds * 10) + (tenthSeconds * 1);
        }
    }
}
