/*
 * Extensions that round a DateTime down to a multiple of a span and format a TimeSpan as days,
 * hours, minutes and seconds, with or without zero-valued leading units.
 */
using System;
using System.Text;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class DateTimeHelper
    {
        public static System.DateTime Truncate(this System.DateTime dateTime, TimeSpan timeSpan)
        {
            // A zero span would make the modulo below divide by zero, so the value is returned
            // unchanged.
            if (timeSpan == TimeSpan.Zero)
            {
                return dateTime;
            }
            // Subtracts the ticks past the last whole multiple: truncating 10:47:31 to 15 minutes
            // gives 10:45:00.
            return dateTime.AddTicks(-(dateTime.Ticks % timeSpan.Ticks));
        }

        public static string ToStringDHMS(this TimeSpan ts, bool showZeroValues = true)
        {
            var sb = new StringBuilder();
            var currentHighestUnitFound = false;

            string timeSpanSign;

            // Negative spans are printed as a leading "-" and then made positive, so no component
            // shows its own minus sign.
            if (ts.TotalSeconds < 0.0)
            {
                timeSpanSign = "-";
                ts = ts.Negate();
            }
            else
            {
                timeSpanSign = string.Empty;
            }

            sb.Append(timeSpanSign);
            sb.Append(" ");

            // Once a unit is printed, every smaller unit follows even when zero: with
            // showZeroValues false, 1h 0m 5s gives "1h 0m 5.000s".
            if (showZeroValues || ts.Days != 0)
            {
                // With showZeroValues the days are padded to three digits, e.g. "002d"; otherwise
                // the bare number is written.
                sb.Append(showZeroValues ? String.Format("{0:000}d ", ts.Days) : String.Format("{0:###}d ", ts.Days));

                currentHighestUnitFound = true;
            }

            if (showZeroValues || currentHighestUnitFound || ts.Hours != 0)
            {
                sb.Append(showZeroValues ? String.Format("{0:00}h ", ts.Hours) : String.Format("{0:0}h ", ts.Hours));

                currentHighestUnitFound = true;
            }

            if (showZeroValues || currentHighestUnitFound || ts.Minutes != 0)
            {
                sb.Append(showZeroValues ? String.Format("{0:00}m ", ts.Minutes) : String.Format("{0:0}m ", ts.Minutes));

                currentHighestUnitFound = true;
            }

            if (showZeroValues || currentHighestUnitFound || ts.Seconds != 0 || ts.Milliseconds != 0)
            {
                sb.Append(showZeroValues ? String.Format("{0:00}.{1:000}s", ts.Seconds, ts.Milliseconds) : String.Format("{0:0}.{1:000}s", ts.Seconds, ts.Milliseconds));

                currentHighestUnitFound = true;
            }

            // Reached only when showZeroValues is false and every component is zero, so an empty
            // span is shown as "-".
            if (!currentHighestUnitFound)
                return "-";

            // Trim drops the space after an empty sign and the space after the last unit.
            return sb.ToString().Trim();
        }
    }
}
