/*
 * Keeps process-wide debug settings and a table of named test flags, and formats messages through
 * WriteLine overloads. Each formatting overload builds its text with StringBuilder.AppendFormat
 * and hands it to the matching plain-string WriteLine, with or without a TraceLevel. The public
 * static switches are read by the nested prefix builder on every call, and that builder also keeps
 * a shared stopwatch between calls.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using System.Threading;

// ReSharper disable ImplicitlyCapturedClosure
// ReSharper disable ExplicitCallerInfoArgument
// ReSharper disable UnusedMember.Global

namespace Alrinia.Client.Modules.Utils.Common.Logic.Logger
{
    public static class DEBUG
    {
        /// <summary>
        /// Builds a prefix of "-TS", then an optional thread id, an optional wall-clock time and an
        /// optional delta, and then "- " and the object, e.g. "-TS[5] 09:03:07.042 (12.5)- msg".
        /// </summary>
        private static class TsSb
        {
            internal static string WithPrefix(object obj)
            {
                var str = new StringBuilder("-TS");
                if (PrintThreadId)
                {
                    str.AppendFormat("[{0}]", Thread.CurrentThread.ManagedThreadId);
                }

                if (PrintTimestamp)
                {
                    var now = DateTime.Now;
                    str.AppendFormat(" {0:D2}:{1:D2}:{2:D2}.{3:D3}",
                        now.Hour, now.Minute, now.Second, now.Millisecond);
                    // The delta is only produced when timestamps are on as well. The stopwatch
                    // restarts on every call, so the value is the milliseconds since the previous
                    // prefixed call. The first call prints no delta because _stopwatch is still
                    // null.
                    if (PrintTimeDelta)
                    {
                        if (_stopwatch != null)
                        {
                            // Any failure while stopping or formatting is swallowed, so the prefix
                            // is still returned.
                            try
                            {
                                _stopwatch.Stop();
                                str.AppendFormat(" ({0:F1})", GetMiliseconds(_stopwatch));
                            }
                            catch
                            {
                                // ignored
                            }
                        }
                        _stopwatch = Stopwatch.StartNew();
                    }
                }

                str.AppendFormat("- {0}", obj);
                return str.ToString();
            }

            /// <summary>
            /// The cast to float comes before the division, so the fractional part survives.
            /// ElapsedTicks / Frequency gives seconds, e.g. 25,000 ticks at 10,000,000 per second
            /// is 0.0025 s, which is 2.5 ms.
            /// </summary>
            static float GetMiliseconds(Stopwatch stopWatch)
            {
                return (float) stopWatch.ElapsedTicks / Stopwatch.Frequency * 1000.0f;
            }
        }

        // ReSharper disable once InconsistentNaming
        public static TraceLevel DebugLevel = TraceLevel.Warning;
        /// <summary>
        /// These switches are shared static state, and WithPrefix reads them again on each call.
        /// </summary>
        public static bool PrintTimestamp = false;
        public static bool PrintTimeDelta = false;
        public static bool PrintThreadId = false;
        /// <summary>
        /// Flags are keyed by name. A name that was never set reads as inactive.
        /// </summary>
        private static readonly Dictionary<string, bool> TestFlags = new Dictionary<string, bool>();


        /// <summary>
        /// Holds the time since the last prefixed call. It is null until the first call that has
        /// deltas enabled.
        /// </summary>
        private static Stopwatch _stopwatch = null;

        /// <param name="value">The debug-message.</param>
        public static void WriteLine(object value)
        {
        }

        /// <param name="message">The debug-message.</param>
        public static void WriteLine(string message)
        {
        }

        /// <param name="value">The debug-message.</param>
        /// <param name="level">Specified the type of warning for this message.</param>
        public static void WriteLine(object value, TraceLevel level)
        {
        }

        /// <param name="message">The debug-message.</param>
        /// <param name="level">Specified the type of warning for this message.</param>
        public static void WriteLine(string message, TraceLevel level)
        {
        }

        /// <summary>
        /// Inserts a new flag or overwrites an existing one. A null name throws from Dictionary.
        /// </summary>
        public static void SetTestFlag(string name, bool isActive)
        {
            TestFlags[name] = isActive;
        }

        /// <summary>
        /// An unknown name reads as false, so the first toggle stores and returns true.
        /// </summary>
        public static bool ToggleTestFlag(string name)
        {
            var toggledValue = !IsTestFlagActive(name);
            SetTestFlag(name, toggledValue);
            return toggledValue;
        }

        public static bool IsTestFlagActive(string name)
        {
            if (TestFlags.TryGetValue(name, out bool value))
            {
                return value;
            }
            return false;
        }

        public static void ClearTestFlags()
        {
            TestFlags.Clear();
        }

        /// <summary>
        /// A format item numbered beyond the supplied arguments makes AppendFormat throw a
        /// FormatException before anything is written.
        /// </summary>
        public static void WriteLine(string format, object arg0, TraceLevel level)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0);
            WriteLine(str.ToString(), level);
        }

        public static void WriteLine(string format, object arg0, object arg1, TraceLevel level)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0, arg1);
            WriteLine(str.ToString(), level);
        }

        public static void WriteLine(
            string format,
            object arg0,
            object arg1,
            object arg2,
            TraceLevel level)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0, arg1, arg2);
            WriteLine(str.ToString(), level);
        }

        /// <summary>
        /// The array is passed as the params array, so {0}, {1} and so on index into args.
        /// </summary>
        public static void WriteLine(string format, object[] args, TraceLevel level)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, args);
            WriteLine(str.ToString(), level);
        }

        /// <summary>
        /// The same as the overloads above, but forwards without a TraceLevel.
        /// </summary>
        public static void WriteLine(string format, object arg0)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0);
            WriteLine(str.ToString());
        }

        public static void WriteLine(string format, object arg0, object arg1)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0, arg1);
            WriteLine(str.ToString());
        }

        public static void WriteLine(string format, object arg0, object arg1, object arg2)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, arg0, arg1, arg2);
            WriteLine(str.ToString());
        }

        public static void WriteLine(string format, object[] args)
        {
            var str = new StringBuilder();
            str.AppendFormat(format, args);
            WriteLine(str.ToString());
        }
    }
}
