using System;

namespace Alrinia.Client.Modules.Utils.Common.Logic.Helper
{
    public static class TimeHelper
    {
        /// <summary>
        /// The time from start to end as DateTimeHelper.ToStringDHMS writes it, leading zero units
        /// left out: 10:00:00 to 10:01:30 gives "1m 30.000s". An end before the start gives a
        /// negative span ("- 1m 30.000s").
        /// </summary>
        public static string GetTimeDifferenceString(DateTime start, DateTime end)
        {
            return (end - start).ToStringDHMS(false);
        }
    }
}
