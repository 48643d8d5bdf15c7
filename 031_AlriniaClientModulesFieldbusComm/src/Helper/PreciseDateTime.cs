using System;
using System.Diagnostics;

namespace Alrinia.Client.Modules.Fieldbus.Common.Logic.Fieldbus.Helper
{
    /// <summary>
    /// Substitute for DateTime.Now which has a more precise resolution and does not jump whenever the Windows system clock is changed.
    /// Based on StackOverflow code, strongly adapted for own needs.
    /// Invoke Reset() after every an change of the Windows system clock.
    /// </summary>
    public class PreciseDateTime
    {
        #region - - - - - - Fields - - - - - -

        /// <summary>
        /// Runs from the last Reset; Now is the wall clock at that moment plus elapsed ticks, so
        /// later system clock changes do not shift it.
        /// </summary>
        private static readonly Stopwatch Stopwatch;
        private static DateTime _stopwatchStartTime;

        #endregion

        #region - - - - - - Constructor - - - - - -

        static PreciseDateTime()
        {
            Stopwatch = new Stopwatch();
            Reset();
        }

        #endregion

        #region - - - - - - Events - - - - - -

        private static void SystemEvents_TimeChanged(object sender, EventArgs e)
        {
            Reset();
        }

        #endregion

        #region - - - - - - Methods - - - - - -

        /// <summary>
        /// Synchronize the Stopwatch to DateTime. Usually not needed.
        /// </summary>
        public static void Reset()
        {
            // Reading the clock and restarting the stopwatch back to back keeps the offset between
            // them as small as possible.
            _stopwatchStartTime = DateTime.Now;
            Stopwatch.Restart();
        }

        /// <summary>
        /// This method is additional. Since the stopwatch has a higher resolution than the DateTime, Thread.Sleep is not precise enough for short waits.
        /// </summary>
        /// <param name="milliseconds"></param>
        public static void Wait(double milliseconds)
        {
            // Busy-waits on the CPU for the whole duration; zero or a negative value returns at
            // once.
            DateTime now = Now;
            long count = 0;
            while ((Now - now).TotalMilliseconds < milliseconds)
            {
                // Diverted to use the count variable or the compiler will optimize-out this loop
                count++;
            }
        }
        #endregion

        #region - - - - - - Properties - - - - - -

        /// <summary>
        /// Returns a DateTime object containing the time.
        /// Should be used in place of DateTime.Now.
        /// </summary>
        public static DateTime Now
        {
            get
            {
                return _stopwatchStartTime.Add(Stopwatch.Elapsed);
            }
        }

        #endregion
    }
}
