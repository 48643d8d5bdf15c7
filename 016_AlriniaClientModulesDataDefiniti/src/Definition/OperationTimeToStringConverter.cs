/*
 * Formats a uint count of seconds as text. Values below the 2000-01-01 boundary are shown as an
 * elapsed duration in years, days and clock time, and larger values as a calendar date counted in
 * seconds from 1970-01-01.
 */
using System;

namespace Alrinia.Client.Modules.DataDefinition.Common.Logic.Imatic.Definition
{
    public static class OperationTimeToStringConverter
    {
        private const int APPRTC_MINST = 946684800; // From 01.01.2000 00:00:00

        public static string GetOpTimeString(uint epoch)
        {
            var timeString = "";


            if(epoch < APPRTC_MINST)
            {
                    // when time is since MainMenu was visited the epoch is in this range...
                    uint years = 0;
                    uint days = 0;
                    uint hours = 0;
                    uint minutes = 0;
                    uint seconds = epoch;

                    // Years are fixed 365-day blocks with no leap days. For example, 90061 gives 0
                    // years, 1 day with 3661 seconds left, then 1 hour, 1 minute and 1 second,
                    // which prints as "0 y 1 d 01:01:01".
                    years = seconds / (60 * 60 * 24 * 365);
                    seconds %= (60 * 60 * 24 * 365);
                    days = seconds / (60 * 60 * 24);
                    seconds %= (60 * 60 * 24);
                    hours = seconds / (60 * 60);
                    seconds %= (60 * 60);
                    minutes = seconds / 60;
                    seconds %= 60;

                    timeString = $"{years} y {days} d {hours:00}:{minutes:00}:{seconds:00}";
            }
            else
            {
                    // ...else time is the absolute operation hours since time has been setup
                    var time = (new DateTime(1970, 1, 1)).AddSeconds(epoch);
                    // HH gives a 24-hour clock. The result has no time zone conversion applied.
                    timeString = time.ToString("yyyy-MM-dd HH:mm:ss");
            }

            return timeString;
        }
    }
}
